// Stand-in for the FreshMvvm package: the IoC container (FreshIOC.Container, FreshTinyIOCBuiltIn.Current) with constructor injection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace FreshMvvm
{
    public interface IRegisterOptions
    {
        IRegisterOptions AsSingleton();

        IRegisterOptions AsMultiInstance();
    }

    public static class FreshIOC
    {
        public static FreshIOCContainer Container => FreshTinyIOCBuiltIn.Current;
    }

    public static class FreshTinyIOCBuiltIn
    {
        public static FreshIOCContainer Current { get; } = new FreshIOCContainer();
    }

    public class FreshIOCContainer
    {
        private class Registration : IRegisterOptions
        {
            public Type Implementation;
            public bool Singleton = true;
            public object Instance;

            public IRegisterOptions AsSingleton()
            {
                lock (this)
                {
                    Singleton = true;
                }
                return this;
            }

            public IRegisterOptions AsMultiInstance()
            {
                lock (this)
                {
                    Singleton = false;
                    Instance = null;
                }
                return this;
            }
        }

        private readonly Dictionary<(Type, string), Registration> registrations = new Dictionary<(Type, string), Registration>();

        public IRegisterOptions Register<TInterface, TImplementation>()
            where TInterface : class
            where TImplementation : class, TInterface
        {
            // Every registration here starts as a singleton. TinyIoC, under FreshMvvm, makes a
            // concrete registered type multi-instance by default and only an interface or abstract
            // one a singleton.
            return Add(typeof(TInterface), null, new Registration { Implementation = typeof(TImplementation) });
        }

        public IRegisterOptions Register<T>(T instance, string name) where T : class
        {
            return Add(typeof(T), name, new Registration { Implementation = instance.GetType(), Instance = instance });
        }

        public T Resolve<T>() where T : class
        {
            return (T)Resolve(typeof(T));
        }

        private IRegisterOptions Add(Type type, string name, Registration registration)
        {
            lock (registrations)
            {
                registrations[(type, name)] = registration;
            }
            return registration;
        }

        private Registration Find(Type type)
        {
            lock (registrations)
            {
                registrations.TryGetValue((type, null), out var registration);
                return registration;
            }
        }

        private object Resolve(Type type)
        {
            var registration = Find(type);
            if (registration == null)
            {
                return Build(type);
            }
            lock (registration)
            {
                if (!registration.Singleton)
                {
                    return Build(registration.Implementation);
                }
                if (registration.Instance == null)
                {
                    registration.Instance = Build(registration.Implementation);
                }
                return registration.Instance;
            }
        }

        private bool CanResolve(Type type)
        {
            return Find(type) != null
                || (type.IsClass && !type.IsAbstract && type != typeof(string) && type.GetConstructors().Length > 0);
        }

        private object Build(Type type)
        {
            if (type.IsInterface || type.IsAbstract)
            {
                // A type that nothing is registered for and that cannot be built throws
                // InvalidOperationException here, where TinyIoC throws its
                // TinyIoCResolutionException.
                throw new InvalidOperationException("Nothing is registered for " + type.FullName);
            }
            var constructor = type.GetConstructors()
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault(c => c.GetParameters().All(p => p.HasDefaultValue || CanResolve(p.ParameterType)));
            if (constructor == null)
            {
                throw new InvalidOperationException("No public constructor of " + type.FullName + " can be resolved");
            }
            var arguments = constructor.GetParameters()
                .Select(p => Find(p.ParameterType) == null && p.HasDefaultValue ? p.DefaultValue : Resolve(p.ParameterType))
                .ToArray();
            try
            {
                return constructor.Invoke(arguments);
            }
            catch (TargetInvocationException e)
            {
                // The constructor's own exception comes out unwrapped here, whereas TinyIoC wraps
                // it in a TinyIoCResolutionException.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
