// Stand-in for Mono.Android (the Android runtime API): Android.Runtime, the JNI bridge. Handles are entries of an in-process table; calls that would need a Java VM throw.
using System;
using System.Collections;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public struct JValue
    {
        readonly long value;
        readonly IntPtr handle;

        public JValue(IntPtr value)
        {
            this.value = 0;
            handle = value;
        }

        public JValue(int value)
        {
            this.value = value;
            handle = IntPtr.Zero;
        }

        public JValue(bool value)
        {
            this.value = value ? 1 : 0;
            handle = IntPtr.Zero;
        }

        public JValue(IJavaObject value)
        {
            this.value = 0;
            handle = value == null ? IntPtr.Zero : value.Handle;
        }
    }

    public static unsafe class JNIEnv
    {
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
        static long lastHandle;

        internal static NotSupportedException NoVm(string member)
        {
            return new NotSupportedException("Java VM not available in the Android stand-in: " + member);
        }

        internal static IntPtr NewRef(object target)
        {
            if (target == null)
                return IntPtr.Zero;
            lock (refs)
            {
                var handle = new IntPtr(++lastHandle);
                refs[handle] = target;
                return handle;
            }
        }

        internal static object Target(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (refs)
            {
                if (!refs.TryGetValue(handle, out var target))
                    throw new ArgumentException("Invalid JNI handle 0x" + handle.ToString("x"));
                return target;
            }
        }

        internal static object Take(IntPtr handle, JniHandleOwnership transfer)
        {
            var target = Target(handle);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                DeleteLocalRef(handle);
            return target;
        }

        /// <summary>
        /// Stores the managed string itself in the handle table, whereas the real NewString creates
        /// a Java string.
        /// </summary>
        public static IntPtr NewString(string value) => NewRef(value);

        public static string GetString(IntPtr handle, JniHandleOwnership transfer) => (string)Take(handle, transfer);

        public static void DeleteLocalRef(IntPtr handle)
        {
            lock (refs)
                refs.Remove(handle);
        }

        public static IntPtr NewGlobalRef(IntPtr handle) => NewRef(Target(handle));

        /// <summary>
        /// Global and local references share one table in this stub, so deleting either kind only
        /// removes the table entry.
        /// </summary>
        public static void DeleteGlobalRef(IntPtr handle) => DeleteLocalRef(handle);

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : NewRef(Target(value.Handle));
        }

        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            var target = Take(handle, transfer);
            // Returns the stored array object itself, not the copy the real GetArray makes, and
            // throws when its element type does not fit elementType.
            if (target == null || target is Array array && elementType.IsAssignableFrom(array.GetType().GetElementType()))
                return (Array)target;
            throw NoVm("JNIEnv.GetArray of " + elementType.Name);
        }

        public static IntPtr NewArray<T>(T[] array) => NewRef(array == null ? null : (T[])array.Clone());

        public static void CopyArray<T>(T[] source, IntPtr destination)
        {
            Array.Copy(source, (T[])Target(destination), source.Length);
        }

        public static void CopyArray<T>(IntPtr source, T[] destination)
        {
            Array.Copy((T[])Target(source), destination, destination.Length);
        }

        /// <summary>
        /// These members throw NotSupportedException in this stub, whereas the real JNIEnv looks up
        /// classes and methods and calls them in the Java VM.
        /// </summary>
        public static bool IsInstanceOf(IntPtr handle, IntPtr klass) => throw NoVm("JNIEnv.IsInstanceOf");
        public static string GetClassNameFromInstance(IntPtr handle) => throw NoVm("JNIEnv.GetClassNameFromInstance");
        public static IntPtr GetObjectClass(IntPtr handle) => throw NoVm("JNIEnv.GetObjectClass");
        public static IntPtr FindClass(string className, ref IntPtr cachedClass) => throw NoVm("JNIEnv.FindClass " + className);
        public static IntPtr GetMethodID(IntPtr klass, string name, string signature) => throw NoVm("JNIEnv.GetMethodID " + name + signature);
        public static void CallVoidMethod(IntPtr handle, IntPtr method) => throw NoVm("JNIEnv.CallVoidMethod");
        public static void CallVoidMethod(IntPtr handle, IntPtr method, JValue* args) => throw NoVm("JNIEnv.CallVoidMethod");
        public static void CallVoidMethod(IntPtr handle, IntPtr method, JniArgumentValue* args) => throw NoVm("JNIEnv.CallVoidMethod");
        public static IntPtr CallObjectMethod(IntPtr handle, IntPtr method) => throw NoVm("JNIEnv.CallObjectMethod");
        public static IntPtr CallObjectMethod(IntPtr handle, IntPtr method, JValue* args) => throw NoVm("JNIEnv.CallObjectMethod");
        public static int CallIntMethod(IntPtr handle, IntPtr method) => throw NoVm("JNIEnv.CallIntMethod");
        public static bool CallBooleanMethod(IntPtr handle, IntPtr method) => throw NoVm("JNIEnv.CallBooleanMethod");
        public static IntPtr NewObject(IntPtr klass, IntPtr method, JniArgumentValue* args) => throw NoVm("JNIEnv.NewObject");
        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] args) => throw NoVm("JNIEnv.StartCreateInstance " + jniClassName);
        public static IntPtr StartCreateInstance(Type type, string signature, JniArgumentValue* args) => throw NoVm("JNIEnv.StartCreateInstance " + type.Name);
        public static void FinishCreateInstance(IntPtr handle, string signature, params JValue[] args) => throw NoVm("JNIEnv.FinishCreateInstance");
        public static void FinishCreateInstance(IntPtr handle, string signature, JniArgumentValue* args) => throw NoVm("JNIEnv.FinishCreateInstance");
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged, whereas the real CreateDelegate wraps it so that
        /// exceptions are marshaled across the JNI boundary.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var target = JNIEnv.Take(handle, transfer);
            // Returns the stored managed list itself, not the JavaList wrapper over a Java list
            // that the real method returns.
            return target == null || target is IList<T> ? (IList<T>)target : throw JNIEnv.NoVm("JavaList.FromJniHandle");
        }

        public static IntPtr ToLocalJniHandle(IList<T> items) => JNIEnv.NewRef(items == null ? null : new List<T>(items));
    }

    public static class JavaDictionary<K, V>
    {
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var target = JNIEnv.Take(handle, transfer);
            return target == null || target is IDictionary<K, V> ? (IDictionary<K, V>)target : throw JNIEnv.NoVm("JavaDictionary.FromJniHandle");
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> items) => JNIEnv.NewRef(items == null ? null : new Dictionary<K, V>(items));
    }

    public static class JavaDictionary
    {
        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var target = JNIEnv.Take(handle, transfer);
            return target == null || target is IDictionary ? (IDictionary)target : throw JNIEnv.NoVm("JavaDictionary.FromJniHandle");
        }

        public static IntPtr ToLocalJniHandle(IDictionary items) => JNIEnv.NewRef(items == null ? null : new Hashtable(items));
    }

    public static class TypeManager
    {
        static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>>();

        public static void RegisterPackages(string[] packageNames, Converter<string, Type>[] lookups)
        {
            lock (packages)
            {
                for (int i = 0; i < packageNames.Length; i++)
                    packages[packageNames[i]] = lookups[i];
            }
        }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var mapping in mappings)
            {
                int colon = mapping.IndexOf(':');
                if (string.CompareOrdinal(mapping, 0, javaType, 0, colon) == 0 && javaType.Length == colon)
                    return mapping.Substring(colon + 1);
            }
            return null;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class StringDefAttribute : Attribute
    {
        public string Type { get; set; }
        public string[] Fields { get; set; }
    }
}
