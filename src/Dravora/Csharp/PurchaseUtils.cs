/*
 * Wraps a Java class so managed code can build a Purchasable from a product and id, turn a
 * response string into a list of receipts, and check whether a response matches a product and id,
 * with every call crossing JNI. The constructor creates or attaches the Java peer that each later
 * call reaches through Handle. Each method looks up its JNI method ID once and caches it in a
 * static field, turns string arguments into local Java strings, calls Java, then frees those
 * strings. The n_ methods run the other way: Java calls them through cached delegates, and they
 * forward to the virtual managed methods, which lets a managed subclass override them.
 */
using System;
using Android.Runtime;
using Java.Lang;
using System.Collections.Generic;

namespace Dravora.Csharp {
	// Metadata.xml XPath class reference: path="/api/package[@name='dravora.csharp']/class[@name='PurchaseUtils']"
	[global::Android.Runtime.Register ("dravora/csharp/PurchaseUtils", DoNotGenerateAcw=true)]
	public class PurchaseUtils : global::Java.Lang.Object {
		/// <summary>
		/// Passed by ref so FindClass can store the class reference here on first lookup, and later
		/// class_ref reads use the stored value.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("dravora/csharp/PurchaseUtils", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType are compared with GetType in each method to choose
		/// between a virtual and a non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PurchaseUtils); }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer tells the base class whether this wrapper takes
		/// over javaReference or leaves it with the caller.
		/// </summary>
		protected PurchaseUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='dravora.csharp']/class[@name='PurchaseUtils']/constructor[@name='PurchaseUtils' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe PurchaseUtils (byte[] appKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;
			// The Java constructor receives this new Java byte array, which holds a copy of
			// appKey, and not the managed array.
			IntPtr native_appKey = JNIEnv.NewArray (appKey);
			// For a managed subclass, CreateInstance builds the Java peer of the subclass's own
			// registered type, so Java can reach its overrides. Only the exact PurchaseUtils type
			// takes the NewObject path below.
			if (GetType () != typeof (PurchaseUtils)) {
				// TransferLocalRef hands the new local reference to this object, which then owns
				// the Java peer.
				SetHandle (JNIEnv.CreateInstance (GetType (), "([B)V", new JValue (native_appKey)), JniHandleOwnership.TransferLocalRef);
				if (appKey != null) {
					JNIEnv.CopyArray (native_appKey, appKey);
					JNIEnv.DeleteLocalRef (native_appKey);
				}
				return;
			}
			// The constructor method ID is looked up on first construction and reused by every
			// later instance.
			if (id_ctor_arrayB == IntPtr.Zero)
				id_ctor_arrayB = JNIEnv.GetMethodID (class_ref, "<init>", "([B)V");
			SetHandle (JNIEnv.NewObject (class_ref, id_ctor_arrayB, new JValue (native_appKey)), JniHandleOwnership.TransferLocalRef);
			// The Java constructor may write into the array. The contents are copied back so the
			// caller's appKey sees those changes, and then the local reference is freed.
			if (appKey != null) {
				JNIEnv.CopyArray (native_appKey, appKey);
				JNIEnv.DeleteLocalRef (native_appKey);
			}
		}

		/// <summary>
		/// Zero means the constructor has not been looked up yet. Like the other static id_ fields,
		/// it is shared by all instances.
		/// </summary>
		static IntPtr id_ctor_arrayB;
#pragma warning disable 0169
		static Delegate cb_CreatePurchasable_Ltv_dravora_console_api_Product_Ljava_lang_String_;
#pragma warning restore 0169
		static IntPtr id_CreatePurchasable_Ltv_dravora_console_api_Product_Ljava_lang_String_;

		/// <summary>
		/// Named in the Register attribute on CreatePurchasable. It builds the JNINativeWrapper
		/// delegate on first request and returns that same cached delegate afterward.
		/// </summary>
		static Delegate GetCreatePurchasable_Ltv_dravora_console_api_Product_Ljava_lang_String_Handler ()
		{
			if (cb_CreatePurchasable_Ltv_dravora_console_api_Product_Ljava_lang_String_ == null)
				cb_CreatePurchasable_Ltv_dravora_console_api_Product_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreatePurchasable_Ltv_dravora_console_api_Product_Ljava_lang_String_);
			return cb_CreatePurchasable_Ltv_dravora_console_api_Product_Ljava_lang_String_;
		}

