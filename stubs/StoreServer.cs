// Stand-in for the console store's server: the C# face of stubs/java/store/StoreServer.java, compiled into the tests and the example.
using System;
using Android.Runtime;

namespace Store {

	[Register ("store/StoreServer", DoNotGenerateAcw=true)]
	public class StoreServer : Java.Lang.Object {
		static IntPtr java_class_handle;

		static IntPtr Method (string name, string signature)
		{
			return JNIEnv.GetMethodID (JNIEnv.FindClass ("store/StoreServer", ref java_class_handle), name, signature);
		}

		/// <summary>
		/// A new store with a key pair of its own.
		/// </summary>
		public StoreServer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JNIEnv.CreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The store's public key, X.509-encoded: the app key.
		/// </summary>
		public byte[] AppKey {
			get {
				IntPtr array = JNIEnv.CallObjectMethod (Handle, Method ("getAppKey", "()[B"));
				var appKey = new byte [JNIEnv.GetArrayLength (array)];
				JNIEnv.CopyArray (array, appKey);
				JNIEnv.DeleteLocalRef (array);
				return appKey;
			}
		}

		/// <summary>
		/// The document encrypted with the store's private key, as the store's response text.
		/// </summary>
		public string EncryptResponse (string document)
		{
			IntPtr native_document = JNIEnv.NewString (document);
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, Method ("encryptResponse", "(Ljava/lang/String;)Ljava/lang/String;"), new JValue (native_document)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_document);
			return __ret;
		}

		/// <summary>
		/// The purchase request that the purchasable carries, opened with the store's private key.
		/// </summary>
		public string OpenRequest (global::Dravora.Console.Api.Purchasable purchasable)
		{
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, Method ("openRequest", "(Ltv/dravora/console/api/Purchasable;)Ljava/lang/String;"), new JValue (purchasable)), JniHandleOwnership.TransferLocalRef);
		}
	}
}
