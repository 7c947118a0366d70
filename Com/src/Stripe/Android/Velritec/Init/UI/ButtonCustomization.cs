/*
 * Declares the Java UI customization interfaces as managed interfaces. ICustomization carries the
 * text settings shared by every customization: a colour string, a font name and an integer font
 * size. IButtonCustomization extends it, so a button customization holds those text settings plus
 * its own background colour string and integer corner radius. Each getter and setter is registered
 * separately and maps to its Java method by JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android.Velritec.Init.UI
{
	/// <summary>
	/// Because this extends ICustomization, a button customization also exposes TextColor,
	/// TextFontName and TextFontSize.
	/// </summary>
	[Register("com/stripe/android/velritec/init/ui/ButtonCustomization", "", "Com.Stripe.Android.Velritec.Init.UI.IButtonCustomizationInvoker")]
	public interface IButtonCustomization : ICustomization, IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// The background colour crosses JNI as a java.lang.String, not as an Android colour int,
		/// so the managed side does not check its format.
		/// </summary>
		string BackgroundColor
		{
			[Register("getBackgroundColor", "()Ljava/lang/String;", "GetGetBackgroundColorHandler:Com.Stripe.Android.Velritec.Init.UI.IButtonCustomizationInvoker, Stripe.Android.3ds")]
			get;
			[Register("setBackgroundColor", "(Ljava/lang/String;)V", "GetSetBackgroundColor_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Init.UI.IButtonCustomizationInvoker, Stripe.Android.3ds")]
			set;
		}

		/// <summary>
		/// The corner radius is a plain Java int (signature I). No range or unit is enforced on the
		/// managed side.
		/// </summary>
		int CornerRadius
		{
			[Register("getCornerRadius", "()I", "GetGetCornerRadiusHandler:Com.Stripe.Android.Velritec.Init.UI.IButtonCustomizationInvoker, Stripe.Android.3ds")]
			get;
			[Register("setCornerRadius", "(I)V", "GetSetCornerRadius_IHandler:Com.Stripe.Android.Velritec.Init.UI.IButtonCustomizationInvoker, Stripe.Android.3ds")]
			set;
		}
	}

	/// <summary>
	/// Base interface for every customization, including buttons.
	/// </summary>
	[Register("com/stripe/android/velritec/init/ui/Customization", "", "Com.Stripe.Android.Velritec.Init.UI.ICustomizationInvoker")]
	public interface ICustomization : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// The text colour is a string, like BackgroundColor, with no format check here.
		/// </summary>
		string TextColor
		{
			[Register("getTextColor", "()Ljava/lang/String;", "GetGetTextColorHandler:Com.Stripe.Android.Velritec.Init.UI.ICustomizationInvoker, Stripe.Android.3ds")]
			get;
			[Register("setTextColor", "(Ljava/lang/String;)V", "GetSetTextColor_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Init.UI.ICustomizationInvoker, Stripe.Android.3ds")]
			set;
		}

		string TextFontName
		{
			[Register("getTextFontName", "()Ljava/lang/String;", "GetGetTextFontNameHandler:Com.Stripe.Android.Velritec.Init.UI.ICustomizationInvoker, Stripe.Android.3ds")]
			get;
			[Register("setTextFontName", "(Ljava/lang/String;)V", "GetSetTextFontName_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Init.UI.ICustomizationInvoker, Stripe.Android.3ds")]
			set;
		}

		/// <summary>
		/// The font size is a plain Java int, and the managed side imposes no limits on it.
		/// </summary>
		int TextFontSize
		{
			[Register("getTextFontSize", "()I", "GetGetTextFontSizeHandler:Com.Stripe.Android.Velritec.Init.UI.ICustomizationInvoker, Stripe.Android.3ds")]
			get;
			[Register("setTextFontSize", "(I)V", "GetSetTextFontSize_IHandler:Com.Stripe.Android.Velritec.Init.UI.ICustomizationInvoker, Stripe.Android.3ds")]
			set;
		}
	}
}
