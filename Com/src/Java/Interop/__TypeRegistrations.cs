/*
 * Registers two Java package names with the Android type manager, each paired with a converter
 * that maps a Java class name to a managed Type. Each converter fills its static mapping table on
 * first use and hands it to Lookup.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {
		static string [] package_com_stripe_android_velritec_init_ui_mappings;

		static string [] package_com_stripe_android_velritec_init_mappings;
		public static void RegisterPackages ()
		{
			// Package names and converters are matched by position, so both arrays must keep the
			// same order.
			TypeManager.RegisterPackages (
					new string[]{"com/stripe/android/velritec/init/ui", "com/stripe/android/velritec/init"},
					new Converter<string, Type>[]{lookup_com_stripe_android_velritec_init_ui_package, lookup_com_stripe_android_velritec_init_package}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			// A class missing from the table returns null before Type.GetType is tried.
			if (t == null)
				return null;
			return Type.GetType (t);
		}

		static Type lookup_com_stripe_android_velritec_init_ui_package (string klass)
		{
			if (package_com_stripe_android_velritec_init_ui_mappings == null) {
				// Each entry pairs a Java name and a managed type name around a colon.
				package_com_stripe_android_velritec_init_ui_mappings = new string [] {
					"com/stripe/android/velritec/init/ui/UiCustomization$ButtonType:Com.Stripe.Android.Velritec.Init.UI.UiCustomizationButtonType",
				};
			}
			return Lookup (package_com_stripe_android_velritec_init_ui_mappings, klass);
		}

		static Type lookup_com_stripe_android_velritec_init_package (string klass)
		{
			if (package_com_stripe_android_velritec_init_mappings == null) {
				package_com_stripe_android_velritec_init_mappings = new string [] {
					"com/stripe/android/velritec/init/Warning$Severity:Com.Stripe.Android.Velritec.Init.WarningSeverity",
				};
			}
			return Lookup (package_com_stripe_android_velritec_init_mappings, klass);
		}
	}
}
