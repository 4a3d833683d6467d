// Stand-in for Xamarin.Android's java.security bindings (Mono.Android.dll); the Java side is the JDK's.
using System;
using Android.Runtime;

namespace Java.Security {

	/// <summary>
	/// No members in this stub; Xamarin.Android's IPublicKey also binds the key's algorithm, format
	/// and encoded bytes.
	/// </summary>
	[Register ("java/security/PublicKey", DoNotGenerateAcw=true)]
	public interface IPublicKey : IJavaObject {
	}

	[Register ("java/security/PublicKey", DoNotGenerateAcw=true)]
	internal class IPublicKeyInvoker : Java.Lang.Object, IPublicKey {
		public IPublicKeyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}

	[Register ("java/security/KeyFactory", DoNotGenerateAcw=true)]
	public class KeyFactory : Java.Lang.Object {
		static IntPtr java_class_handle;

		static IntPtr class_ref {
			get { return JNIEnv.FindClass ("java/security/KeyFactory", ref java_class_handle); }
		}

		protected KeyFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public static KeyFactory GetInstance (string algorithm)
		{
			IntPtr native_algorithm = JNIEnv.NewString (algorithm);
			KeyFactory __ret = GetObject<KeyFactory> (JNIEnv.CallStaticObjectMethod (class_ref, JNIEnv.GetStaticMethodID (class_ref, "getInstance", "(Ljava/lang/String;)Ljava/security/KeyFactory;"), new JValue (native_algorithm)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_algorithm);
			return __ret;
		}

		public IPublicKey GeneratePublic (Spec.IKeySpec keySpec)
		{
			return GetObject<IPublicKey> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (class_ref, "generatePublic", "(Ljava/security/spec/KeySpec;)Ljava/security/PublicKey;"), new JValue (keySpec)), JniHandleOwnership.TransferLocalRef);
		}
	}
}

namespace Java.Security.Spec {

	[Register ("java/security/spec/KeySpec", DoNotGenerateAcw=true)]
	public interface IKeySpec : IJavaObject {
	}

	[Register ("java/security/spec/X509EncodedKeySpec", DoNotGenerateAcw=true)]
	public class X509EncodedKeySpec : Java.Lang.Object, IKeySpec {
		public X509EncodedKeySpec (byte[] encodedKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			IntPtr native_encodedKey = JNIEnv.NewArray (encodedKey);
			SetHandle (JNIEnv.CreateInstance (GetType (), "([B)V", new JValue (native_encodedKey)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_encodedKey);
		}
	}
}
