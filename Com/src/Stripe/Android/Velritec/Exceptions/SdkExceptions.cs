/*
 * Binds four Java runtime exception classes of the SDK to managed types, so they can be
 * constructed, thrown and caught from C#. Each class has the same shape. A static JniPeerMembers
 * table, keyed by the Java class name, resolves the class and its methods. A protected (IntPtr,
 * JniHandleOwnership) constructor wraps a Java object that already exists. A public constructor
 * creates a new Java instance that wraps another RuntimeException. SDKRuntimeException also
 * exposes the Java static create factory, which builds a wrapped instance from any Java Exception.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Stripe.Android.Velritec.Exceptions
{
	/// <summary>
	/// Invalid input exception.
	/// </summary>
	[Register("com/stripe/android/velritec/exceptions/InvalidInputException", DoNotGenerateAcw = true)]
	public class InvalidInputException : RuntimeException
	{
		/// <summary>
		/// This is the lookup table for the Java class, and every member of this type resolves its
		/// JNI class and method IDs through it. The class name string must therefore match the Java
		/// class exactly, or the first use of any member fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/stripe/android/velritec/exceptions/InvalidInputException", typeof(InvalidInputException));

		/// <summary>
		/// Raw JNI handle of the Java class, resolved through the same table, for code that needs
		/// the class reference rather than an instance.
		/// </summary>
		internal static System.IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The base Java.Lang.Object uses this table, not one of its own, for every JNI call made
		/// on this peer.
		/// </summary>
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and the managed type this binding
		/// belongs to. The Java.Lang.Object base uses them when it dispatches JNI calls on this
		/// peer.
		/// </summary>
		protected override System.IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java instance already exists, for example an exception arriving from Java.
		/// The handle is wrapped instead of a new Java object being created, and transfer says
		/// whether the wrapper takes over the reference.
		/// </summary>
		protected InvalidInputException(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java exception wrapping p0, through the Java constructor that takes a
		/// RuntimeException. A null p0 is passed to Java as null.
		/// </summary>
		[Register(".ctor", "(Ljava/lang/RuntimeException;)V", "")]
		public unsafe InvalidInputException(global::Java.Lang.RuntimeException p0) : base(System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Ljava/lang/RuntimeException;)V";
			// A non-zero handle means this managed object is being attached to a Java instance
			// that already exists, so a second Java object must not be created.
			if (Handle != System.IntPtr.Zero)
				return;

			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(p0 == null ? System.IntPtr.Zero : p0.Handle);
			// StartCreateInstance returns the new Java object's reference, and SetHandle binds it
			// to this wrapper and takes over the local reference. FinishCreateInstance then
			// completes construction for this signature with the same args. It needs the handle
			// already set, so these three calls must keep this order.
			var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
			SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(signature, this, args);
		}
	}

	/// <summary>
	/// When the init method is called a second time.
	/// </summary>
	[Register("com/stripe/android/velritec/exceptions/SDKAlreadyInitializedException", DoNotGenerateAcw = true)]
	public class SDKAlreadyInitializedException : RuntimeException
	{
		/// <summary>
		/// Same table-and-constructor pattern as InvalidInputException, bound to the Java
		/// SDKAlreadyInitializedException class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/stripe/android/velritec/exceptions/SDKAlreadyInitializedException", typeof(SDKAlreadyInitializedException));

		internal static System.IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		protected override System.IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		protected SDKAlreadyInitializedException(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Wraps p0 in a new Java exception. The steps below match the InvalidInputException
		/// constructor, including passing null through as Java null.
		/// </summary>
		[Register(".ctor", "(Ljava/lang/RuntimeException;)V", "")]
		public unsafe SDKAlreadyInitializedException(global::Java.Lang.RuntimeException p0) : base(System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Ljava/lang/RuntimeException;)V";
			if (Handle != System.IntPtr.Zero)
				return;

			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(p0 == null ? System.IntPtr.Zero : p0.Handle);
			var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
			SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(signature, this, args);
		}
	}

	/// <summary>
	/// Binding for the Java SDKNotInitializedException, with the same members as
	/// InvalidInputException above.
	/// </summary>
	[Register("com/stripe/android/velritec/exceptions/SDKNotInitializedException", DoNotGenerateAcw = true)]
	public class SDKNotInitializedException : RuntimeException
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("com/stripe/android/velritec/exceptions/SDKNotInitializedException", typeof(SDKNotInitializedException));

		internal static System.IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		protected override System.IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		protected SDKNotInitializedException(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates the Java object with p0 as its wrapped RuntimeException. It returns early when a
		/// Java handle is already attached.
		/// </summary>
		[Register(".ctor", "(Ljava/lang/RuntimeException;)V", "")]
		public unsafe SDKNotInitializedException(global::Java.Lang.RuntimeException p0) : base(System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Ljava/lang/RuntimeException;)V";
			if (Handle != System.IntPtr.Zero)
				return;

			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(p0 == null ? System.IntPtr.Zero : p0.Handle);
			var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
			SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(signature, this, args);
		}
	}

	/// <summary>
	/// Binding for the Java SDKRuntimeException. Besides the usual constructors, it adds the static
	/// Create factory.
	/// </summary>
	[Register("com/stripe/android/velritec/exceptions/SDKRuntimeException", DoNotGenerateAcw = true)]
	public class SDKRuntimeException : RuntimeException
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("com/stripe/android/velritec/exceptions/SDKRuntimeException", typeof(SDKRuntimeException));

		internal static System.IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		protected override System.IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		protected SDKRuntimeException(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// The constructor accepts only a RuntimeException. Use Create below to wrap a checked Java
		/// Exception.
		/// </summary>
		[Register(".ctor", "(Ljava/lang/RuntimeException;)V", "")]
		public unsafe SDKRuntimeException(global::Java.Lang.RuntimeException p0) : base(System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Ljava/lang/RuntimeException;)V";
			if (Handle != System.IntPtr.Zero)
				return;

			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(p0 == null ? System.IntPtr.Zero : p0.Handle);
			var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
			SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(signature, this, args);
		}

		/// <summary>
		/// Calls the Java static create(Exception) factory, which accepts any Java Exception, not
		/// only a RuntimeException. GetObject with TransferLocalRef hands the returned local
		/// reference to the wrapper, and a null result from Java comes back as null.
		/// </summary>
		[Register("create", "(Ljava/lang/Exception;)Lcom/stripe/android/velritec/exceptions/SDKRuntimeException;", "")]
		public static unsafe SDKRuntimeException Create(global::Java.Lang.Exception p0)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(p0 == null ? System.IntPtr.Zero : p0.Handle);
			var result = _members.StaticMethods.InvokeObjectMethod("create.(Ljava/lang/Exception;)Lcom/stripe/android/velritec/exceptions/SDKRuntimeException;", args);
			return global::Java.Lang.Object.GetObject<SDKRuntimeException>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
