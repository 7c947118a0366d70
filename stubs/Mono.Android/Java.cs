// Stand-in for Mono.Android (the Android runtime API): Java.Lang, Java.Security, Java.Util and Org.Json peers; a peer's Handle is an entry of the JNIEnv handle table.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        IntPtr handle;
        bool managedPeer;

        // An object made in managed code gets its handle (a table entry pointing back to it) when first asked.
        public Object()
        {
            managedPeer = true;
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero && managedPeer)
                    handle = JNIEnv.NewRef(this);
                return handle;
            }
        }

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = Peers.Own(value, transfer);
        }

        /// <summary>
        /// Returns the managed object held in the handle table, cast to T, and throws if it is
        /// another type, whereas the real GetObject builds a T wrapper around any compatible Java
        /// object.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            return Peers.Get<T>(handle, transfer);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            return Peers.Get<T>(handle, transfer);
        }

        /// <summary>
        /// Compares references only, whereas the real Equals calls the Java object's equals method.
        /// </summary>
        public virtual bool Equals(Object obj) => ReferenceEquals(this, obj);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            JNIEnv.DeleteGlobalRef(handle);
            handle = IntPtr.Zero;
            managedPeer = false;
        }
    }

    static class Peers
    {
        internal static IntPtr Own(IntPtr handle, JniHandleOwnership transfer)
        {
            return transfer == JniHandleOwnership.DoNotTransfer ? JNIEnv.NewGlobalRef(handle) : handle;
        }

        internal static T Get<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            var target = JNIEnv.Take(handle, transfer);
            if (target == null || target is T)
                return (T)target;
            throw JNIEnv.NoVm("GetObject<" + typeof(T).Name + "> of a Java object");
        }
    }

    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = Peers.Own(value, transfer);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            JNIEnv.DeleteGlobalRef(Handle);
            Handle = IntPtr.Zero;
        }

        public static explicit operator Object(Throwable value)
        {
            return value == null ? null : new Object(value.Handle, JniHandleOwnership.DoNotTransfer);
        }
    }

    public class Exception : Throwable
    {
        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    public sealed class Long : Object
    {
        Long(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    public sealed class Integer : Object
    {
        Integer(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Throws in this stub, whereas the real IntValue returns the value of the Java Integer.
        /// </summary>
        public int IntValue() => throw JNIEnv.NoVm("Integer.intValue");
    }
}

namespace Java.Util
{
    public sealed class Currency : Java.Lang.Object
    {
        Currency(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}

namespace Java.Security
{
    public interface IPublicKey : IJavaObject
    {
    }
}

namespace Java.Security.Cert
{
    public abstract class X509Certificate : Java.Lang.Object
    {
        protected X509Certificate(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}

namespace Org.Json
{
    public class JSONObject : Java.Lang.Object
    {
        public JSONObject(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