		/// <summary>
		/// Java still owns the incoming references, so each is read with DoNotTransfer. The managed
		/// result goes back as a new local handle for Java to receive.
		/// </summary>
		static IntPtr n_CreatePurchasable_Ltv_dravora_console_api_Product_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_product, IntPtr native_uniqueId)
		{
			PurchaseUtils __this = global::Java.Lang.Object.GetObject<PurchaseUtils> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Dravora.Console.Api.Product product = global::Java.Lang.Object.GetObject<global::Dravora.Console.Api.Product> (native_product, JniHandleOwnership.DoNotTransfer);
			string uniqueId = JNIEnv.GetString (native_uniqueId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreatePurchasable (product, uniqueId));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='dravora.csharp']/class[@name='PurchaseUtils']/method[@name='CreatePurchasable' and count(parameter)=2 and parameter[1][@type='tv.dravora.console.api.Product'] and parameter[2][@type='java.lang.String']]"
		[Register ("CreatePurchasable", "(Ltv/dravora/console/api/Product;Ljava/lang/String;)Ltv/dravora/console/api/Purchasable;", "GetCreatePurchasable_Ltv_dravora_console_api_Product_Ljava_lang_String_Handler")]
		public virtual unsafe global::Dravora.Console.Api.Purchasable CreatePurchasable (global::Dravora.Console.Api.Product product, string uniqueId)
		{
			// The method ID is resolved on the first call and reused afterward.
			if (id_CreatePurchasable_Ltv_dravora_console_api_Product_Ljava_lang_String_ == IntPtr.Zero)
				id_CreatePurchasable_Ltv_dravora_console_api_Product_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "CreatePurchasable", "(Ltv/dravora/console/api/Product;Ljava/lang/String;)Ltv/dravora/console/api/Purchasable;");
			// Only uniqueId needs a new Java string. product already wraps a Java object, so
			// JValue passes its handle directly.
			IntPtr native_uniqueId = JNIEnv.NewString (uniqueId);
			global::Dravora.Console.Api.Purchasable __ret;
			// When the type is exactly PurchaseUtils, a virtual call is enough. For a subclass,
			// the non-virtual call on ThresholdClass runs the Java PurchaseUtils body instead of
			// dispatching back to the managed override, which would loop back into this method.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Dravora.Console.Api.Purchasable> (JNIEnv.CallObjectMethod  (Handle, id_CreatePurchasable_Ltv_dravora_console_api_Product_Ljava_lang_String_, new JValue (product), new JValue (native_uniqueId)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Dravora.Console.Api.Purchasable> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_CreatePurchasable_Ltv_dravora_console_api_Product_Ljava_lang_String_, new JValue (product), new JValue (native_uniqueId)), JniHandleOwnership.TransferLocalRef);
			// Freed after the call because the returned object has already been wrapped with its
			// own reference, and Java no longer needs the string.
			JNIEnv.DeleteLocalRef (native_uniqueId);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate cb_CreateReceiptsFromResponse_Ljava_lang_String_;
#pragma warning restore 0169
		static IntPtr id_CreateReceiptsFromResponse_Ljava_lang_String_;

		/// <summary>
		/// Same lazy caching as the other handlers. The delegate takes jnienv, this and response
		/// and returns a list handle.
		/// </summary>
		static Delegate GetCreateReceiptsFromResponse_Ljava_lang_String_Handler ()
		{
			if (cb_CreateReceiptsFromResponse_Ljava_lang_String_ == null)
				cb_CreateReceiptsFromResponse_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateReceiptsFromResponse_Ljava_lang_String_);
			return cb_CreateReceiptsFromResponse_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls CreateReceiptsFromResponse on a peer whose managed type overrides
		/// it.
		/// </summary>
		static IntPtr n_CreateReceiptsFromResponse_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			PurchaseUtils __this = global::Java.Lang.Object.GetObject<PurchaseUtils> (native__this, JniHandleOwnership.DoNotTransfer);
			string response = JNIEnv.GetString (native_response, JniHandleOwnership.DoNotTransfer);
			// The managed IList, which may be any implementation, is converted into a Java list
			// handle that Java can use as java.util.List.
			return JavaList<global::Dravora.Console.Api.Receipt>.ToLocalJniHandle (__this.CreateReceiptsFromResponse (response));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='dravora.csharp']/class[@name='PurchaseUtils']/method[@name='CreateReceiptsFromResponse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("CreateReceiptsFromResponse", "(Ljava/lang/String;)Ljava/util/List;", "GetCreateReceiptsFromResponse_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Dravora.Console.Api.Receipt> CreateReceiptsFromResponse (string response)
		{
			// The Java signature returns java.util.List, and the wrapper below exposes it as
			// IList<Receipt>.
			if (id_CreateReceiptsFromResponse_Ljava_lang_String_ == IntPtr.Zero)
				id_CreateReceiptsFromResponse_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "CreateReceiptsFromResponse", "(Ljava/lang/String;)Ljava/util/List;");
			IntPtr native_response = JNIEnv.NewString (response);
			global::System.Collections.Generic.IList<global::Dravora.Console.Api.Receipt> __ret;
			// FromJniHandle takes ownership of the returned local reference and presents the Java
			// list as an IList<Receipt>.
			if (GetType () == ThresholdType)
				__ret = JavaList<global::Dravora.Console.Api.Receipt>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_CreateReceiptsFromResponse_Ljava_lang_String_, new JValue (native_response)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaList<global::Dravora.Console.Api.Receipt>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_CreateReceiptsFromResponse_Ljava_lang_String_, new JValue (native_response)), JniHandleOwnership.TransferLocalRef);
			// The response string is freed only after the call, since Java reads it during
			// CallObjectMethod.
			JNIEnv.DeleteLocalRef (native_response);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate cb_IsPurchaseResponseMatching_Ljava_lang_String_Ltv_dravora_console_api_Product_Ljava_lang_String_;
