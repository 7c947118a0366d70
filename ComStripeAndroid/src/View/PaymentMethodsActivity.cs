/*
 * Binds the Java activity com/stripe/android/view/PaymentMethodsActivity as an AppCompatActivity
 * subclass and exposes its string constants and its static newIntent factory. Every Java call goes
 * through the static _members table, which is keyed by the class's JNI name. Construction follows
 * the same order as the other peers: start, set the handle, then finish.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using AndroidX.AppCompat.App;
using Java.Interop;

namespace Com.Stripe.Android.View
{
	[Register ("com/stripe/android/view/PaymentMethodsActivity", DoNotGenerateAcw = true)]
	public class PaymentMethodsActivity : AppCompatActivity
	{
		/// <summary>
		/// Being const, these values are copied into callers at compile time.
		/// </summary>
		[Register ("EXTRA_INITIAL_SELECTED_PAYMENT_METHOD_ID")]
		public const string ExtraInitialSelectedPaymentMethodId = "initial_selected_payment_method_id";

		[Register ("EXTRA_SELECTED_PAYMENT")]
		public const string ExtraSelectedPayment = "selected_payment";

		[Register ("TOKEN_PAYMENT_METHODS_ACTIVITY")]
		public const string TokenPaymentMethodsActivity = "PaymentMethodsActivity";

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/stripe/android/view/PaymentMethodsActivity", typeof (PaymentMethodsActivity));

		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected PaymentMethodsActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public PaymentMethodsActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java creation when a Java object is already attached to this instance.
			if (Handle != IntPtr.Zero)
				return;

			var instance = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Obsolete ("deprecated")]
		[Register ("newIntent", "(Landroid/app/Activity;)Landroid/content/Intent;", "")]
		public static unsafe Intent NewIntent (Activity activity)
		{
			// One stack slot holds the single argument and lasts only for this call.
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			// A null activity is passed as a zero handle, so Java receives null.
			args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : activity.Handle);
			// The lookup key joins the method name with its JNI signature: one Activity parameter,
			// returning an Intent.
			var result = _members.StaticMethods.InvokeObjectMethod ("newIntent.(Landroid/app/Activity;)Landroid/content/Intent;", args);
			// TransferLocalRef hands the returned local reference to the Intent wrapper, which
			// then owns it.
			return Java.Lang.Object.GetObject<Intent> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
