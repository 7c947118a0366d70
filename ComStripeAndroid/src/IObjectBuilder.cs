using System;
using Android.Runtime;
using Com.Stripe.Android;
using Java.Interop;

namespace Com.Stripe.Android {
	/// <summary>
	/// essentially <c>objectbuilder &lt;t&gt;</c>. 
	/// </summary>
	/// <typeparam name="T" >
	/// the object type this generates
	/// </typeparam>
	[global::Android.Runtime.Register ("com/stripe/android/ObjectBuilder", "", "Com.Stripe.Android.IObjectBuilderInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IObjectBuilder : IJavaObject {

		// T is erased, so Build returns Java.Lang.Object and the caller converts it to the
		// concrete type.
		[global::Android.Runtime.Register ("build", "()Ljava/lang/Object;", "GetBuildHandler:Com.Stripe.Android.IObjectBuilderInvoker, StripeAndroid")]
		global::Java.Lang.Object Build ();

	}
}