#pragma warning restore 0169
		static IntPtr id_IsPurchaseResponseMatching_Ljava_lang_String_Ltv_dravora_console_api_Product_Ljava_lang_String_;

		static Delegate GetIsPurchaseResponseMatching_Ljava_lang_String_Ltv_dravora_console_api_Product_Ljava_lang_String_Handler ()
		{
			if (cb_IsPurchaseResponseMatching_Ljava_lang_String_Ltv_dravora_console_api_Product_Ljava_lang_String_ == null)
				cb_IsPurchaseResponseMatching_Ljava_lang_String_Ltv_dravora_console_api_Product_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_IsPurchaseResponseMatching_Ljava_lang_String_Ltv_dravora_console_api_Product_Ljava_lang_String_);
			return cb_IsPurchaseResponseMatching_Ljava_lang_String_Ltv_dravora_console_api_Product_Ljava_lang_String_;
		}

		/// <summary>
		/// A JNI boolean is a primitive value, so the result is returned as is and needs no handle
		/// conversion or release.
		/// </summary>
		static bool n_IsPurchaseResponseMatching_Ljava_lang_String_Ltv_dravora_console_api_Product_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response, IntPtr native_product, IntPtr native_uniqueId)
		{
			PurchaseUtils __this = global::Java.Lang.Object.GetObject<PurchaseUtils> (native__this, JniHandleOwnership.DoNotTransfer);
			string response = JNIEnv.GetString (native_response, JniHandleOwnership.DoNotTransfer);
			global::Dravora.Console.Api.Product product = global::Java.Lang.Object.GetObject<global::Dravora.Console.Api.Product> (native_product, JniHandleOwnership.DoNotTransfer);
			string uniqueId = JNIEnv.GetString (native_uniqueId, JniHandleOwnership.DoNotTransfer);
			return __this.IsPurchaseResponseMatching (response, product, uniqueId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='dravora.csharp']/class[@name='PurchaseUtils']/method[@name='IsPurchaseResponseMatching' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='tv.dravora.console.api.Product'] and parameter[3][@type='java.lang.String']]"
		[Register ("IsPurchaseResponseMatching", "(Ljava/lang/String;Ltv/dravora/console/api/Product;Ljava/lang/String;)Z", "GetIsPurchaseResponseMatching_Ljava_lang_String_Ltv_dravora_console_api_Product_Ljava_lang_String_Handler")]
		public virtual unsafe bool IsPurchaseResponseMatching (string response, global::Dravora.Console.Api.Product product, string uniqueId)
		{
			// The signature ends in Z, the JNI code for boolean, which is why the calls below use
			// the Boolean variants.
			if (id_IsPurchaseResponseMatching_Ljava_lang_String_Ltv_dravora_console_api_Product_Ljava_lang_String_ == IntPtr.Zero)
				id_IsPurchaseResponseMatching_Ljava_lang_String_Ltv_dravora_console_api_Product_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "IsPurchaseResponseMatching", "(Ljava/lang/String;Ltv/dravora/console/api/Product;Ljava/lang/String;)Z");
			// Both strings are created before the call because the two dispatch branches share
			// them.
			IntPtr native_response = JNIEnv.NewString (response);
			IntPtr native_uniqueId = JNIEnv.NewString (uniqueId);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_IsPurchaseResponseMatching_Ljava_lang_String_Ltv_dravora_console_api_Product_Ljava_lang_String_, new JValue (native_response), new JValue (product), new JValue (native_uniqueId));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_IsPurchaseResponseMatching_Ljava_lang_String_Ltv_dravora_console_api_Product_Ljava_lang_String_, new JValue (native_response), new JValue (product), new JValue (native_uniqueId));
			// Only the two strings were created here. product is passed as its existing handle, so it
			// has no reference to release.
			JNIEnv.DeleteLocalRef (native_response);
			JNIEnv.DeleteLocalRef (native_uniqueId);
			return __ret;
		}

	}
}
