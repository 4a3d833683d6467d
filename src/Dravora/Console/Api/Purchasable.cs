/*
 * Typed managed handle for a Java tv.dravora.console.api.Purchasable; the class reference is found
 * on first use and cached in java_class_handle.
 */
using System;
using Android.Runtime;

namespace Dravora.Console.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='tv.dravora.console.api']/class[@name='Purchasable']"
	[global::Android.Runtime.Register ("tv/dravora/console/api/Purchasable", DoNotGenerateAcw=true)]
	public class Purchasable : global::Java.Lang.Object {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("tv/dravora/console/api/Purchasable", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Purchasable); }
		}

		/// <summary>
		/// Java.Lang.Object.GetObject reaches this protected constructor by reflection when it
		/// wraps a returned Java object.
		/// </summary>
		protected Purchasable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
