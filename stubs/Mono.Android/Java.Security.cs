// Stand-in for Xamarin.Android's java.security bindings (Mono.Android.dll); the Java side is the JDK's.
using System;
using Android.Runtime;

namespace Java.Security {

	[Register ("java/security/PublicKey", DoNotGenerateAcw=true)]
	public interface IPublicKey : IJavaObject {
	}

	[Register ("java/security/PublicKey", DoNotGenerateAcw=true)]
	internal class IPublicKeyInvoker : Java.Lang.Object, IPublicKey {
		public IPublicKeyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
