// Stand-in for Xamarin.Android's org.json bindings (Mono.Android.dll); the Java side is Android's real org.json.
using System;
using Android.Runtime;

namespace Org.Json {

	/// <summary>
	/// Only the string constructor here; Xamarin.Android's JSONObject and JSONArray also bind the
	/// other constructors and the getters.
	/// </summary>
	[Register ("org/json/JSONObject", DoNotGenerateAcw=true)]
	public class JSONObject : Java.Lang.Object {
		protected JSONObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public JSONObject (string json) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			IntPtr native_json = JNIEnv.NewString (json);
			SetHandle (JNIEnv.CreateInstance (GetType (), "(Ljava/lang/String;)V", new JValue (native_json)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_json);
		}
	}

	[Register ("org/json/JSONArray", DoNotGenerateAcw=true)]
	public class JSONArray : Java.Lang.Object {
		protected JSONArray (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public JSONArray (string json) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			IntPtr native_json = JNIEnv.NewString (json);
			SetHandle (JNIEnv.CreateInstance (GetType (), "(Ljava/lang/String;)V", new JValue (native_json)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_json);
		}
	}
}
