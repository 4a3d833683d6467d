// Stand-in for Xamarin.Android's org.json bindings (Mono.Android.dll); the Java side is Android's real org.json.
using System;
using Android.Runtime;

namespace Org.Json {

	[Register ("org/json/JSONObject", DoNotGenerateAcw=true)]
	public class JSONObject : Java.Lang.Object {
		protected JSONObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("org/json/JSONArray", DoNotGenerateAcw=true)]
	public class JSONArray : Java.Lang.Object {
		protected JSONArray (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
