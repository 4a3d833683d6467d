/*
 * Wraps the Java class tv.dravora.console.api.Product and adds no members beyond the JNI plumbing.
 * An instance is made around an existing Java reference through the protected constructor, and the
 * class reference is found once and cached.
 */
using System;
using Android.Runtime;

namespace Dravora.Console.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='tv.dravora.console.api']/class[@name='Product']"
	[global::Android.Runtime.Register ("tv/dravora/console/api/Product", DoNotGenerateAcw=true)]
	public class Product : global::Java.Lang.Object {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("tv/dravora/console/api/Product", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Product); }
		}

		protected Product (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
