/*
 * Exposes a Java payment-authentication configuration class, with its nested builder,
 * customization and enum classes, to C# through JNI; every call is forwarded to the Java object
 * that each wrapper holds by handle. Each class keeps one static JniPeerMembers table that names
 * its JNI class and caches method and field lookups keyed by "name.signature" strings. The
 * configuration and customization classes have no public constructor. A caller creates a Builder,
 * chains setters that each return the builder wrapper for whatever Java returned, and calls Build,
 * which wraps the finished Java object through the internal handle constructor. Nested
 * customizations flow into VelritecUiCustomization.Builder, then VelritecConfig.Builder, then
 * PaymentAuthConfig.Builder, and the finished config goes to the static Init, while Get reads one
 * back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Stripe.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig']"
	[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig", DoNotGenerateAcw=true)]
	public sealed class PaymentAuthConfig : global::Java.Lang.Object {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig']/method[@name='get' and count(parameter)=0]"
		[global::Android.Runtime.Register ("get", "()Lcom/stripe/android/PaymentAuthConfig;", "")]
		public static unsafe global::Com.Stripe.Android.PaymentAuthConfig Get ()
		{
			// The __id string is both the cache key for the method lookup and the JNI name plus
			// signature "()L...;" of the Java static method get, so it must match the Java
			// declaration exactly or the lookup cannot find the method when Get runs.
			const string __id = "get.()Lcom/stripe/android/PaymentAuthConfig;";
			// The finally block is empty because this method creates no local reference of its own
			// to release; the only reference produced, the result, is handed to the wrapper on the
			// next lines.
			try {
				// A static call with null arguments, since the signature takes none; __rm holds a
				// JNI local reference to the returned Java object.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef makes the wrapper take ownership of the local reference, so
				// this method must not delete it; a new wrapper is made through the internal
				// (IntPtr, JniHandleOwnership) constructor below when the object has no managed
				// peer yet.
				return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig']/method[@name='init' and count(parameter)=1 and parameter[1][@type='com.stripe.android.PaymentAuthConfig']]"
		[global::Android.Runtime.Register ("init", "(Lcom/stripe/android/PaymentAuthConfig;)V", "")]
		public static unsafe void Init (global::Com.Stripe.Android.PaymentAuthConfig config)
		{
			// The signature ends in V because the Java method init returns nothing, and its one
			// parameter is this same PaymentAuthConfig type, so a value from Builder.Build or from
			// Get can be passed straight in.
			const string __id = "init.(Lcom/stripe/android/PaymentAuthConfig;)V";
			try {
				// stackalloc puts the single argument slot on the stack, which is enough because
				// the slot is only read during the Java call, and that call completes before Init
				// returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null config is sent as handle zero, which Java receives as null; otherwise the
				// wrapper's existing handle is passed without creating a new reference, so nothing
				// has to be freed afterwards. The cast to Java.Lang.Object is how the Handle
				// property is reached.
				__args [0] = new JniArgumentValue ((config == null) ? IntPtr.Zero : ((global::Java.Lang.Object) config).Handle);
				// Uses the static side of this class's table, so the method ID for __id is
				// resolved against com/stripe/android/PaymentAuthConfig and reused on later calls.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		/// <summary>
		/// Peer table for com/stripe/android/PaymentAuthConfig paired with this managed type; Get
		/// and Init use its static side. It is static readonly, so the cached lookups are shared by
		/// every instance of the class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/stripe/android/PaymentAuthConfig", typeof (PaymentAuthConfig));

		/// <summary>
		/// Hides the base class's class_ref with the JNI class handle of this class, so code in
		/// this binding that asks for class_ref gets PaymentAuthConfig and not java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The handle comes from the peer type that _members resolved from the JNI class
				// name given in its constructor.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object at this class's table, so the base machinery performs
		/// member lookups against this JNI class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's JNI class to the base type; together with ThresholdType it tells
		/// Java.Lang.Object which Java class and managed type the binding was declared for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type recorded in _members, the counterpart of ThresholdClass; both read the same
		/// table, so they stay consistent.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. Since the class has no public constructor, this is how
		/// Get and Builder.Build produce instances; transfer says whether the wrapper takes over
		/// the incoming reference or leaves it with the caller.
		/// </summary>
		internal PaymentAuthConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$Builder']"
		[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object, global::Com.Stripe.Android.IObjectBuilder {

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$Builder']/constructor[@name='PaymentAuthConfig.Builder' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base constructor was given handle zero, so a non-zero handle here means a
				// Java object is already bound to this wrapper, and returning early keeps a second
				// Java object from being created for it.
				if (Handle != IntPtr.Zero)
					return;

				// Creation runs in three steps: StartCreateInstance makes the Java object for the
				// "()V" constructor, SetHandle binds it, and FinishCreateInstance completes
				// creation for this. The order cannot change because the last step is given this
				// and needs its handle already set.
				try {
					// GetType() is passed so the Java object is created for the managed runtime
					// type; null means the no-argument constructor receives nothing.
					var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					// TransferLocalRef lets the wrapper take over the new local reference as its
					// own handle instead of copying and then leaking it.
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs after SetHandle on purpose: it receives this, and the handle it works
					// on must be bound by now.
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$Builder']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lcom/stripe/android/PaymentAuthConfig;", "")]
			public unsafe global::Com.Stripe.Android.PaymentAuthConfig Build ()
			{
				// Asks the Java builder for the finished config; the result is typed as the outer
				// PaymentAuthConfig and wrapped through that class's internal constructor, so it
				// can be passed straight to Init.
				const string __id = "build.()Lcom/stripe/android/PaymentAuthConfig;";
				try {
					// Calls the Java instance method on this builder's handle through this nested
					// class's own _members, which hides the outer class's field of the same name,
					// so the ID is resolved against PaymentAuthConfig$Builder.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// The returned local reference is owned by the new wrapper from here on; no
					// finally cleanup is needed for it.
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$Builder']/method[@name='set3ds2Config' and count(parameter)=1 and parameter[1][@type='com.stripe.android.PaymentAuthConfig.VelritecConfig']]"
			[global::Android.Runtime.Register ("set3ds2Config", "(Lcom/stripe/android/PaymentAuthConfig$VelritecConfig;)Lcom/stripe/android/PaymentAuthConfig$Builder;", "")]
			public unsafe global::Com.Stripe.Android.PaymentAuthConfig.Builder Set3ds2Config (global::Com.Stripe.Android.PaymentAuthConfig.VelritecConfig velritecConfig)
			{
				// Hands a VelritecConfig to the Java builder. The return type is Builder so calls
				// chain, but the chained object is the wrapper for whatever reference the Java
				// method returned, not necessarily this same managed instance.
				const string __id = "set3ds2Config.(Lcom/stripe/android/PaymentAuthConfig$VelritecConfig;)Lcom/stripe/android/PaymentAuthConfig$Builder;";
				try {
					// One argument slot on the stack, matching the single parameter in the
					// signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null velritecConfig becomes handle zero; whether Java accepts a null
					// config is decided on the Java side, since nothing here checks it.
					__args [0] = new JniArgumentValue ((velritecConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) velritecConfig).Handle);
					// Instance call on this builder's handle, with the argument slot just filled.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// Wraps the returned builder reference with ownership transferred, so the
					// chain continues on a valid wrapper.
					return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// This Builder's own peer table for com/stripe/android/PaymentAuthConfig$Builder; the
			/// $ is JNI's separator for a nested Java class. Because the name matches the outer
			/// _members, it hides that field everywhere inside Builder.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/stripe/android/PaymentAuthConfig$Builder", typeof (Builder));

			/// <summary>
			/// Hides the base class_ref with this nested class's JNI class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Directs base-class lookups to the Builder table rather than the outer class's.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// JNI class reported to the base, read from the Builder table.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type reported to the base, also from the Builder table.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Java builder object that already exists, such as the one returned by each
			/// setter; it is the path GetObject uses when no managed peer exists yet.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Explicit IObjectBuilder implementation: code that holds only the interface gets the
			/// same Java object as Build, typed as Java.Lang.Object, while the public Build stays
			/// strongly typed.
			/// </summary>
			global::Java.Lang.Object global::Com.Stripe.Android.IObjectBuilder.Build ()
			{
				// JavaCast retypes the result of the public Build to Java.Lang.Object; the build
				// itself happens once, in that call.
				return global::Java.Interop.JavaObjectExtensions.JavaCast<global::Java.Lang.Object> (Build ());
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecButtonCustomization']"
		[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig$VelritecButtonCustomization", DoNotGenerateAcw=true)]
		public sealed class VelritecButtonCustomization : global::Java.Lang.Object {

			/// <summary>
			/// Peer table for the button customization class. No Java methods are bound on the
			/// class itself here, and it has no public constructor, so instances are obtained by
			/// wrapping Java objects, such as the result of its nested Builder.Build.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/stripe/android/PaymentAuthConfig$VelritecButtonCustomization", typeof (VelritecButtonCustomization));

			/// <summary>
			/// Hides the base class_ref with the button customization's JNI class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Directs base-class lookups to this class's table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// JNI class handle reported to the base type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed peer type reported to the base type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor; GetObject uses it when Builder.Build returns a Java object
			/// that has no managed peer yet.
			/// </summary>
			internal VelritecButtonCustomization (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecButtonCustomization$Builder']"
			[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig$VelritecButtonCustomization$Builder", DoNotGenerateAcw=true)]
			public sealed class Builder : global::Java.Lang.Object, global::Com.Stripe.Android.IObjectBuilder {

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecButtonCustomization$Builder']/constructor[@name='PaymentAuthConfig.VelritecButtonCustomization.Builder' and count(parameter)=0]"
				[global::Android.Runtime.Register (".ctor", "()V", "")]
				public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// A handle already bound means the Java object exists, so the constructor
					// stops rather than creating another one.
					if (Handle != IntPtr.Zero)
						return;

					// Same three-step creation as the other builders; SetHandle must sit between
					// the start and finish calls because the finish call is given this.
					try {
						// Creates the Java object for the no-argument constructor, matching the
						// managed runtime type.
						var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
						// The wrapper takes ownership of the new local reference as its handle.
						SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
						// Completes creation against the handle bound on the line above.
						_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecButtonCustomization$Builder']/method[@name='build' and count(parameter)=0]"
				[global::Android.Runtime.Register ("build", "()Lcom/stripe/android/PaymentAuthConfig$VelritecButtonCustomization;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecButtonCustomization Build ()
				{
					// Produces the finished button customization, typed as the enclosing
					// VelritecButtonCustomization; its usual destination is
					// VelritecUiCustomization.Builder.SetButtonCustomization.
					const string __id = "build.()Lcom/stripe/android/PaymentAuthConfig$VelritecButtonCustomization;";
					try {
						// Resolved against this nested Builder's own table, which hides the field
						// of the same name in VelritecButtonCustomization.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
						// The returned local reference becomes owned by the new wrapper.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecButtonCustomization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecButtonCustomization$Builder']/method[@name='setBackgroundColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setBackgroundColor", "(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecButtonCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecButtonCustomization.Builder SetBackgroundColor (string? hexColor)
				{
					// Passes the colour string to the Java method setBackgroundColor unparsed; any
					// check of its format, for example "#FF0000", happens, if at all, on the Java
					// side.
					const string __id = "setBackgroundColor.(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecButtonCustomization$Builder;";
					// NewString makes a Java string local reference that this method owns; it is
					// created before the try so that the finally releases exactly the reference
					// that was made, and nothing is deleted if creation itself fails.
					var native_hexColor = JNIEnv.NewString (hexColor);
					try {
						// One stack slot for the single string parameter.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The string handle goes straight into the argument slot; the managed
						// string itself is not referenced by Java.
						__args [0] = new JniArgumentValue (native_hexColor);
						// Instance call on this builder's handle; the Java method receives the
						// string made above.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder so that calls can chain, for example
						// SetBackgroundColor(...).SetCornerRadius(...).Build().
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecButtonCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Deletes the string's local reference on every exit, including when the
						// Java call throws, so repeated setter calls do not pile up local
						// references on the thread.
						JNIEnv.DeleteLocalRef (native_hexColor);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecButtonCustomization$Builder']/method[@name='setCornerRadius' and count(parameter)=1 and parameter[1][@type='int']]"
				[global::Android.Runtime.Register ("setCornerRadius", "(I)Lcom/stripe/android/PaymentAuthConfig$VelritecButtonCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecButtonCustomization.Builder SetCornerRadius (int cornerRadius)
				{
					// An int is passed by value in the argument slot, so no reference is created
					// or freed and the finally stays empty. There is no range check here: zero or
					// negative radii reach Java as they are.
					const string __id = "setCornerRadius.(I)Lcom/stripe/android/PaymentAuthConfig$VelritecButtonCustomization$Builder;";
					try {
						// One stack slot for the int parameter.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The int is stored directly; for example a radius of 8 reaches the Java
						// call as 8 with no conversion.
						__args [0] = new JniArgumentValue (cornerRadius);
						// Instance call on this builder's handle, using the ID cached for the
						// "(I)" signature.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecButtonCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecButtonCustomization$Builder']/method[@name='setTextColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setTextColor", "(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecButtonCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecButtonCustomization.Builder SetTextColor (string? hexColor)
				{
					// Same string path as SetBackgroundColor, but it calls the Java method
					// setTextColor; the two colours are sent by separate calls and set
					// independently as far as this code goes.
					const string __id = "setTextColor.(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecButtonCustomization$Builder;";
					// Local reference owned by this method and released in the finally below.
					var native_hexColor = JNIEnv.NewString (hexColor);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The string handle fills the single argument slot.
						__args [0] = new JniArgumentValue (native_hexColor);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecButtonCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Frees the string reference whether the call returned or threw.
						JNIEnv.DeleteLocalRef (native_hexColor);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecButtonCustomization$Builder']/method[@name='setTextFontName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setTextFontName", "(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecButtonCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecButtonCustomization.Builder SetTextFontName (string? fontName)
				{
					// Sends the font name as a Java string; this code does not check whether such
					// a font exists, and Java receives the name exactly as given.
					const string __id = "setTextFontName.(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecButtonCustomization$Builder;";
					// Created before the try so the finally deletes only a reference that actually
					// exists.
					var native_fontName = JNIEnv.NewString (fontName);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The string handle fills the single argument slot.
						__args [0] = new JniArgumentValue (native_fontName);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecButtonCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Releases the font-name string reference on every exit path.
						JNIEnv.DeleteLocalRef (native_fontName);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecButtonCustomization$Builder']/method[@name='setTextFontSize' and count(parameter)=1 and parameter[1][@type='int']]"
				[global::Android.Runtime.Register ("setTextFontSize", "(I)Lcom/stripe/android/PaymentAuthConfig$VelritecButtonCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecButtonCustomization.Builder SetTextFontSize (int fontSize)
				{
					// Passes the font size as an int by value; like the corner radius it is not
					// range-checked here, so zero or negative sizes reach Java unchanged.
					const string __id = "setTextFontSize.(I)Lcom/stripe/android/PaymentAuthConfig$VelritecButtonCustomization$Builder;";
					try {
						// One stack slot for the int parameter.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Stored directly into the slot with no conversion.
						__args [0] = new JniArgumentValue (fontSize);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecButtonCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				/// <summary>
				/// Table for ...$VelritecButtonCustomization$Builder, a class nested two levels
				/// deep; both $ separators must match the Java class name exactly, because this
				/// string is what the JNI class lookup uses.
				/// </summary>
				static readonly JniPeerMembers _members =  new XAPeerMembers ("com/stripe/android/PaymentAuthConfig$VelritecButtonCustomization$Builder", typeof (Builder));

				/// <summary>
				/// Hides the base class_ref with this builder's JNI class handle.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Directs base-class lookups to this builder's table.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// JNI class handle reported to the base type.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Managed peer type reported to the base type.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps existing Java builder objects, including the ones returned by each setter
				/// above.
				/// </summary>
				internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Interface form of Build for code holding only IObjectBuilder; it returns the
				/// same object typed as Java.Lang.Object.
				/// </summary>
				global::Java.Lang.Object global::Com.Stripe.Android.IObjectBuilder.Build ()
				{
					// The build runs once inside the public Build; JavaCast only retypes the
					// result.
					return global::Java.Interop.JavaObjectExtensions.JavaCast<global::Java.Lang.Object> (Build ());
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecConfig']"
		[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig$VelritecConfig", DoNotGenerateAcw=true)]
		public sealed class VelritecConfig : global::Java.Lang.Object {

			/// <summary>
			/// Peer table for VelritecConfig; the class binds no Java methods here and has no
			/// public constructor, so its instances come from wrapping Java objects such as the
			/// result of VelritecConfig.Builder.Build.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/stripe/android/PaymentAuthConfig$VelritecConfig", typeof (VelritecConfig));

			/// <summary>
			/// Hides the base class_ref with VelritecConfig's JNI class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Directs base-class lookups to this table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// JNI class handle reported to the base type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed peer type reported to the base type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when a Java VelritecConfig object without a managed peer is wrapped, as when
			/// Builder.Build returns.
			/// </summary>
			internal VelritecConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecConfig$Builder']"
			[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig$VelritecConfig$Builder", DoNotGenerateAcw=true)]
			public sealed class Builder : global::Java.Lang.Object, global::Com.Stripe.Android.IObjectBuilder {

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecConfig$Builder']/constructor[@name='PaymentAuthConfig.VelritecConfig.Builder' and count(parameter)=0]"
				[global::Android.Runtime.Register (".ctor", "()V", "")]
				public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// A handle already bound during base construction means the Java object
					// exists, so no second one is created.
					if (Handle != IntPtr.Zero)
						return;

					// StartCreateInstance, SetHandle and FinishCreateInstance must run in this
					// order, because the finish step works on this and needs the bound handle.
					try {
						// Creates the Java object for the no-argument constructor.
						var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
						// Takes over the new local reference as the wrapper's handle.
						SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
						// Completes creation against the bound handle.
						_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecConfig$Builder']/method[@name='build' and count(parameter)=0]"
				[global::Android.Runtime.Register ("build", "()Lcom/stripe/android/PaymentAuthConfig$VelritecConfig;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecConfig Build ()
				{
					// Produces the VelritecConfig that PaymentAuthConfig.Builder.Set3ds2Config
					// takes, so this builder sits between the UI customization step and the outer
					// builder.
					const string __id = "build.()Lcom/stripe/android/PaymentAuthConfig$VelritecConfig;";
					try {
						// Resolved against this nested Builder's own table, which hides
						// VelritecConfig's field of the same name.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
						// The returned reference becomes owned by the new wrapper.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecConfig$Builder']/method[@name='setTimeout' and count(parameter)=1 and parameter[1][@type='int']]"
				[global::Android.Runtime.Register ("setTimeout", "(I)Lcom/stripe/android/PaymentAuthConfig$VelritecConfig$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecConfig.Builder SetTimeout (int timeout)
				{
					// Passes the timeout int unchanged; its unit and accepted range are defined by
					// the Java method, and zero or negative values are not filtered here.
					const string __id = "setTimeout.(I)Lcom/stripe/android/PaymentAuthConfig$VelritecConfig$Builder;";
					try {
						// One stack slot for the int parameter.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Stored directly into the slot; for example 5 reaches Java as 5.
						__args [0] = new JniArgumentValue (timeout);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecConfig$Builder']/method[@name='setUiCustomization' and count(parameter)=1 and parameter[1][@type='com.stripe.android.PaymentAuthConfig.VelritecUiCustomization']]"
				[global::Android.Runtime.Register ("setUiCustomization", "(Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization;)Lcom/stripe/android/PaymentAuthConfig$VelritecConfig$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecConfig.Builder SetUiCustomization (global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization? uiCustomization)
				{
					// Takes a built VelritecUiCustomization, the step that joins the nested
					// builders: button, label, text box and toolbar customizations go into
					// VelritecUiCustomization.Builder, its result comes here, and the resulting
					// VelritecConfig goes to PaymentAuthConfig.Builder.Set3ds2Config.
					const string __id = "setUiCustomization.(Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization;)Lcom/stripe/android/PaymentAuthConfig$VelritecConfig$Builder;";
					try {
						// One stack slot for the single object parameter.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null customization is sent as handle zero; otherwise the wrapper's
						// existing handle is passed without a new reference, so there is nothing
						// to free.
						__args [0] = new JniArgumentValue ((uiCustomization == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uiCustomization).Handle);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				/// <summary>
				/// Table for ...$VelritecConfig$Builder; it hides VelritecConfig's _members inside
				/// this class, so every call above resolves against the builder's JNI class.
				/// </summary>
				static readonly JniPeerMembers _members =  new XAPeerMembers ("com/stripe/android/PaymentAuthConfig$VelritecConfig$Builder", typeof (Builder));

				/// <summary>
				/// Hides the base class_ref with this builder's JNI class handle.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Directs base-class lookups to this builder's table.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// JNI class handle reported to the base type.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Managed peer type reported to the base type.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps existing Java builder objects, including those returned by the setters.
				/// </summary>
				internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Interface form of Build; it returns the same built object typed as
				/// Java.Lang.Object.
				/// </summary>
				global::Java.Lang.Object global::Com.Stripe.Android.IObjectBuilder.Build ()
				{
					// JavaCast retypes the result of the single build call.
					return global::Java.Interop.JavaObjectExtensions.JavaCast<global::Java.Lang.Object> (Build ());
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecLabelCustomization']"
		[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig$VelritecLabelCustomization", DoNotGenerateAcw=true)]
		public sealed partial class VelritecLabelCustomization : global::Java.Lang.Object {

			// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecLabelCustomization$Builder']"
			[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig$VelritecLabelCustomization$Builder", DoNotGenerateAcw=true)]
			public sealed class Builder : global::Java.Lang.Object, global::Com.Stripe.Android.IObjectBuilder {

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecLabelCustomization$Builder']/constructor[@name='PaymentAuthConfig.VelritecLabelCustomization.Builder' and count(parameter)=0]"
				[global::Android.Runtime.Register (".ctor", "()V", "")]
				public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// VelritecLabelCustomization is declared as two partial parts in this file;
					// this first part holds only the Builder, whose constructor skips creation
					// when a handle is already bound during base construction.
					if (Handle != IntPtr.Zero)
						return;

					// Same start, bind, finish order as the other builders; the finish step needs
					// the handle set by SetHandle.
					try {
						// Creates the Java object for the no-argument constructor.
						var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
						// The wrapper takes ownership of the new local reference.
						SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
						// Completes creation against the bound handle.
						_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecLabelCustomization$Builder']/method[@name='build' and count(parameter)=0]"
				[global::Android.Runtime.Register ("build", "()Lcom/stripe/android/PaymentAuthConfig$VelritecLabelCustomization;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecLabelCustomization Build ()
				{
					// Produces the label customization that
					// VelritecUiCustomization.Builder.SetLabelCustomization takes.
					const string __id = "build.()Lcom/stripe/android/PaymentAuthConfig$VelritecLabelCustomization;";
					try {
						// Resolved through the Builder's own table declared further down in this
						// part.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
						// The returned reference becomes owned by the new wrapper.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecLabelCustomization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecLabelCustomization$Builder']/method[@name='setHeadingTextColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setHeadingTextColor", "(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecLabelCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecLabelCustomization.Builder SetHeadingTextColor (string? hexColor)
				{
					// Sets the heading colour. Heading setters and the plain text setters call
					// separate Java methods, so any link between heading and body values is up to
					// Java, not this code.
					const string __id = "setHeadingTextColor.(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecLabelCustomization$Builder;";
					// Java string local reference owned by this method, created before the try so
					// the finally deletes only a reference that exists.
					var native_hexColor = JNIEnv.NewString (hexColor);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The string handle fills the single argument slot.
						__args [0] = new JniArgumentValue (native_hexColor);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecLabelCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Frees the string reference on every exit, including a thrown Java
						// exception.
						JNIEnv.DeleteLocalRef (native_hexColor);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecLabelCustomization$Builder']/method[@name='setHeadingTextFontName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setHeadingTextFontName", "(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecLabelCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecLabelCustomization.Builder SetHeadingTextFontName (string? fontName)
				{
					// Sends the heading font name as given; no check that the font exists is made
					// here.
					const string __id = "setHeadingTextFontName.(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecLabelCustomization$Builder;";
					// Owned local reference, released in the finally below.
					var native_fontName = JNIEnv.NewString (fontName);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The string handle fills the argument slot.
						__args [0] = new JniArgumentValue (native_fontName);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecLabelCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Releases the font-name reference whatever the call's outcome.
						JNIEnv.DeleteLocalRef (native_fontName);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecLabelCustomization$Builder']/method[@name='setHeadingTextFontSize' and count(parameter)=1 and parameter[1][@type='int']]"
				[global::Android.Runtime.Register ("setHeadingTextFontSize", "(I)Lcom/stripe/android/PaymentAuthConfig$VelritecLabelCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecLabelCustomization.Builder SetHeadingTextFontSize (int fontSize)
				{
					// Heading font size passed by value with no range check, so no reference needs
					// cleanup and the finally is empty.
					const string __id = "setHeadingTextFontSize.(I)Lcom/stripe/android/PaymentAuthConfig$VelritecLabelCustomization$Builder;";
					try {
						// One stack slot for the int parameter.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Stored directly with no conversion.
						__args [0] = new JniArgumentValue (fontSize);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecLabelCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecLabelCustomization$Builder']/method[@name='setTextColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setTextColor", "(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecLabelCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecLabelCustomization.Builder SetTextColor (string? hexColor)
				{
					// Body text colour for labels; it shares the Java name setTextColor with the
					// other builders, but the lookup is made against this builder's JNI class, so
					// each class resolves its own method.
					const string __id = "setTextColor.(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecLabelCustomization$Builder;";
					// Owned local reference, released in the finally.
					var native_hexColor = JNIEnv.NewString (hexColor);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The string handle fills the argument slot.
						__args [0] = new JniArgumentValue (native_hexColor);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecLabelCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Deletes the local reference on every exit.
						JNIEnv.DeleteLocalRef (native_hexColor);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecLabelCustomization$Builder']/method[@name='setTextFontName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setTextFontName", "(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecLabelCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecLabelCustomization.Builder SetTextFontName (string? fontName)
				{
					// Body text font name for labels, passed through unchecked.
					const string __id = "setTextFontName.(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecLabelCustomization$Builder;";
					// Owned local reference, released in the finally.
					var native_fontName = JNIEnv.NewString (fontName);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The string handle fills the argument slot.
						__args [0] = new JniArgumentValue (native_fontName);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecLabelCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Deletes the local reference on every exit.
						JNIEnv.DeleteLocalRef (native_fontName);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecLabelCustomization$Builder']/method[@name='setTextFontSize' and count(parameter)=1 and parameter[1][@type='int']]"
				[global::Android.Runtime.Register ("setTextFontSize", "(I)Lcom/stripe/android/PaymentAuthConfig$VelritecLabelCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecLabelCustomization.Builder SetTextFontSize (int fontSize)
				{
					// Body text font size for labels, by value and unchecked; separate from
					// SetHeadingTextFontSize, which calls a different Java method.
					const string __id = "setTextFontSize.(I)Lcom/stripe/android/PaymentAuthConfig$VelritecLabelCustomization$Builder;";
					try {
						// One stack slot for the int parameter.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Stored directly with no conversion.
						__args [0] = new JniArgumentValue (fontSize);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecLabelCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				/// <summary>
				/// The Builder's own table for ...$VelritecLabelCustomization$Builder. The outer
				/// label class's table lives in the second partial part below; inside Builder this
				/// field hides it by name.
				/// </summary>
				static readonly JniPeerMembers _members =  new XAPeerMembers ("com/stripe/android/PaymentAuthConfig$VelritecLabelCustomization$Builder", typeof (Builder));

				/// <summary>
				/// Hides the base class_ref with this builder's JNI class handle.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Directs base-class lookups to this builder's table.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// JNI class handle reported to the base type.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Managed peer type reported to the base type.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps existing Java builder objects, including those returned by the setters.
				/// </summary>
				internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Interface form of Build for IObjectBuilder callers.
				/// </summary>
				global::Java.Lang.Object global::Com.Stripe.Android.IObjectBuilder.Build ()
				{
					// Retypes the built object as Java.Lang.Object; the build happens once.
					return global::Java.Interop.JavaObjectExtensions.JavaCast<global::Java.Lang.Object> (Build ());
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecLabelCustomization']"
		[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig$VelritecLabelCustomization", DoNotGenerateAcw=true)]
		public sealed partial class VelritecLabelCustomization : global::Java.Lang.Object {

			/// <summary>
			/// Second partial part of VelritecLabelCustomization, holding its peer table and handle
			/// members; it declares no Java methods, so a label customization is only passed along,
			/// chiefly to SetLabelCustomization.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/stripe/android/PaymentAuthConfig$VelritecLabelCustomization", typeof (VelritecLabelCustomization));

			/// <summary>
			/// Hides the base class_ref with the label customization's JNI class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Directs base-class lookups to this table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// JNI class handle reported to the base type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed peer type reported to the base type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor; Builder.Build's result is wrapped through it.
			/// </summary>
			internal VelritecLabelCustomization (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecTextBoxCustomization']"
		[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization", DoNotGenerateAcw=true)]
		public sealed partial class VelritecTextBoxCustomization : global::Java.Lang.Object {

			// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecTextBoxCustomization$Builder']"
			[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization$Builder", DoNotGenerateAcw=true)]
			public sealed class Builder : global::Java.Lang.Object, global::Com.Stripe.Android.IObjectBuilder {

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecTextBoxCustomization$Builder']/constructor[@name='PaymentAuthConfig.VelritecTextBoxCustomization.Builder' and count(parameter)=0]"
				[global::Android.Runtime.Register (".ctor", "()V", "")]
				public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// The first partial part of VelritecTextBoxCustomization holds only this
					// Builder; the constructor returns early when a Java object is already bound.
					if (Handle != IntPtr.Zero)
						return;

					// The start, bind, finish order is required because the finish call works on
					// this.
					try {
						// Creates the Java object for the no-argument constructor.
						var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
						// The wrapper takes ownership of the new local reference.
						SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
						// Completes creation against the bound handle.
						_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecTextBoxCustomization$Builder']/method[@name='build' and count(parameter)=0]"
				[global::Android.Runtime.Register ("build", "()Lcom/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecTextBoxCustomization Build ()
				{
					// Produces the text box customization that
					// VelritecUiCustomization.Builder.SetTextBoxCustomization takes.
					const string __id = "build.()Lcom/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization;";
					try {
						// Resolved through this Builder's own table, declared below.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
						// The returned reference becomes owned by the new wrapper.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecTextBoxCustomization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecTextBoxCustomization$Builder']/method[@name='setBorderColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setBorderColor", "(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecTextBoxCustomization.Builder SetBorderColor (string? hexColor)
				{
					// Border colour string sent unparsed; any format check is on the Java side.
					const string __id = "setBorderColor.(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization$Builder;";
					// Owned local reference, made before the try so the finally frees only what
					// exists.
					var native_hexColor = JNIEnv.NewString (hexColor);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The string handle fills the argument slot.
						__args [0] = new JniArgumentValue (native_hexColor);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecTextBoxCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Frees the string reference on every exit path.
						JNIEnv.DeleteLocalRef (native_hexColor);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecTextBoxCustomization$Builder']/method[@name='setBorderWidth' and count(parameter)=1 and parameter[1][@type='int']]"
				[global::Android.Runtime.Register ("setBorderWidth", "(I)Lcom/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecTextBoxCustomization.Builder SetBorderWidth (int borderWidth)
				{
					// Border width int by value; zero or negative widths are passed through
					// without a check.
					const string __id = "setBorderWidth.(I)Lcom/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization$Builder;";
					try {
						// One stack slot for the int parameter.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Stored directly with no conversion.
						__args [0] = new JniArgumentValue (borderWidth);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecTextBoxCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecTextBoxCustomization$Builder']/method[@name='setCornerRadius' and count(parameter)=1 and parameter[1][@type='int']]"
				[global::Android.Runtime.Register ("setCornerRadius", "(I)Lcom/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecTextBoxCustomization.Builder SetCornerRadius (int cornerRadius)
				{
					// Same Java name and signature as the button builder's SetCornerRadius, but
					// looked up in this builder's table, so it calls the text box builder's own
					// method.
					const string __id = "setCornerRadius.(I)Lcom/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization$Builder;";
					try {
						// One stack slot for the int parameter.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Stored directly with no conversion.
						__args [0] = new JniArgumentValue (cornerRadius);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecTextBoxCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecTextBoxCustomization$Builder']/method[@name='setTextColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setTextColor", "(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecTextBoxCustomization.Builder SetTextColor (string? hexColor)
				{
					// Text colour for text boxes, passed as an unparsed Java string.
					const string __id = "setTextColor.(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization$Builder;";
					// Owned local reference, released in the finally.
					var native_hexColor = JNIEnv.NewString (hexColor);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The string handle fills the argument slot.
						__args [0] = new JniArgumentValue (native_hexColor);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecTextBoxCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Deletes the local reference on every exit.
						JNIEnv.DeleteLocalRef (native_hexColor);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecTextBoxCustomization$Builder']/method[@name='setTextFontName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setTextFontName", "(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecTextBoxCustomization.Builder SetTextFontName (string? fontName)
				{
					// Font name for text boxes, passed through unchecked.
					const string __id = "setTextFontName.(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization$Builder;";
					// Owned local reference, released in the finally.
					var native_fontName = JNIEnv.NewString (fontName);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The string handle fills the argument slot.
						__args [0] = new JniArgumentValue (native_fontName);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecTextBoxCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Deletes the local reference on every exit.
						JNIEnv.DeleteLocalRef (native_fontName);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecTextBoxCustomization$Builder']/method[@name='setTextFontSize' and count(parameter)=1 and parameter[1][@type='int']]"
				[global::Android.Runtime.Register ("setTextFontSize", "(I)Lcom/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecTextBoxCustomization.Builder SetTextFontSize (int fontSize)
				{
					// Font size for text boxes, by value and unchecked.
					const string __id = "setTextFontSize.(I)Lcom/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization$Builder;";
					try {
						// One stack slot for the int parameter.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Stored directly with no conversion.
						__args [0] = new JniArgumentValue (fontSize);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecTextBoxCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				/// <summary>
				/// The Builder's own table for ...$VelritecTextBoxCustomization$Builder; it hides
				/// the outer text box table, which sits in the second partial part below.
				/// </summary>
				static readonly JniPeerMembers _members =  new XAPeerMembers ("com/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization$Builder", typeof (Builder));

				/// <summary>
				/// Hides the base class_ref with this builder's JNI class handle.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Directs base-class lookups to this builder's table.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// JNI class handle reported to the base type.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Managed peer type reported to the base type.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps existing Java builder objects, including those returned by the setters.
				/// </summary>
				internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Interface form of Build for IObjectBuilder callers.
				/// </summary>
				global::Java.Lang.Object global::Com.Stripe.Android.IObjectBuilder.Build ()
				{
					// Retypes the single built object as Java.Lang.Object.
					return global::Java.Interop.JavaObjectExtensions.JavaCast<global::Java.Lang.Object> (Build ());
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecTextBoxCustomization']"
		[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization", DoNotGenerateAcw=true)]
		public sealed partial class VelritecTextBoxCustomization : global::Java.Lang.Object {

			/// <summary>
			/// Second partial part of VelritecTextBoxCustomization, with its peer table and handle
			/// members; no Java methods are bound on the class itself.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization", typeof (VelritecTextBoxCustomization));

			/// <summary>
			/// Hides the base class_ref with the text box customization's JNI class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Directs base-class lookups to this table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// JNI class handle reported to the base type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed peer type reported to the base type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor; results of Builder.Build are wrapped through it.
			/// </summary>
			internal VelritecTextBoxCustomization (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecToolbarCustomization']"
		[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization", DoNotGenerateAcw=true)]
		public sealed partial class VelritecToolbarCustomization : global::Java.Lang.Object {

			// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecToolbarCustomization$Builder']"
			[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization$Builder", DoNotGenerateAcw=true)]
			public sealed class Builder : global::Java.Lang.Object, global::Com.Stripe.Android.IObjectBuilder {

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecToolbarCustomization$Builder']/constructor[@name='PaymentAuthConfig.VelritecToolbarCustomization.Builder' and count(parameter)=0]"
				[global::Android.Runtime.Register (".ctor", "()V", "")]
				public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// The toolbar customization is also split into two partial parts, and this
					// Builder is in the first; the constructor returns early when a Java object is
					// already bound.
					if (Handle != IntPtr.Zero)
						return;

					// The start, bind, finish order is required because the finish call works on
					// this.
					try {
						// Creates the Java object for the no-argument constructor.
						var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
						// The wrapper takes ownership of the new local reference.
						SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
						// Completes creation against the bound handle.
						_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecToolbarCustomization$Builder']/method[@name='build' and count(parameter)=0]"
				[global::Android.Runtime.Register ("build", "()Lcom/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecToolbarCustomization Build ()
				{
					// Produces the toolbar customization that
					// VelritecUiCustomization.Builder.SetToolbarCustomization takes.
					const string __id = "build.()Lcom/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization;";
					try {
						// Resolved through this Builder's own table, declared below.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
						// The returned reference becomes owned by the new wrapper.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecToolbarCustomization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecToolbarCustomization$Builder']/method[@name='setBackgroundColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setBackgroundColor", "(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecToolbarCustomization.Builder SetBackgroundColor (string? hexColor)
				{
					// Toolbar background colour, sent as an unparsed Java string.
					const string __id = "setBackgroundColor.(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization$Builder;";
					// Owned local reference, released in the finally.
					var native_hexColor = JNIEnv.NewString (hexColor);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The string handle fills the argument slot.
						__args [0] = new JniArgumentValue (native_hexColor);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecToolbarCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Frees the string reference on every exit path.
						JNIEnv.DeleteLocalRef (native_hexColor);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecToolbarCustomization$Builder']/method[@name='setButtonText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setButtonText", "(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecToolbarCustomization.Builder SetButtonText (string? buttonText)
				{
					// Sends display text rather than a style value; the string is passed exactly
					// as given, so an empty string reaches Java as empty text.
					const string __id = "setButtonText.(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization$Builder;";
					// Owned local reference, released in the finally.
					var native_buttonText = JNIEnv.NewString (buttonText);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The string handle fills the argument slot.
						__args [0] = new JniArgumentValue (native_buttonText);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecToolbarCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Deletes the button-text reference on every exit.
						JNIEnv.DeleteLocalRef (native_buttonText);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecToolbarCustomization$Builder']/method[@name='setHeaderText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setHeaderText", "(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecToolbarCustomization.Builder SetHeaderText (string? headerText)
				{
					// Header text, passed like the button text, as a Java string owned here for
					// the length of the call.
					const string __id = "setHeaderText.(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization$Builder;";
					// Owned local reference, released in the finally.
					var native_headerText = JNIEnv.NewString (headerText);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The string handle fills the argument slot.
						__args [0] = new JniArgumentValue (native_headerText);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecToolbarCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Deletes the header-text reference on every exit.
						JNIEnv.DeleteLocalRef (native_headerText);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecToolbarCustomization$Builder']/method[@name='setTextColor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setTextColor", "(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecToolbarCustomization.Builder SetTextColor (string? hexColor)
				{
					// Toolbar text colour, resolved against this builder's JNI class, separate
					// from the other builders' setTextColor.
					const string __id = "setTextColor.(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization$Builder;";
					// Owned local reference, released in the finally.
					var native_hexColor = JNIEnv.NewString (hexColor);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The string handle fills the argument slot.
						__args [0] = new JniArgumentValue (native_hexColor);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecToolbarCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Deletes the local reference on every exit.
						JNIEnv.DeleteLocalRef (native_hexColor);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecToolbarCustomization$Builder']/method[@name='setTextFontName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("setTextFontName", "(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecToolbarCustomization.Builder SetTextFontName (string? fontName)
				{
					// Toolbar font name, passed through unchecked.
					const string __id = "setTextFontName.(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization$Builder;";
					// Owned local reference, released in the finally.
					var native_fontName = JNIEnv.NewString (fontName);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The string handle fills the argument slot.
						__args [0] = new JniArgumentValue (native_fontName);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecToolbarCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Deletes the local reference on every exit.
						JNIEnv.DeleteLocalRef (native_fontName);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecToolbarCustomization$Builder']/method[@name='setTextFontSize' and count(parameter)=1 and parameter[1][@type='int']]"
				[global::Android.Runtime.Register ("setTextFontSize", "(I)Lcom/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecToolbarCustomization.Builder SetTextFontSize (int fontSize)
				{
					// Toolbar font size by value; no range check is made here.
					const string __id = "setTextFontSize.(I)Lcom/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization$Builder;";
					try {
						// One stack slot for the int parameter.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Stored directly with no conversion.
						__args [0] = new JniArgumentValue (fontSize);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecToolbarCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				/// <summary>
				/// The Builder's own table for ...$VelritecToolbarCustomization$Builder, hiding the
				/// outer toolbar table in the second partial part.
				/// </summary>
				static readonly JniPeerMembers _members =  new XAPeerMembers ("com/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization$Builder", typeof (Builder));

				/// <summary>
				/// Hides the base class_ref with this builder's JNI class handle.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Directs base-class lookups to this builder's table.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// JNI class handle reported to the base type.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Managed peer type reported to the base type.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps existing Java builder objects, including those returned by the setters.
				/// </summary>
				internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Interface form of Build for IObjectBuilder callers.
				/// </summary>
				global::Java.Lang.Object global::Com.Stripe.Android.IObjectBuilder.Build ()
				{
					// Retypes the single built object as Java.Lang.Object.
					return global::Java.Interop.JavaObjectExtensions.JavaCast<global::Java.Lang.Object> (Build ());
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecToolbarCustomization']"
		[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization", DoNotGenerateAcw=true)]
		public sealed partial class VelritecToolbarCustomization : global::Java.Lang.Object {

			/// <summary>
			/// Second partial part of VelritecToolbarCustomization, holding its peer table and
			/// handle members; no Java methods are bound on the class itself.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization", typeof (VelritecToolbarCustomization));

			/// <summary>
			/// Hides the base class_ref with the toolbar customization's JNI class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Directs base-class lookups to this table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// JNI class handle reported to the base type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed peer type reported to the base type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor; results of Builder.Build are wrapped through it.
			/// </summary>
			internal VelritecToolbarCustomization (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization']"
		[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig$VelritecUiCustomization", DoNotGenerateAcw=true)]
		public sealed class VelritecUiCustomization : global::Java.Lang.Object {

			// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization$ButtonType']"
			[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig$VelritecUiCustomization$ButtonType", DoNotGenerateAcw=true)]
			public sealed class ButtonType : global::Java.Lang.Enum {

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization$ButtonType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$ButtonType;", "")]
				public static unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType ValueOf (string? name)
				{
					// Looks up a ButtonType constant by its Java name through the static valueOf.
					// Java's enum valueOf matches names case-sensitively and throws for a name
					// that matches no constant, so "SUBMIT" works where "Submit" does not.
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$ButtonType;";
					// The name becomes a Java string local reference owned here, created before
					// the try so the finally frees only what exists.
					var native_name = JNIEnv.NewString (name);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The string handle fills the single argument slot.
						__args [0] = new JniArgumentValue (native_name);
						// A static call, since valueOf belongs to the enum class, resolved through
						// ButtonType's own table.
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						// Wraps the returned constant through the internal ButtonType constructor
						// when it has no managed peer yet.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						// Deletes the name's local reference on every exit, including when valueOf
						// throws.
						JNIEnv.DeleteLocalRef (native_name);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization$ButtonType']/method[@name='values' and count(parameter)=0]"
				[global::Android.Runtime.Register ("values", "()[Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$ButtonType;", "")]
				public static unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType[] Values ()
				{
					// Returns all constants in the order the Java values method gives them, as a
					// managed array.
					const string __id = "values.()[Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$ButtonType;";
					try {
						// Static call with no arguments; __rm holds a local reference to the Java
						// array.
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
						// JNIEnv.GetArray converts each element into a ButtonType wrapper and,
						// with TransferLocalRef, takes over the array reference, so nothing is
						// left to free here.
						return (global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType));
					} finally {
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization$ButtonType']/field[@name='CANCEL']"
				[Register ("CANCEL")]
				public static global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType Cancel {
					get {
						// Reads the Java static field CANCEL on each access instead of caching it;
						// the part after the dot is the field's JNI type, the enum class itself.
						const string __id = "CANCEL.Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$ButtonType;";
			
						// GetObjectValue returns a local reference to the field's value, and the
						// next line hands it to the wrapper.
						var __v = _members.StaticFields.GetObjectValue (__id);
						// Ownership of the field reference passes to the wrapper, as with the
						// method results elsewhere.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization$ButtonType']/field[@name='CONTINUE']"
				[Register ("CONTINUE")]
				public static global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType Continue {
					get {
						// Same read-on-every-access pattern for the CONTINUE constant.
						const string __id = "CONTINUE.Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$ButtonType;";
			
						// Local reference to the field value, passed on for wrapping.
						var __v = _members.StaticFields.GetObjectValue (__id);
						// The wrapper takes ownership of the reference.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization$ButtonType']/field[@name='NEXT']"
				[Register ("NEXT")]
				public static global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType Next {
					get {
						// Reads the NEXT constant each time the property is accessed.
						const string __id = "NEXT.Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$ButtonType;";
			
						// Local reference to the field value, passed on for wrapping.
						var __v = _members.StaticFields.GetObjectValue (__id);
						// The wrapper takes ownership of the reference.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization$ButtonType']/field[@name='RESEND']"
				[Register ("RESEND")]
				public static global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType Resend {
					get {
						// Reads the RESEND constant each time the property is accessed.
						const string __id = "RESEND.Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$ButtonType;";
			
						// Local reference to the field value, passed on for wrapping.
						var __v = _members.StaticFields.GetObjectValue (__id);
						// The wrapper takes ownership of the reference.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization$ButtonType']/field[@name='SELECT']"
				[Register ("SELECT")]
				public static global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType Select {
					get {
						// Reads the SELECT constant each time the property is accessed.
						const string __id = "SELECT.Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$ButtonType;";
			
						// Local reference to the field value, passed on for wrapping.
						var __v = _members.StaticFields.GetObjectValue (__id);
						// The wrapper takes ownership of the reference.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization$ButtonType']/field[@name='SUBMIT']"
				[Register ("SUBMIT")]
				public static global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType Submit {
					get {
						// Reads the SUBMIT constant each time the property is accessed; these six
						// properties are the values that SetButtonCustomization accepts as its
						// second argument.
						const string __id = "SUBMIT.Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$ButtonType;";
			
						// Local reference to the field value, passed on for wrapping.
						var __v = _members.StaticFields.GetObjectValue (__id);
						// The wrapper takes ownership of the reference.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// ButtonType's own table; its static side serves ValueOf, Values and the six field
				/// getters, and inside ButtonType it hides the enclosing class's field of the same
				/// name.
				/// </summary>
				static readonly JniPeerMembers _members =  new XAPeerMembers ("com/stripe/android/PaymentAuthConfig$VelritecUiCustomization$ButtonType", typeof (ButtonType));

				/// <summary>
				/// Hides the base class_ref with the enum's JNI class handle.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Directs base-class lookups to the enum's table.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// JNI class handle reported to the base type.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Managed peer type reported to the base type.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Enum constants returned by the getters, by ValueOf and by Values are wrapped
				/// through this constructor; the base is Java.Lang.Enum rather than
				/// Java.Lang.Object.
				/// </summary>
				internal ButtonType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			}

			/// <summary>
			/// Table for VelritecUiCustomization itself, used by the UiCustomization getter below;
			/// the nested ButtonType and Builder each declare their own, which hide this one inside
			/// them.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/stripe/android/PaymentAuthConfig$VelritecUiCustomization", typeof (VelritecUiCustomization));

			// Metadata.xml XPath class reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization$Builder']"
			[global::Android.Runtime.Register ("com/stripe/android/PaymentAuthConfig$VelritecUiCustomization$Builder", DoNotGenerateAcw=true)]
			public sealed class Builder : global::Java.Lang.Object, global::Com.Stripe.Android.IObjectBuilder {

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization$Builder']/constructor[@name='PaymentAuthConfig.VelritecUiCustomization.Builder' and count(parameter)=0]"
				[global::Android.Runtime.Register (".ctor", "()V", "")]
				public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// A handle already bound means the Java object exists, so no second one is
					// created.
					if (Handle != IntPtr.Zero)
						return;

					// The start, bind, finish order is required because the finish call works on
					// this; CreateWithAppTheme below is a second way to obtain a builder.
					try {
						// Creates the Java object for the no-argument constructor.
						var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
						// The wrapper takes ownership of the new local reference.
						SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
						// Completes creation against the bound handle.
						_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization$Builder']/method[@name='build' and count(parameter)=0]"
				[global::Android.Runtime.Register ("build", "()Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization Build ()
				{
					// Produces the VelritecUiCustomization that
					// VelritecConfig.Builder.SetUiCustomization takes.
					const string __id = "build.()Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization;";
					try {
						// Resolved through this Builder's own table, not the enclosing class's.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
						// The returned reference becomes owned by the new wrapper.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization$Builder']/method[@name='createWithAppTheme' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
				[global::Android.Runtime.Register ("createWithAppTheme", "(Landroid/app/Activity;)Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$Builder;", "")]
				public static unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.Builder CreateWithAppTheme (global::Android.App.Activity? activity)
				{
					// Static factory that returns a Builder made from an Activity instead of
					// through the public constructor; it goes through the static side of this
					// Builder's table.
					const string __id = "createWithAppTheme.(Landroid/app/Activity;)Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$Builder;";
					try {
						// One stack slot for the activity argument.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null activity is sent as handle zero; how Java treats it is decided on
						// the Java side, since nothing here checks it.
						__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
						// A static call, since no builder instance exists yet.
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						// Wraps the builder Java created, which then takes the same setters as one
						// made with the constructor.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization$Builder']/method[@name='setButtonCustomization' and count(parameter)=2 and parameter[1][@type='com.stripe.android.PaymentAuthConfig.VelritecButtonCustomization'] and parameter[2][@type='com.stripe.android.PaymentAuthConfig.VelritecUiCustomization.ButtonType']]"
				[global::Android.Runtime.Register ("setButtonCustomization", "(Lcom/stripe/android/PaymentAuthConfig$VelritecButtonCustomization;Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$ButtonType;)Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.Builder SetButtonCustomization (global::Com.Stripe.Android.PaymentAuthConfig.VelritecButtonCustomization? buttonCustomization, global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.ButtonType? buttonType)
				{
					// Takes a button customization together with the ButtonType it applies to, so
					// styling several buttons means one call per type, for example once with
					// ButtonType.Submit and once with ButtonType.Cancel.
					const string __id = "setButtonCustomization.(Lcom/stripe/android/PaymentAuthConfig$VelritecButtonCustomization;Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$ButtonType;)Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$Builder;";
					try {
						// Two slots, filled in the order of the Java signature, customization
						// first and type second; swapping them would hand Java objects of the
						// wrong classes.
						JniArgumentValue* __args = stackalloc JniArgumentValue [2];
						// A null customization is sent as handle zero; otherwise the existing
						// handle is passed without a new reference.
						__args [0] = new JniArgumentValue ((buttonCustomization == null) ? IntPtr.Zero : ((global::Java.Lang.Object) buttonCustomization).Handle);
						// The enum constant's handle, or zero for null, goes in the second slot.
						__args [1] = new JniArgumentValue ((buttonType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) buttonType).Handle);
						// Instance call on this builder's handle with both arguments.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization$Builder']/method[@name='setLabelCustomization' and count(parameter)=1 and parameter[1][@type='com.stripe.android.PaymentAuthConfig.VelritecLabelCustomization']]"
				[global::Android.Runtime.Register ("setLabelCustomization", "(Lcom/stripe/android/PaymentAuthConfig$VelritecLabelCustomization;)Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.Builder SetLabelCustomization (global::Com.Stripe.Android.PaymentAuthConfig.VelritecLabelCustomization? labelCustomization)
				{
					// Takes the result of VelritecLabelCustomization.Builder.Build; unlike
					// buttons, one label customization is set with no type selector.
					const string __id = "setLabelCustomization.(Lcom/stripe/android/PaymentAuthConfig$VelritecLabelCustomization;)Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$Builder;";
					try {
						// One stack slot for the object parameter.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Null becomes handle zero; otherwise the existing handle is passed with
						// no new reference.
						__args [0] = new JniArgumentValue ((labelCustomization == null) ? IntPtr.Zero : ((global::Java.Lang.Object) labelCustomization).Handle);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization$Builder']/method[@name='setTextBoxCustomization' and count(parameter)=1 and parameter[1][@type='com.stripe.android.PaymentAuthConfig.VelritecTextBoxCustomization']]"
				[global::Android.Runtime.Register ("setTextBoxCustomization", "(Lcom/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization;)Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.Builder SetTextBoxCustomization (global::Com.Stripe.Android.PaymentAuthConfig.VelritecTextBoxCustomization? textBoxCustomization)
				{
					// Takes the result of VelritecTextBoxCustomization.Builder.Build.
					const string __id = "setTextBoxCustomization.(Lcom/stripe/android/PaymentAuthConfig$VelritecTextBoxCustomization;)Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$Builder;";
					try {
						// One stack slot for the object parameter.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Null becomes handle zero; otherwise the existing handle is passed with
						// no new reference.
						__args [0] = new JniArgumentValue ((textBoxCustomization == null) ? IntPtr.Zero : ((global::Java.Lang.Object) textBoxCustomization).Handle);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization$Builder']/method[@name='setToolbarCustomization' and count(parameter)=1 and parameter[1][@type='com.stripe.android.PaymentAuthConfig.VelritecToolbarCustomization']]"
				[global::Android.Runtime.Register ("setToolbarCustomization", "(Lcom/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization;)Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$Builder;", "")]
				public unsafe global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.Builder SetToolbarCustomization (global::Com.Stripe.Android.PaymentAuthConfig.VelritecToolbarCustomization? toolbarCustomization)
				{
					// Takes the result of VelritecToolbarCustomization.Builder.Build.
					const string __id = "setToolbarCustomization.(Lcom/stripe/android/PaymentAuthConfig$VelritecToolbarCustomization;)Lcom/stripe/android/PaymentAuthConfig$VelritecUiCustomization$Builder;";
					try {
						// One stack slot for the object parameter.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Null becomes handle zero; otherwise the existing handle is passed with
						// no new reference.
						__args [0] = new JniArgumentValue ((toolbarCustomization == null) ? IntPtr.Zero : ((global::Java.Lang.Object) toolbarCustomization).Handle);
						// Instance call on this builder's handle.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// Wraps the returned builder for chaining.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.PaymentAuthConfig.VelritecUiCustomization.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}

				/// <summary>
				/// Table for ...$VelritecUiCustomization$Builder; it serves both the instance
				/// setters and the static CreateWithAppTheme.
				/// </summary>
				static readonly JniPeerMembers _members =  new XAPeerMembers ("com/stripe/android/PaymentAuthConfig$VelritecUiCustomization$Builder", typeof (Builder));

				/// <summary>
				/// Hides the base class_ref with this builder's JNI class handle.
				/// </summary>
				internal static new IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Directs base-class lookups to this builder's table.
				/// </summary>
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// JNI class handle reported to the base type.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Managed peer type reported to the base type.
				/// </summary>
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps existing Java builder objects, including those from CreateWithAppTheme and
				/// the setters.
				/// </summary>
				internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Interface form of Build for IObjectBuilder callers.
				/// </summary>
				global::Java.Lang.Object global::Com.Stripe.Android.IObjectBuilder.Build ()
				{
					// Retypes the single built object as Java.Lang.Object.
					return global::Java.Interop.JavaObjectExtensions.JavaCast<global::Java.Lang.Object> (Build ());
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.stripe.android']/class[@name='PaymentAuthConfig$VelritecUiCustomization']/method[@name='getUiCustomization' and count(parameter)=0]"
			public unsafe global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization UiCustomization {
				// The Register attribute sits on the get accessor because the Java getter
				// getUiCustomization is exposed as a read-only property, with no setter bound.
				[global::Android.Runtime.Register ("getUiCustomization", "()Lcom/stripe/android/velritec/init/ui/UiCustomization;", "")]
				get {
					// The signature returns a type from the velritec/init/ui package, not a class
					// nested in PaymentAuthConfig.
					const string __id = "getUiCustomization.()Lcom/stripe/android/velritec/init/ui/UiCustomization;";
					try {
						// Called on this object's handle through the table declared near the top
						// of this class.
						var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
						// Wrapped as the IUiCustomization interface, so callers get an
						// interface-typed value rather than a concrete class.
						return global::Java.Lang.Object.GetObject<global::Com.Stripe.Android.Velritec.Init.UI.IUiCustomization> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Written as new static rather than static new; the modifier order does not change the
			/// meaning, and it hides the base class_ref like the other classes.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Directs base-class lookups to this class's table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// JNI class handle reported to the base type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed peer type reported to the base type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor; results of Builder.Build are wrapped through it.
			/// </summary>
			internal VelritecUiCustomization (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
