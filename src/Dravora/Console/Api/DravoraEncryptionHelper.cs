/*
 * Wraps a Java helper class so C# code can call its product, purchase and receipt methods through
 * JNI, and lets C# subclasses override the instance methods. Each call first finds the Java class
 * and method ID, caches them in static fields, turns arguments into JNI references, and wraps the
 * Java result as a managed object, string or list. Instance methods choose virtual or nonvirtual
 * dispatch by comparing the runtime type with ThresholdType. Each instance method also has a
 * handler delegate and a static n_ callback that Java uses to reach a C# override.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Dravora.Console.Api
{
	[global::Android.Runtime.Register ("tv/dravora/console/api/DravoraEncryptionHelper", DoNotGenerateAcw=true)]
	public class DravoraEncryptionHelper : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI class reference, zero until class_ref first resolves it; every constructor
		/// and method in this class uses it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass writes the handle into java_class_handle through the ref argument on
				// the first lookup and returns the cached handle after that, so the class is found
				// only once.
				return JNIEnv.FindClass ("tv/dravora/console/api/DravoraEncryptionHelper", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type that mark the
		/// boundary between this wrapper and any subclass; the instance methods below compare
		/// against ThresholdType to choose how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DravoraEncryptionHelper); }
		}

		/// <summary>
		/// Protected, so only the runtime and subclasses can wrap an existing Java object this way;
		/// transfer says whether the wrapper takes ownership of the passed reference.
		/// </summary>
		protected DravoraEncryptionHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public DravoraEncryptionHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is bound, so no second Java object
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the subclass's own Java
			// type, found through GetType(), so Java-side overrides can route back to it; the
			// cached id_ctor belongs to this exact type only and is not used here.
			if (GetType () != typeof (DravoraEncryptionHelper)) {
				// Allocation and the constructor call are separate steps so SetHandle can bind the
				// new Java object to this managed instance before its Java constructor runs;
				// TransferLocalRef hands the local reference to the wrapper.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Only the exact base type gets here, so the no-argument <init> ID is looked up once
			// and cached.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached static method ID; zero means it has not been looked up yet.
		/// </summary>
		static IntPtr id_decryptProductResponse_Ljava_lang_String_arrayB;
		[Register ("decryptProductResponse", "(Ljava/lang/String;[B)Ltv/dravora/console/api/Product;", "")]
		public static unsafe global::Dravora.Console.Api.Product DecryptProductResponse (string productResponse, byte[] appKey)
		{
			// Static call: productResponse becomes a Java string and appKey a Java byte array, the
			// Java method runs, and its result is wrapped as a Product that takes ownership of the
			// returned local reference.
			if (id_decryptProductResponse_Ljava_lang_String_arrayB == IntPtr.Zero)
				id_decryptProductResponse_Ljava_lang_String_arrayB = JNIEnv.GetStaticMethodID (class_ref, "decryptProductResponse", "(Ljava/lang/String;[B)Ltv/dravora/console/api/Product;");
			// The string reference is deleted right after the call; the array reference is deleted
			// further down, but only for a non-null appKey.
			IntPtr native_productResponse = JNIEnv.NewString (productResponse);
			IntPtr native_appKey = JNIEnv.NewArray (appKey);
			global::Dravora.Console.Api.Product __ret = global::Java.Lang.Object.GetObject<global::Dravora.Console.Api.Product> (JNIEnv.CallStaticObjectMethod  (class_ref, id_decryptProductResponse_Ljava_lang_String_arrayB, new JValue (native_productResponse), new JValue (native_appKey)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_productResponse);
			// The Java method may have written into the array, so its contents are copied back
			// into the caller's appKey before the reference is freed; with a null appKey neither
			// step runs.
			if (appKey != null) {
				JNIEnv.CopyArray (native_appKey, appKey);
				JNIEnv.DeleteLocalRef (native_appKey);
			}
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the Java-to-C# callback, built on first request; the Register attribute on
		/// DecryptPurchaseResponse names the handler method that returns it.
		/// </summary>
		static Delegate cb_decryptPurchaseResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_;
#pragma warning restore 0169
		static IntPtr id_decryptPurchaseResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_;

		/// <summary>
		/// Returns one shared delegate wrapping n_DecryptPurchaseResponse, created on the first
		/// call and reused afterwards.
		/// </summary>
		static Delegate GetDecryptPurchaseResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_Handler ()
		{
			if (cb_decryptPurchaseResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_ == null)
				cb_decryptPurchaseResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DecryptPurchaseResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_);
			return cb_decryptPurchaseResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_;
		}

		/// <summary>
		/// Runs when Java calls decryptPurchaseResponse on an object whose managed type overrides
		/// it. It wraps the peer and arguments without taking ownership of Java's references, calls
		/// the virtual method so the override runs, and returns the result as a new Java string
		/// reference.
		/// </summary>
		static IntPtr n_DecryptPurchaseResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encryptedResponse, IntPtr native_appKey)
		{
			global::Dravora.Console.Api.DravoraEncryptionHelper __this = global::Java.Lang.Object.GetObject<global::Dravora.Console.Api.DravoraEncryptionHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject encryptedResponse = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_encryptedResponse, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.IPublicKey appKey = global::Java.Lang.Object.GetObject<global::Java.Security.IPublicKey> (native_appKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DecryptPurchaseResponse (encryptedResponse, appKey));
		}

		/// <summary>
		/// Calls the Java implementation and converts the returned Java string into a C# string,
		/// releasing the returned local reference.
		/// </summary>
		[Register ("decryptPurchaseResponse", "(Lorg/json/JSONObject;Ljava/security/PublicKey;)Ljava/lang/String;", "GetDecryptPurchaseResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_Handler")]
		public virtual unsafe string DecryptPurchaseResponse (global::Org.Json.JSONObject encryptedResponse, global::Java.Security.IPublicKey appKey)
		{
			if (id_decryptPurchaseResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_ == IntPtr.Zero)
				id_decryptPurchaseResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_ = JNIEnv.GetMethodID (class_ref, "decryptPurchaseResponse", "(Lorg/json/JSONObject;Ljava/security/PublicKey;)Ljava/lang/String;");
			string __ret;
			// For exactly this type a normal virtual call is made. For a managed subclass, a
			// nonvirtual call targets this class's Java method directly, so an override that calls
			// base reaches Java and is not dispatched back into itself in a loop. That branch
			// looks up the method ID on every call.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_decryptPurchaseResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_, new JValue (encryptedResponse), new JValue (appKey)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "decryptPurchaseResponse", "(Lorg/json/JSONObject;Ljava/security/PublicKey;)Ljava/lang/String;"), new JValue (encryptedResponse), new JValue (appKey)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate cb_decryptReceiptResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_;
#pragma warning restore 0169
		static IntPtr id_decryptReceiptResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_;

		/// <summary>
		/// Same pattern as the purchase handler: one delegate, built on first request, for the
		/// List-returning decryptReceiptResponse.
		/// </summary>
		static Delegate GetDecryptReceiptResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_Handler ()
		{
			if (cb_decryptReceiptResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_ == null)
				cb_decryptReceiptResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DecryptReceiptResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_);
			return cb_decryptReceiptResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_;
		}

		/// <summary>
		/// Like the purchase callback, except the override's IList&lt;Receipt&gt; result is turned
		/// into a new Java list local reference by ToLocalJniHandle.
		/// </summary>
		static IntPtr n_DecryptReceiptResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encryptedResponse, IntPtr native_appKey)
		{
			global::Dravora.Console.Api.DravoraEncryptionHelper __this = global::Java.Lang.Object.GetObject<global::Dravora.Console.Api.DravoraEncryptionHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject encryptedResponse = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_encryptedResponse, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.IPublicKey appKey = global::Java.Lang.Object.GetObject<global::Java.Security.IPublicKey> (native_appKey, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Dravora.Console.Api.Receipt>.ToLocalJniHandle (__this.DecryptReceiptResponse (encryptedResponse, appKey));
		}

		/// <summary>
		/// The Java List comes back as an IList&lt;Receipt&gt; wrapper that takes ownership of the
		/// returned reference; dispatch follows the same threshold rule as DecryptPurchaseResponse.
		/// </summary>
		[Register ("decryptReceiptResponse", "(Lorg/json/JSONObject;Ljava/security/PublicKey;)Ljava/util/List;", "GetDecryptReceiptResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Dravora.Console.Api.Receipt> DecryptReceiptResponse (global::Org.Json.JSONObject encryptedResponse, global::Java.Security.IPublicKey appKey)
		{
			if (id_decryptReceiptResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_ == IntPtr.Zero)
				id_decryptReceiptResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_ = JNIEnv.GetMethodID (class_ref, "decryptReceiptResponse", "(Lorg/json/JSONObject;Ljava/security/PublicKey;)Ljava/util/List;");
			global::System.Collections.Generic.IList<global::Dravora.Console.Api.Receipt> __ret;
			if (GetType () == ThresholdType)
				__ret = JavaList<global::Dravora.Console.Api.Receipt>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_decryptReceiptResponse_Lorg_json_JSONObject_Ljava_security_PublicKey_, new JValue (encryptedResponse), new JValue (appKey)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaList<global::Dravora.Console.Api.Receipt>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "decryptReceiptResponse", "(Lorg/json/JSONObject;Ljava/security/PublicKey;)Ljava/util/List;"), new JValue (encryptedResponse), new JValue (appKey)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Both parseJSONReceiptResponse overloads share one Java name, so each keeps its own
		/// delegate and method ID, told apart by JNI signature.
		/// </summary>
		static Delegate cb_parseJSONReceiptResponse_Ljava_lang_String_;
#pragma warning restore 0169
		static IntPtr id_parseJSONReceiptResponse_Ljava_lang_String_;

		static Delegate GetParseJSONReceiptResponse_Ljava_lang_String_Handler ()
		{
			if (cb_parseJSONReceiptResponse_Ljava_lang_String_ == null)
				cb_parseJSONReceiptResponse_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseJSONReceiptResponse_Ljava_lang_String_);
			return cb_parseJSONReceiptResponse_Ljava_lang_String_;
		}

		static IntPtr n_ParseJSONReceiptResponse_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_receiptResponse)
		{
			global::Dravora.Console.Api.DravoraEncryptionHelper __this = global::Java.Lang.Object.GetObject<global::Dravora.Console.Api.DravoraEncryptionHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a C# string without releasing Java's reference, which
			// the caller still owns.
			string receiptResponse = JNIEnv.GetString (native_receiptResponse, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Dravora.Console.Api.Receipt>.ToLocalJniHandle (__this.ParseJSONReceiptResponse (receiptResponse));
		}

		[Register ("parseJSONReceiptResponse", "(Ljava/lang/String;)Ljava/util/List;", "GetParseJSONReceiptResponse_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Dravora.Console.Api.Receipt> ParseJSONReceiptResponse (string receiptResponse)
		{
			if (id_parseJSONReceiptResponse_Ljava_lang_String_ == IntPtr.Zero)
				id_parseJSONReceiptResponse_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "parseJSONReceiptResponse", "(Ljava/lang/String;)Ljava/util/List;");
			// The JSONObject and JSONArray arguments elsewhere are already Java objects, but a C#
			// string needs a temporary Java string; it is deleted after the call, whichever branch
			// ran.
			IntPtr native_receiptResponse = JNIEnv.NewString (receiptResponse);
			global::System.Collections.Generic.IList<global::Dravora.Console.Api.Receipt> __ret;
			if (GetType () == ThresholdType)
				__ret = JavaList<global::Dravora.Console.Api.Receipt>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_parseJSONReceiptResponse_Ljava_lang_String_, new JValue (native_receiptResponse)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaList<global::Dravora.Console.Api.Receipt>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseJSONReceiptResponse", "(Ljava/lang/String;)Ljava/util/List;"), new JValue (native_receiptResponse)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_receiptResponse);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate cb_parseJSONReceiptResponse_Lorg_json_JSONArray_;
#pragma warning restore 0169
		static IntPtr id_parseJSONReceiptResponse_Lorg_json_JSONArray_;

		static Delegate GetParseJSONReceiptResponse_Lorg_json_JSONArray_Handler ()
		{
			if (cb_parseJSONReceiptResponse_Lorg_json_JSONArray_ == null)
				cb_parseJSONReceiptResponse_Lorg_json_JSONArray_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseJSONReceiptResponse_Lorg_json_JSONArray_);
			return cb_parseJSONReceiptResponse_Lorg_json_JSONArray_;
		}

		/// <summary>
		/// JSONArray overload of the callback; the array is wrapped without taking ownership before
		/// the managed method is called.
		/// </summary>
		static IntPtr n_ParseJSONReceiptResponse_Lorg_json_JSONArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_receiptArray)
		{
			global::Dravora.Console.Api.DravoraEncryptionHelper __this = global::Java.Lang.Object.GetObject<global::Dravora.Console.Api.DravoraEncryptionHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONArray receiptArray = global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (native_receiptArray, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Dravora.Console.Api.Receipt>.ToLocalJniHandle (__this.ParseJSONReceiptResponse (receiptArray));
		}

		/// <summary>
		/// The JSONArray is passed as its existing Java object, so, unlike the string overload,
		/// nothing needs deleting after the call.
		/// </summary>
		[Register ("parseJSONReceiptResponse", "(Lorg/json/JSONArray;)Ljava/util/List;", "GetParseJSONReceiptResponse_Lorg_json_JSONArray_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Dravora.Console.Api.Receipt> ParseJSONReceiptResponse (global::Org.Json.JSONArray receiptArray)
		{
			if (id_parseJSONReceiptResponse_Lorg_json_JSONArray_ == IntPtr.Zero)
				id_parseJSONReceiptResponse_Lorg_json_JSONArray_ = JNIEnv.GetMethodID (class_ref, "parseJSONReceiptResponse", "(Lorg/json/JSONArray;)Ljava/util/List;");
			global::System.Collections.Generic.IList<global::Dravora.Console.Api.Receipt> __ret;
			if (GetType () == ThresholdType)
				__ret = JavaList<global::Dravora.Console.Api.Receipt>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_parseJSONReceiptResponse_Lorg_json_JSONArray_, new JValue (receiptArray)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaList<global::Dravora.Console.Api.Receipt>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseJSONReceiptResponse", "(Lorg/json/JSONArray;)Ljava/util/List;"), new JValue (receiptArray)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
