// Stand-in for Mono.Android (the Android runtime API): Java.Interop, the peer-member tables of bound Java types; invoking a Java member needs a Java VM and throws.
using System;
using Android.Runtime;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
        JniPeerMembers JniPeerMembers { get; }
    }

    public enum JniObjectReferenceType
    {
        Invalid = 0,
        Local = 1,
        Global = 2,
        WeakGlobal = 3,
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
        {
            Handle = handle;
            Type = type;
        }

        public IntPtr Handle { get; }
        public JniObjectReferenceType Type { get; }
    }

    public struct JniArgumentValue
    {
        readonly long value;
        readonly IntPtr handle;

        public JniArgumentValue(IntPtr value)
        {
            this.value = 0;
            handle = value;
        }

        public JniArgumentValue(int value)
        {
            this.value = value;
            handle = IntPtr.Zero;
        }

        public JniArgumentValue(long value)
        {
            this.value = value;
            handle = IntPtr.Zero;
        }

        public JniArgumentValue(bool value)
        {
            this.value = value ? 1 : 0;
            handle = IntPtr.Zero;
        }
    }

    // Argument list of a Java call; a class so that "no arguments" (null) binds outside unsafe code too.
    public sealed unsafe class JniArgs
    {
        JniArgs(JniArgumentValue* values)
        {
            Values = values;
        }

        public JniArgumentValue* Values { get; }

        public static implicit operator JniArgs(JniArgumentValue* values) => values == null ? null : new JniArgs(values);
    }

    public sealed class JniType
    {
        internal JniType(string name)
        {
            Name = name;
        }

        public string Name { get; }
        /// <summary>
        /// Throws NotSupportedException in this stub, whereas the real JniType returns a reference
        /// to the loaded Java class.
        /// </summary>
        public JniObjectReference PeerReference => throw JNIEnv.NoVm("FindClass " + Name);
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods(jniPeerTypeName);
            StaticMethods = new JniStaticMethods(jniPeerTypeName);
            InstanceFields = new JniInstanceFields(jniPeerTypeName);
            StaticFields = new JniStaticFields(jniPeerTypeName);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }
    }

    public abstract class JniMemberTable
    {
        readonly string typeName;

        protected JniMemberTable(string typeName)
        {
            this.typeName = typeName;
        }

        protected Exception NoVm(string member) => JNIEnv.NoVm(typeName + "." + member);
    }

    public sealed class JniInstanceMethods : JniMemberTable
    {
        internal JniInstanceMethods(string typeName) : base(typeName)
        {
        }

        /// <summary>
        /// Every invoker here throws NotSupportedException naming the type and member, whereas the
        /// real JniInstanceMethods looks up the method or constructor by its signature and calls it
        /// through JNI.
        /// </summary>
        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgs parameters) => throw NoVm("<init>" + constructorSignature);
        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgs parameters) => throw NoVm("<init>" + constructorSignature);
        public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgs parameters) => throw NoVm(encodedMember);
        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgs parameters) => throw NoVm(encodedMember);
        public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgs parameters) => throw NoVm(encodedMember);
        public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgs parameters) => throw NoVm(encodedMember);
        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgs parameters) => throw NoVm(encodedMember);
        public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgs parameters) => throw NoVm(encodedMember);
        public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgs parameters) => throw NoVm(encodedMember);
        public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgs parameters) => throw NoVm(encodedMember);
        public int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgs parameters) => throw NoVm(encodedMember);
        public long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgs parameters) => throw NoVm(encodedMember);
        public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgs parameters) => throw NoVm(encodedMember);
        public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgs parameters) => throw NoVm(encodedMember);
        public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgs parameters) => throw NoVm(encodedMember);
    }

    public sealed class JniStaticMethods : JniMemberTable
    {
        internal JniStaticMethods(string typeName) : base(typeName)
        {
        }

        /// <summary>
        /// Both throw in this stub, whereas the real JniStaticMethods calls the static Java method
        /// through JNI.
        /// </summary>
        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgs parameters) => throw NoVm(encodedMember);
        public void InvokeVoidMethod(string encodedMember, JniArgs parameters) => throw NoVm(encodedMember);
    }

    public sealed class JniInstanceFields : JniMemberTable
    {
        internal JniInstanceFields(string typeName) : base(typeName)
        {
        }

        /// <summary>
        /// These field accessors throw in this stub, whereas the real ones read or write the Java
        /// field through JNI.
        /// </summary>
        public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => throw NoVm(encodedMember);
        public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => throw NoVm(encodedMember);
        public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => throw NoVm(encodedMember);
        public void SetValue(string encodedMember, IJavaPeerable self, bool value) => throw NoVm(encodedMember);
    }

    public sealed class JniStaticFields : JniMemberTable
    {
        internal JniStaticFields(string typeName) : base(typeName)
        {
        }

        /// <summary>
        /// Throws in this stub, unlike the real JniStaticFields, which reads the static Java field.
        /// </summary>
        public JniObjectReference GetObjectValue(string encodedMember) => throw NoVm(encodedMember);
    }

    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null)
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var impl = implementor?.Target as TImplementor;
            if (impl == null)
                return;
            remove(impl);
            if (empty(impl))
            {
                unsetListener(impl);
                implementor = null;
                impl.Dispose();
            }
        }
    }

    public static class JavaObjectExtensions
    {
        /// <summary>
        /// Only a null, or an instance that is already a TResult in managed code, gets through; any
        /// other cast throws, whereas the real JavaCast checks the Java type and wraps the object
        /// in a new TResult peer.
        /// </summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            if (instance == null || instance is TResult)
                return (TResult)instance;
            throw JNIEnv.NoVm("JavaCast<" + typeof(TResult).Name + ">");
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters)
        {
            TypeParameters = typeParameters;
        }

        public string[] TypeParameters { get; }
    }
}
