/*
 * Wraps a Java MessageExtension object that implements Android's IParcelable. Each member is a
 * thin pass-through. Instance methods call the Java class's own implementation by a name and
 * signature key through the shared JniPeerMembers. The static Creator property reads the Java
 * CREATOR field for unparcelling.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Velritec.Transactions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android.velritec.transactions']/class[@name='MessageExtension']"
	[global::Android.Runtime.Register ("com/stripe/android/velritec/transactions/MessageExtension", DoNotGenerateAcw=true)]
	public sealed class MessageExtension : global::Java.Lang.Object, global::Android.OS.IParcelable {

		/// <summary>
		/// Shared peer member table. The __id strings in each method, written as name.signature,
		/// are looked up against the class it binds.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/velritec/transactions/MessageExtension", typeof (MessageExtension));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class is sealed, so the threshold class is always the static MessageExtension class,
		/// unlike the invokers that look up each object's runtime class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor, so managed instances exist only as wrappers around
		/// existing Java references.
		/// </summary>
		internal MessageExtension (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.velritec.transactions']/class[@name='MessageExtension']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "")]
		public unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			try {
				// The call is non-virtual and runs the Java MessageExtension implementation
				// directly; passing null means no arguments.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.velritec.transactions']/class[@name='MessageExtension']/method[@name='equals' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("equals", "(Ljava/lang/Object;)Z", "")]
		public override unsafe bool Equals (global::Java.Lang.Object? p0)
		{
			const string __id = "equals.(Ljava/lang/Object;)Z";
			try {

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null managed argument is passed to Java as a zero handle, so Java equals
				// receives null.
				__args [0] = new JniArgumentValue ((object?) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.velritec.transactions']/class[@name='MessageExtension']/method[@name='hashCode' and count(parameter)=0]"
		[Register ("hashCode", "()I", "")]
		public override unsafe int GetHashCode ()
		{
			const string __id = "hashCode.()I";
			try {
				// Returns the Java object's hashCode, so managed hashing agrees with the Java
				// Equals above.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.velritec.transactions']/class[@name='MessageExtension']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
		public unsafe void WriteToParcel (global::Android.OS.Parcel? p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {

				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((object?) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((int) p1);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// The following are fields from: com.stripe.android.velritec.transactions.MessageExtension

		// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android.velritec.transactions']/class[@name='MessageExtension']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator? Creator {
			get {
				const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";

				// The static field is read again on every access; the result comes back as a local
				// reference.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef lets the wrapper take over the local reference from the field
				// read, so it is not left behind.
				return GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
