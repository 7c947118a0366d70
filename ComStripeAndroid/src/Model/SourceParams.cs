/*
 * Wraps the Java SourceParams model class so managed code can build and read payment source
 * request parameters through JNI. The static Create* factories put their arguments into a
 * stack-allocated JNI argument array, call a Java static method named by an exact "name.signature"
 * string, and wrap the Java result. The instance Set* methods do the same against this object's
 * Java peer and return the wrapped Java result, so calls can be chained. Property getters call the
 * matching Java getter on every read and convert the Java strings and maps into managed values.
 * All calls resolve through the single static _members table. Every local JNI reference a method
 * creates for its arguments is released in a finally block, whether the Java call returns or
 * throws.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Stripe.Android.Model
{
	/// <summary>
	/// The Register attribute binds this managed type to the Java class path. DoNotGenerateAcw
	/// stops the build from emitting a Java callable wrapper for it, since the Java class is used
	/// as it is. The class is sealed, so no managed subclass can override any of the calls below,
	/// and instance calls always target the Java class's own methods.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/stripe/android/model/SourceParams", DoNotGenerateAcw = true)]
	public sealed class SourceParams : global::Java.Lang.Object
	{
		/// <summary>
		/// Shared lookup table for this Java class. It resolves the class reference and the static
		/// and instance method IDs named by the "__id" strings below. Every member reaches Java
		/// through it, so the class path here must match the Register attribute above. A mismatch
		/// would make method lookups fail at run time rather than at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/stripe/android/model/SourceParams", typeof(SourceParams));

		/// <summary>
		/// Raw JNI class handle for internal callers. The "new" modifier hides the base class
		/// member of the same name. It reads from _members, so it is the same handle that
		/// ThresholdClass returns.
		/// </summary>
		internal static new IntPtr class_ref
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Gives the Java.Lang.Object base class this type's own lookup table, so the base class's
		/// invocation helpers resolve members against this Java class and not a parent.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get
			{
				return _members;
			}
		}
		/// <summary>
		/// These two properties tell the base class which Java class handle and which managed type
		/// this binding stands for. Both read from _members, so they always describe the same
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get
			{
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		protected override global::System.Type ThresholdType
		{
			get
			{
				return _members.ManagedPeerType;
			}
		}
        /// <summary>
        /// Wraps an existing Java object handle. The transfer value says whether the wrapper takes
        /// over the reference it is given. No public constructor is shown, so managed callers get
        /// instances from the static factories or from the setters' return values, not with new.
        /// </summary>
        internal SourceParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Reads the amount through the Java getter on each access; nothing is cached on the
        /// managed side. The Java method returns a boxed Long, so an unset amount can arrive as
        /// null rather than 0, and callers must check for null before unboxing. SetAmount, by
        /// contrast, takes a plain long.
        /// </summary>
        public unsafe global::Java.Lang.Long Amount
        {
            [Register("getAmount", "()Ljava/lang/Long;", "")]
			get
            {
                // TransferLocalRef gives the returned local reference to the wrapper, so the
                // getter does not delete it itself. A zero handle yields a null Long.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Long>(_members.InstanceMethods.InvokeAbstractObjectMethod("getAmount.()Ljava/lang/Long;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

        /// <summary>
        /// Each read calls the Java getter again and wraps the returned java.util.Map as a managed
        /// dictionary. The values stay Java objects, so callers must cast each one to the Java type
        /// they expect.
        /// </summary>
        public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> ApiParameterMap
        {
            [Register("getApiParameterMap", "()Ljava/util/Map;", "")]
			get
            {
                return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle(_members.InstanceMethods.InvokeAbstractObjectMethod("getApiParameterMap.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

        /// <summary>
        /// Converts the Java string returned by getCurrency into a managed string and releases the
        /// local reference through TransferLocalRef. A Java null comes back as null.
        /// </summary>
        public unsafe string Currency
        {
            [Register("getCurrency", "()Ljava/lang/String;", "")]
			get
            {
                return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod("getCurrency.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

        /// <summary>
        /// Unlike the other map getters, this view types its values as strings. That matches the
        /// string-to-string dictionary that SetMetaData takes.
        /// </summary>
        public unsafe global::System.Collections.Generic.IDictionary<string, string> MetaData
        {
            [Register("getMetaData", "()Ljava/util/Map;", "")]
			get
            {
                return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(_members.InstanceMethods.InvokeAbstractObjectMethod("getMetaData.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

        /// <summary>
        /// Owner map, fetched fresh from Java on each read and wrapped the same way as
        /// ApiParameterMap. SetOwner sends a map in the opposite direction.
        /// </summary>
        public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> Owner
        {
            [Register("getOwner", "()Ljava/util/Map;", "")]
			get
            {
                return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle(_members.InstanceMethods.InvokeAbstractObjectMethod("getOwner.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

        /// <summary>
        /// Redirect map, read the same way as Owner. SetRedirect is its counterpart for writing.
        /// </summary>
        public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> Redirect
        {
            [Register("getRedirect", "()Ljava/util/Map;", "")]
			get
            {
                return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle(_members.InstanceMethods.InvokeAbstractObjectMethod("getRedirect.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// The StringDef list names the constants the Java type value is declared to take. It is
		/// metadata only: the getter returns whatever string Java gives and never checks it against
		/// the list. SetType carries the same list on its parameter.
		/// </summary>
		[global::Android.Runtime.StringDef(Type="com.stripe.android.model.SourceParams.Type", Fields=new string[] {
			"ALIPAY",
			"BANCONTACT",
			"CARD",
			"EPS",
			"GIROPAY",
			"IDEAL",
			"MULTIBANCO",
			"P24",
			"SEPA_DEBIT",
			"SOFORT",
			"THREE_D_SECURE",
			"CUSTOM"
		})]
        public unsafe string Type
        {
            [Register("getType", "()Ljava/lang/String;", "")]
			get
            {
                // Same string conversion as Currency. A null handle becomes a null string.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod("getType.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

        /// <summary>
        /// A separate Java getter from Type, read the same way. It carries no StringDef list,
        /// matching SetTypeRaw, which accepts any string.
        /// </summary>
        public unsafe string TypeRaw
        {
            [Register("getTypeRaw", "()Ljava/lang/String;", "")]
			get
            {
                return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod("getTypeRaw.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Two names are listed for usage. As with Type, the list is only metadata, and the getter
		/// passes through whatever string Java returns. SetUsage declares the same list on its
		/// parameter.
		/// </summary>
		[global::Android.Runtime.StringDef(Type="com.stripe.android.model.SourceParams.Usage", Fields=new string[] {
			"REUSABLE",
			"SINGLE_USE"
		})]
        public unsafe string Usage
        {
            [Register("getUsage", "()Ljava/lang/String;", "")]
			get
            {
                return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod("getUsage.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createCardParams' and count(parameter)=1 and parameter[1][@type='com.stripe.android.model.Card']]"
        [Register("createCardParams", "(Lcom/stripe/android/model/Card;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateCardParams(global::Com.Stripe.Android.Model.Card card)
        {
            // The Java static factory is found by its exact name and JNI signature. The parameter
            // and return types in this string must match the Java method, or the lookup fails on
            // first call. The card's existing handle is passed directly, so no new local reference
            // is created and nothing needs releasing afterwards.
            const string __id = "createCardParams.(Lcom/stripe/android/model/Card;)Lcom/stripe/android/model/SourceParams;";
            // stackalloc puts the argument array on the stack, so there is no heap allocation and
            // no cleanup. Its length must equal the parameter count in the signature, which is one
            // here.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            // A null card becomes IntPtr.Zero, which Java receives as null; what the factory does
            // with that is decided in Java. The cast to Java.Lang.Object reads the handle of the
            // Java object the card wraps.
            __args[0] = new JniArgumentValue(card == null ? IntPtr.Zero : ((global::Java.Lang.Object)card).Handle);
            // StaticMethods calls without a receiver, unlike the Set* methods, which pass this.
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
            // The returned wrapper takes ownership of the result's local reference. A null Java
            // result yields a null SourceParams.
            return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createCardParamsFromGooglePay' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
        [Register("createCardParamsFromGooglePay", "(Lorg/json/JSONObject;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateCardParamsFromGooglePay(global::Org.Json.JSONObject googlePayPaymentData)
        {
            // Same shape as CreateCardParams. The JSONObject's own handle is passed as it is, with
            // null mapped to IntPtr.Zero, so there is nothing to release afterwards.
            const string __id = "createCardParamsFromGooglePay.(Lorg/json/JSONObject;)Lcom/stripe/android/model/SourceParams;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(googlePayPaymentData == null ? IntPtr.Zero : ((global::Java.Lang.Object)googlePayPaymentData).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createEPSParams' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
        [Register("createEPSParams", "(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateEPSParams(long amount, string name, string returnUrl, string statementDescriptor)
        {
            // The leading J in the signature is the JNI code for a Java long. The amount therefore
            // goes in slot 0 as a 64-bit value with no conversion; for example, 1050 reaches Java
            // as 1050. The three strings follow in declared order.
            const string __id = "createEPSParams.(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            // Each managed string becomes a new Java string held by a local JNI reference. These
            // references stay in the thread's limited local reference table until deleted, which
            // is why the finally block below removes all three.
            var native_name = JNIEnv.NewString(name);
            var native_returnUrl = JNIEnv.NewString(returnUrl);
            var native_statementDescriptor = JNIEnv.NewString(statementDescriptor);
            try
            {
                // The array has four slots, one per Java parameter. JNI matches arguments by
                // position, not by name, so the order must follow the signature: amount, name,
                // returnUrl, statementDescriptor.
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(amount);
                __args[1] = new JniArgumentValue(native_name);
                __args[2] = new JniArgumentValue(native_returnUrl);
                __args[3] = new JniArgumentValue(native_statementDescriptor);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Runs whether the call returns normally or Java throws, so the temporary strings
                // are released on both paths. The wrapped result does not depend on these
                // references.
                JNIEnv.DeleteLocalRef(native_name);
                JNIEnv.DeleteLocalRef(native_returnUrl);
                JNIEnv.DeleteLocalRef(native_statementDescriptor);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createGiropayParams' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
        [Register("createGiropayParams", "(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateGiropayParams(long amount, string name, string returnUrl, string statementDescriptor)
        {
            // Marshalling is identical to CreateEPSParams, with the same long-plus-three-strings
            // signature. Only the Java method name differs, so each has its own lookup entry in
            // _members.
            const string __id = "createGiropayParams.(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            var native_name = JNIEnv.NewString(name);
            var native_returnUrl = JNIEnv.NewString(returnUrl);
            var native_statementDescriptor = JNIEnv.NewString(statementDescriptor);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(amount);
                __args[1] = new JniArgumentValue(native_name);
                __args[2] = new JniArgumentValue(native_returnUrl);
                __args[3] = new JniArgumentValue(native_statementDescriptor);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_name);
                JNIEnv.DeleteLocalRef(native_returnUrl);
                JNIEnv.DeleteLocalRef(native_statementDescriptor);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createIdealParams' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
        [Register("createIdealParams", "(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateIdealParams(long amount, string name, string returnUrl, string statementDescriptor, string bank)
        {
            // Five parameters: the amount, then four strings with bank last. The signature lists
            // four String types after J, and the array below has five slots to match.
            const string __id = "createIdealParams.(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            var native_name = JNIEnv.NewString(name);
            var native_returnUrl = JNIEnv.NewString(returnUrl);
            var native_statementDescriptor = JNIEnv.NewString(statementDescriptor);
            var native_bank = JNIEnv.NewString(bank);
            try
            {
                // Slot 0 holds the long; slots 1 to 4 hold the string references in signature
                // order, so bank lands in slot 4.
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(amount);
                __args[1] = new JniArgumentValue(native_name);
                __args[2] = new JniArgumentValue(native_returnUrl);
                __args[3] = new JniArgumentValue(native_statementDescriptor);
                __args[4] = new JniArgumentValue(native_bank);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // All four temporary string references are released here. The amount needs no
                // cleanup because it is passed by value.
                JNIEnv.DeleteLocalRef(native_name);
                JNIEnv.DeleteLocalRef(native_returnUrl);
                JNIEnv.DeleteLocalRef(native_statementDescriptor);
                JNIEnv.DeleteLocalRef(native_bank);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createBancontactParams' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
        [Register("createBancontactParams", "(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateBancontactParams(long amount, string name, string returnUrl, string statementDescriptor, string preferredLanguage)
        {
            // Same layout as CreateIdealParams, with preferredLanguage in the fifth slot instead
            // of bank. The two signatures differ only in the method name.
            const string __id = "createBancontactParams.(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            var native_name = JNIEnv.NewString(name);
            var native_returnUrl = JNIEnv.NewString(returnUrl);
            var native_statementDescriptor = JNIEnv.NewString(statementDescriptor);
            var native_preferredLanguage = JNIEnv.NewString(preferredLanguage);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(amount);
                __args[1] = new JniArgumentValue(native_name);
                __args[2] = new JniArgumentValue(native_returnUrl);
                __args[3] = new JniArgumentValue(native_statementDescriptor);
                __args[4] = new JniArgumentValue(native_preferredLanguage);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the four string references created before the try, in the order they
                // were made.
                JNIEnv.DeleteLocalRef(native_name);
                JNIEnv.DeleteLocalRef(native_returnUrl);
                JNIEnv.DeleteLocalRef(native_statementDescriptor);
                JNIEnv.DeleteLocalRef(native_preferredLanguage);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createCustomParams' and count(parameter)=0]"
        [Register("createCustomParams", "()Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateCustomParams()
        {
            // Takes no arguments, so null is passed instead of an argument array and no local
            // references are created. The empty parentheses in the signature reflect this.
            const string __id = "createCustomParams.()Lcom/stripe/android/model/SourceParams;";
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='setAmount' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register("setAmount", "(J)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe global::Com.Stripe.Android.Model.SourceParams SetAmount(long amount)
        {
            // An instance setter: the primitive long goes in the single slot, and the call runs on
            // this object's Java peer. The result is whatever SourceParams the Java setter
            // returns; this code does not check whether it is the same object as this.
            const string __id = "setAmount.(J)Lcom/stripe/android/model/SourceParams;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(amount);
            // InvokeAbstractObjectMethod dispatches virtually on the Java object, with this as the
            // receiver.
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
            return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createAlipayReusableParams' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
        [Register("createAlipayReusableParams", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateAlipayReusableParams(string currency, string name, string email, string returnUrl)
        {
            // This signature starts with a String rather than J, so unlike most amount-bearing
            // factories there is no amount. Currency takes slot 0, and the four strings fill the
            // array in the order shown.
            const string __id = "createAlipayReusableParams.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            var native_currency = JNIEnv.NewString(currency);
            var native_name = JNIEnv.NewString(name);
            var native_email = JNIEnv.NewString(email);
            var native_returnUrl = JNIEnv.NewString(returnUrl);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_currency);
                __args[1] = new JniArgumentValue(native_name);
                __args[2] = new JniArgumentValue(native_email);
                __args[3] = new JniArgumentValue(native_returnUrl);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases all four string references, whether the call succeeded or threw.
                JNIEnv.DeleteLocalRef(native_currency);
                JNIEnv.DeleteLocalRef(native_name);
                JNIEnv.DeleteLocalRef(native_email);
                JNIEnv.DeleteLocalRef(native_returnUrl);
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createAlipaySingleUseParams' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
        [Register("createAlipaySingleUseParams", "(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateAlipaySingleUseParams(long amount, string currency, string name, string email, string returnUrl)
        {
            // Takes the same four strings as CreateAlipayReusableParams, but preceded by a long
            // amount. The array therefore grows to five slots and every string moves one slot
            // right: currency in slot 1, returnUrl in slot 4.
            const string __id = "createAlipaySingleUseParams.(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            var native_currency = JNIEnv.NewString(currency);
            var native_name = JNIEnv.NewString(name);
            var native_email = JNIEnv.NewString(email);
            var native_returnUrl = JNIEnv.NewString(returnUrl);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(amount);
                __args[1] = new JniArgumentValue(native_currency);
                __args[2] = new JniArgumentValue(native_name);
                __args[3] = new JniArgumentValue(native_email);
                __args[4] = new JniArgumentValue(native_returnUrl);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Four releases match the four NewString calls. The amount in slot 0 needs none.
                JNIEnv.DeleteLocalRef(native_currency);
                JNIEnv.DeleteLocalRef(native_name);
                JNIEnv.DeleteLocalRef(native_email);
                JNIEnv.DeleteLocalRef(native_returnUrl);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='setApiParameterMap' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
        [Register("setApiParameterMap", "(Ljava/util/Map;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe global::Com.Stripe.Android.Model.SourceParams SetApiParameterMap(global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> apiParameterMap)
        {
            // The managed dictionary is converted to a local reference to a java.util.Map before
            // the call, and Java receives that map. The reference is released in the finally block
            // once the setter returns.
            const string __id = "setApiParameterMap.(Ljava/util/Map;)Lcom/stripe/android/model/SourceParams;";
            var native_apiParameterMap = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle(apiParameterMap);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_apiParameterMap);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Only this temporary local handle is released. If the Java setter kept the map,
                // Java's own reference keeps it alive.
                JNIEnv.DeleteLocalRef(native_apiParameterMap);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='setCurrency' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("setCurrency", "(Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe global::Com.Stripe.Android.Model.SourceParams SetCurrency(string currency)
        {
            // Same pattern as the other string setters: one Java string is created, passed in the
            // single slot, and deleted afterwards. The explicit IntPtr type is the same type the
            // var declarations elsewhere infer.
            const string __id = "setCurrency.(Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            IntPtr native_currency = JNIEnv.NewString(currency);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_currency);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_currency);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='setExtraParams' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
        [Register("setExtraParams", "(Ljava/util/Map;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe global::Com.Stripe.Android.Model.SourceParams SetExtraParams(global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> extraParams)
        {
            // This class has no getter for extra parameters, unlike owner, redirect and metadata.
            // Callers cannot read them back through a property here.
            const string __id = "setExtraParams.(Ljava/util/Map;)Lcom/stripe/android/model/SourceParams;";
            var native_extraParams = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle(extraParams);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_extraParams);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the converted map reference on both the return and the exception path.
                JNIEnv.DeleteLocalRef(native_extraParams);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='setMetaData' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
        [Register("setMetaData", "(Ljava/util/Map;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe global::Com.Stripe.Android.Model.SourceParams SetMetaData(global::System.Collections.Generic.IDictionary<string, string> metaData)
        {
            // Converts a string-to-string dictionary, the same element types the MetaData getter
            // exposes. A dictionary with Java object values would go through one of the other
            // setters instead.
            const string __id = "setMetaData.(Ljava/util/Map;)Lcom/stripe/android/model/SourceParams;";
            var native_metaData = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle(metaData);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_metaData);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the temporary map reference after the Java setter has run.
                JNIEnv.DeleteLocalRef(native_metaData);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='setOwner' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
        [Register("setOwner", "(Ljava/util/Map;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe global::Com.Stripe.Android.Model.SourceParams SetOwner(global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> owner)
        {
            // Converts the owner dictionary to a Java map and passes it to the Java setter. The
            // Owner property reads the Java side's map afterwards, through a new Java call.
            const string __id = "setOwner.(Ljava/util/Map;)Lcom/stripe/android/model/SourceParams;";
            var native_owner = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle(owner);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_owner);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // The local map reference is released here; the returned SourceParams wrapper
                // holds its own reference.
                JNIEnv.DeleteLocalRef(native_owner);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='setRedirect' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
        [Register("setRedirect", "(Ljava/util/Map;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe global::Com.Stripe.Android.Model.SourceParams SetRedirect(global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> redirect)
        {
            // Same map marshalling as SetOwner, aimed at the Java setRedirect method. Values are
            // Java objects, so nested data must already be Java types.
            const string __id = "setRedirect.(Ljava/util/Map;)Lcom/stripe/android/model/SourceParams;";
            var native_redirect = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle(redirect);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_redirect);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the redirect map's temporary reference.
                JNIEnv.DeleteLocalRef(native_redirect);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='setReturnUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("setReturnUrl", "(Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe global::Com.Stripe.Android.Model.SourceParams SetReturnUrl(string returnUrl)
        {
            // There is no ReturnUrl getter in this class, so a value set here can only be observed
            // through ToParamMap or on the Java side.
            const string __id = "setReturnUrl.(Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            IntPtr native_returnUrl = JNIEnv.NewString(returnUrl);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_returnUrl);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the Java string created for the return URL.
                JNIEnv.DeleteLocalRef(native_returnUrl);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createRetrieveSourceParams' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("createRetrieveSourceParams", "(Ljava/lang/String;)Ljava/util/Map;", "")]
        public unsafe static global::System.Collections.Generic.IDictionary<string, string> CreateRetrieveSourceParams(string clientSecret)
        {
            // Unlike the other static methods, this one returns a plain string map rather than a
            // SourceParams. Its signature ends in java/util/Map, and the result is wrapped with
            // FromJniHandle instead of GetObject.
            const string __id = "createRetrieveSourceParams.(Ljava/lang/String;)Ljava/util/Map;";
            var native_clientSecret = JNIEnv.NewString(clientSecret);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_clientSecret);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                // TransferLocalRef gives the map's local reference to the dictionary wrapper, so
                // only the argument string needs releasing.
                return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_clientSecret);
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createSepaDebitParams' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
        [Register("createSepaDebitParams", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateSepaDebitParams(string name, string iban, string addressLine1, string city, string postalCode, string country)
        {
            // Six strings and no amount. Two overloads share the Java name createSepaDebitParams,
            // and the signature in this string selects which one runs, so it must list exactly six
            // String parameters.
            const string __id = "createSepaDebitParams.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            var native_name = JNIEnv.NewString(name);
            var native_iban = JNIEnv.NewString(iban);
            var native_addressLine1 = JNIEnv.NewString(addressLine1);
            var native_city = JNIEnv.NewString(city);
            var native_postalCode = JNIEnv.NewString(postalCode);
            var native_country = JNIEnv.NewString(country);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[6];
                __args[0] = new JniArgumentValue(native_name);
                __args[1] = new JniArgumentValue(native_iban);
                __args[2] = new JniArgumentValue(native_addressLine1);
                __args[3] = new JniArgumentValue(native_city);
                __args[4] = new JniArgumentValue(native_postalCode);
                __args[5] = new JniArgumentValue(native_country);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases all six strings. Each NewString above has one matching delete.
                JNIEnv.DeleteLocalRef(native_name);
                JNIEnv.DeleteLocalRef(native_iban);
                JNIEnv.DeleteLocalRef(native_addressLine1);
                JNIEnv.DeleteLocalRef(native_city);
                JNIEnv.DeleteLocalRef(native_postalCode);
                JNIEnv.DeleteLocalRef(native_country);
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createSepaDebitParams' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String']]"
        [Register("createSepaDebitParams", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateSepaDebitParams(string name, string iban, string email, string addressLine1, string city, string postalCode, string country)
        {
            // The seven-parameter overload puts email third. As a result, addressLine1, city,
            // postalCode and country each sit one slot later than in the six-parameter version.
            // Since every argument is a string, copying one array layout into the other would
            // misplace fields without any error.
            const string __id = "createSepaDebitParams.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            var native_name = JNIEnv.NewString(name);
            var native_iban = JNIEnv.NewString(iban);
            var native_email = JNIEnv.NewString(email);
            var native_addressLine1 = JNIEnv.NewString(addressLine1);
            var native_city = JNIEnv.NewString(city);
            var native_postalCode = JNIEnv.NewString(postalCode);
            var native_country = JNIEnv.NewString(country);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[7];
                __args[0] = new JniArgumentValue(native_name);
                __args[1] = new JniArgumentValue(native_iban);
                __args[2] = new JniArgumentValue(native_email);
                __args[3] = new JniArgumentValue(native_addressLine1);
                __args[4] = new JniArgumentValue(native_city);
                __args[5] = new JniArgumentValue(native_postalCode);
                __args[6] = new JniArgumentValue(native_country);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Seven deletes for the seven strings created before the try.
                JNIEnv.DeleteLocalRef(native_name);
                JNIEnv.DeleteLocalRef(native_iban);
                JNIEnv.DeleteLocalRef(native_email);
                JNIEnv.DeleteLocalRef(native_addressLine1);
                JNIEnv.DeleteLocalRef(native_city);
                JNIEnv.DeleteLocalRef(native_postalCode);
                JNIEnv.DeleteLocalRef(native_country);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createSofortParams' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
        [Register("createSofortParams", "(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateSofortParams(long amount, string returnUrl, string country, string statementDescriptor)
        {
            // After the amount come returnUrl, country and statementDescriptor, with no name; this
            // order differs from CreateEPSParams. All three strings have the same Java type, so
            // only the slot order below keeps them apart.
            const string __id = "createSofortParams.(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            var native_returnUrl = JNIEnv.NewString(returnUrl);
            var native_country = JNIEnv.NewString(country);
            var native_statementDescriptor = JNIEnv.NewString(statementDescriptor);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(amount);
                __args[1] = new JniArgumentValue(native_returnUrl);
                __args[2] = new JniArgumentValue(native_country);
                __args[3] = new JniArgumentValue(native_statementDescriptor);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the three strings; the amount was passed by value.
                JNIEnv.DeleteLocalRef(native_returnUrl);
                JNIEnv.DeleteLocalRef(native_country);
                JNIEnv.DeleteLocalRef(native_statementDescriptor);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createSourceFromTokenParams' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("createSourceFromTokenParams", "(Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateSourceFromTokenParams(string tokenId)
        {
            // Builds parameters from a single token string passed in one slot. The result is a
            // SourceParams like the other factories return.
            const string __id = "createSourceFromTokenParams.(Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            var native_tokenId = JNIEnv.NewString(tokenId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_tokenId);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the token string once the factory call finishes.
                JNIEnv.DeleteLocalRef(native_tokenId);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='setToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("setToken", "(Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe global::Com.Stripe.Android.Model.SourceParams SetToken(string token)
        {
            // Instance counterpart to CreateSourceFromTokenParams: it sends a token string to this
            // object's Java peer and wraps what the setter returns.
            const string __id = "setToken.(Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            var native_token = JNIEnv.NewString(token);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_token);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the temporary token string.
                JNIEnv.DeleteLocalRef(native_token);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createThreeDSecureParams' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
        [Register("createThreeDSecureParams", "(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateThreeDSecureParams(long amount, string currency, string returnUrl, string cardID)
        {
            // Arguments go in the order amount, currency, returnUrl, cardID. The J opens the
            // signature and is followed by three Strings, matching the four slots below.
            const string __id = "createThreeDSecureParams.(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            var native_currency = JNIEnv.NewString(currency);
            var native_returnUrl = JNIEnv.NewString(returnUrl);
            var native_cardID = JNIEnv.NewString(cardID);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(amount);
                __args[1] = new JniArgumentValue(native_currency);
                __args[2] = new JniArgumentValue(native_returnUrl);
                __args[3] = new JniArgumentValue(native_cardID);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the three string references, leaving the long untouched.
                JNIEnv.DeleteLocalRef(native_currency);
                JNIEnv.DeleteLocalRef(native_returnUrl);
                JNIEnv.DeleteLocalRef(native_cardID);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='setType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("setType", "(Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe global::Com.Stripe.Android.Model.SourceParams SetType([global::Android.Runtime.StringDef(Type="com.stripe.android.model.SourceParams.Type", Fields=new string[] {
			"ALIPAY",
			"BANCONTACT",
			"CARD",
			"EPS",
			"GIROPAY",
			"IDEAL",
			"MULTIBANCO",
			"P24",
			"SEPA_DEBIT",
			"SOFORT",
			"THREE_D_SECURE",
			"CUSTOM"
		})] string type)
        {
            // The StringDef list on the parameter is metadata only. Any string, including one
            // outside the list, is passed to Java unchanged, and any check happens in Java.
            const string __id = "setType.(Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            var native_type = JNIEnv.NewString(type);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_type);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the Java string created for the type.
                JNIEnv.DeleteLocalRef(native_type);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='setTypeRaw' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("setTypeRaw", "(Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe global::Com.Stripe.Android.Model.SourceParams SetTypeRaw(string typeRaw)
        {
            // Same marshalling as SetType, but the parameter carries no constant list, so this is
            // the route for a type name not in the Type list.
            const string __id = "setTypeRaw.(Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            IntPtr native_typeRaw = JNIEnv.NewString(typeRaw);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_typeRaw);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the raw type string after the call.
                JNIEnv.DeleteLocalRef(native_typeRaw);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='setUsage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("setUsage", "(Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe global::Com.Stripe.Android.Model.SourceParams SetUsage([global::Android.Runtime.StringDef(Type="com.stripe.android.model.SourceParams.Usage", Fields=new string[] {
			"REUSABLE",
			"SINGLE_USE"
		})] string usage)
        {
            // As with SetType, the two listed names are not enforced here; the string goes to Java
            // as given.
            const string __id = "setUsage.(Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            var native_usage = JNIEnv.NewString(usage);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_usage);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the usage string.
                JNIEnv.DeleteLocalRef(native_usage);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createP24Params' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
        [Register("createP24Params", "(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateP24Params(long amount, string currency, string name, string email, string returnUrl)
        {
            // Same argument layout as CreateAlipaySingleUseParams: a long, then currency, name,
            // email and returnUrl in slots 1 to 4.
            const string __id = "createP24Params.(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            var native_currency = JNIEnv.NewString(currency);
            var native_name = JNIEnv.NewString(name);
            var native_email = JNIEnv.NewString(email);
            var native_returnUrl = JNIEnv.NewString(returnUrl);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(amount);
                __args[1] = new JniArgumentValue(native_currency);
                __args[2] = new JniArgumentValue(native_name);
                __args[3] = new JniArgumentValue(native_email);
                __args[4] = new JniArgumentValue(native_returnUrl);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Four releases for the four strings. The amount needs none.
                JNIEnv.DeleteLocalRef(native_currency);
                JNIEnv.DeleteLocalRef(native_name);
                JNIEnv.DeleteLocalRef(native_email);
                JNIEnv.DeleteLocalRef(native_returnUrl);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createMasterpassParams' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Register("createMasterpassParams", "(Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateMasterpassParams(string transactionId, string cartID)
        {
            // Two strings and no amount, so the signature has no J and the array has two slots.
            const string __id = "createMasterpassParams.(Ljava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            var native_transactionId = JNIEnv.NewString(transactionId);
            var native_cartID = JNIEnv.NewString(cartID);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_transactionId);
                __args[1] = new JniArgumentValue(native_cartID);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases both string references.
                JNIEnv.DeleteLocalRef(native_transactionId);
                JNIEnv.DeleteLocalRef(native_cartID);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createMultibancoParams' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [Register("createMultibancoParams", "(JLjava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateMultibancoParams(long amount, string returnUrl, string email)
        {
            // Takes a long, then returnUrl, then email. Email comes after returnUrl here, whereas
            // in CreateP24Params it comes before, so the two orders must not be mixed up.
            const string __id = "createMultibancoParams.(JLjava/lang/String;Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            var native_returnUrl = JNIEnv.NewString(returnUrl);
            var native_email = JNIEnv.NewString(email);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(amount);
                __args[1] = new JniArgumentValue(native_returnUrl);
                __args[2] = new JniArgumentValue(native_email);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the two strings created for this call.
                JNIEnv.DeleteLocalRef(native_returnUrl);
                JNIEnv.DeleteLocalRef(native_email);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='createVisaCheckoutParams' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("createVisaCheckoutParams", "(Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;", "")]
        public unsafe static global::Com.Stripe.Android.Model.SourceParams CreateVisaCheckoutParams(string callId)
        {
            // A single string in one slot, passed to the Java static factory.
            const string __id = "createVisaCheckoutParams.(Ljava/lang/String;)Lcom/stripe/android/model/SourceParams;";
            var native_callId = JNIEnv.NewString(callId);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_callId);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Model.SourceParams>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the one string reference.
                JNIEnv.DeleteLocalRef(native_callId);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android.model']/class[@name='SourceParams']/method[@name='toParamMap' and count(parameter)=0]"
        [Register("toParamMap", "()Ljava/util/Map;", "")]
        public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> ToParamMap()
        {
            // Asks the Java object for its parameters as a map and wraps the result as a managed
            // dictionary with Java object values. No arguments are passed, so null stands in for
            // the array. Nothing is cached here; each call makes a fresh Java call.
            const string __id = "toParamMap.()Ljava/util/Map;";
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
            // The dictionary wrapper takes ownership of the returned local reference.
            return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
