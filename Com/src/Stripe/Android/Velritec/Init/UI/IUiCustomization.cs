/*
 * Managed interface projections of the Java UI customization types. Each property or method
 * carries a Register attribute that pairs it with a Java method name and JNI signature, plus a
 * connector naming the handler getter on the invoker type. IUiCustomization groups the label, text
 * box, toolbar and per-button settings, while the toolbar and text box interfaces build on
 * ICustomization.
 */
using System;
using Android.Runtime;

namespace Com.Stripe.Android.Velritec.Init.UI {

	/// <summary>
	/// The third argument names the invoker type the runtime uses to wrap a Java object of this
	/// interface when no managed class for it exists; every member below routes through that same
	/// invoker.
	/// </summary>
	[Register ("com/stripe/android/velritec/init/ui/UiCustomization", "", "Com.Stripe.Android.Velritec.Init.UI.IUiCustomizationInvoker")]
	public interface IUiCustomization : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The getter and setter map to two separate Java methods, getLabelCustomization and
		/// setLabelCustomization, so reading and writing are independent calls.
		/// </summary>
		global::Com.Stripe.Android.Velritec.Init.UI.ILabelCustomization LabelCustomization {
			[Register ("getLabelCustomization", "()Lcom/stripe/android/velritec/init/ui/LabelCustomization;", "GetGetLabelCustomizationHandler:Com.Stripe.Android.Velritec.Init.UI.IUiCustomizationInvoker, Stripe.Android.3ds")]
			get;
			[Register ("setLabelCustomization", "(Lcom/stripe/android/velritec/init/ui/LabelCustomization;)V", "GetSetLabelCustomization_Lcom_stripe_android_velritec_init_ui_LabelCustomization_Handler:Com.Stripe.Android.Velritec.Init.UI.IUiCustomizationInvoker, Stripe.Android.3ds")]
			set;
		}

		global::Com.Stripe.Android.Velritec.Init.UI.ITextBoxCustomization TextBoxCustomization {
			[Register ("getTextBoxCustomization", "()Lcom/stripe/android/velritec/init/ui/TextBoxCustomization;", "GetGetTextBoxCustomizationHandler:Com.Stripe.Android.Velritec.Init.UI.IUiCustomizationInvoker, Stripe.Android.3ds")]
			get;
			[Register ("setTextBoxCustomization", "(Lcom/stripe/android/velritec/init/ui/TextBoxCustomization;)V", "GetSetTextBoxCustomization_Lcom_stripe_android_velritec_init_ui_TextBoxCustomization_Handler:Com.Stripe.Android.Velritec.Init.UI.IUiCustomizationInvoker, Stripe.Android.3ds")]
			set;
		}

		global::Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomization ToolbarCustomization {
			[Register ("getToolbarCustomization", "()Lcom/stripe/android/velritec/init/ui/ToolbarCustomization;", "GetGetToolbarCustomizationHandler:Com.Stripe.Android.Velritec.Init.UI.IUiCustomizationInvoker, Stripe.Android.3ds")]
			get;
			[Register ("setToolbarCustomization", "(Lcom/stripe/android/velritec/init/ui/ToolbarCustomization;)V", "GetSetToolbarCustomization_Lcom_stripe_android_velritec_init_ui_ToolbarCustomization_Handler:Com.Stripe.Android.Velritec.Init.UI.IUiCustomizationInvoker, Stripe.Android.3ds")]
			set;
		}

		/// <summary>
		/// Two overloads select the button by key: this one by the nested Java enum
		/// UiCustomization$ButtonType, the next by a Java String, and each is a distinct Java
		/// method with its own signature.
		/// </summary>
		[Register ("getButtonCustomization", "(Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;)Lcom/stripe/android/velritec/init/ui/ButtonCustomization;", "GetGetButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_Handler:Com.Stripe.Android.Velritec.Init.UI.IUiCustomizationInvoker, Stripe.Android.3ds")]
		global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization GetButtonCustomization (global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType p0);

		[Register ("getButtonCustomization", "(Ljava/lang/String;)Lcom/stripe/android/velritec/init/ui/ButtonCustomization;", "GetGetButtonCustomization_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Init.UI.IUiCustomizationInvoker, Stripe.Android.3ds")]
		global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization GetButtonCustomization (string p0);

		/// <summary>
		/// Setter counterpart to the lookups above, taking the customization first and the key
		/// second, in the same order as the JNI signature; the String-keyed overload below keeps
		/// that order too.
		/// </summary>
		[Register ("setButtonCustomization", "(Lcom/stripe/android/velritec/init/ui/ButtonCustomization;Lcom/stripe/android/velritec/init/ui/UiCustomization$ButtonType;)V", "GetSetButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Lcom_stripe_android_velritec_init_ui_UiCustomization_ButtonType_Handler:Com.Stripe.Android.Velritec.Init.UI.IUiCustomizationInvoker, Stripe.Android.3ds")]
		void SetButtonCustomization (global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization p0, global::Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType p1);

		[Register ("setButtonCustomization", "(Lcom/stripe/android/velritec/init/ui/ButtonCustomization;Ljava/lang/String;)V", "GetSetButtonCustomization_Lcom_stripe_android_velritec_init_ui_ButtonCustomization_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Init.UI.IUiCustomizationInvoker, Stripe.Android.3ds")]
		void SetButtonCustomization (global::Com.Stripe.Android.Velritec.Init.UI.IButtonCustomization p0, string p1);
	}

	/// <summary>
	/// Declares no members of its own, so every text box setting comes from ICustomization.
	/// </summary>
	[Register ("com/stripe/android/velritec/init/ui/TextBoxCustomization", "", "Com.Stripe.Android.Velritec.Init.UI.ITextBoxCustomizationInvoker")]
	public interface ITextBoxCustomization : ICustomization {
	}

	/// <summary>
	/// Toolbar settings as three string property pairs, each backed by a Java getter and setter
	/// that return or take java.lang.String.
	/// </summary>
	[Register ("com/stripe/android/velritec/init/ui/ToolbarCustomization", "", "Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomizationInvoker")]
	public interface IToolbarCustomization : ICustomization {

		/// <summary>
		/// The colour is carried as a plain string, and this interface does no parsing or checking
		/// of its format.
		/// </summary>
		string BackgroundColor {
			[Register ("getBackgroundColor", "()Ljava/lang/String;", "GetGetBackgroundColorHandler:Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomizationInvoker, Stripe.Android.3ds")]
			get;
			[Register ("setBackgroundColor", "(Ljava/lang/String;)V", "GetSetBackgroundColor_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomizationInvoker, Stripe.Android.3ds")]
			set;
		}

		string ButtonText {
			[Register ("getButtonText", "()Ljava/lang/String;", "GetGetButtonTextHandler:Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomizationInvoker, Stripe.Android.3ds")]
			get;
			[Register ("setButtonText", "(Ljava/lang/String;)V", "GetSetButtonText_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomizationInvoker, Stripe.Android.3ds")]
			set;
		}

		string HeaderText {
			[Register ("getHeaderText", "()Ljava/lang/String;", "GetGetHeaderTextHandler:Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomizationInvoker, Stripe.Android.3ds")]
			get;
			[Register ("setHeaderText", "(Ljava/lang/String;)V", "GetSetHeaderText_Ljava_lang_String_Handler:Com.Stripe.Android.Velritec.Init.UI.IToolbarCustomizationInvoker, Stripe.Android.3ds")]
			set;
		}
	}
}
