// Stand-in for Xamarin.Android's android.app and android.view bindings that the input mapper takes (Mono.Android.dll);
// the Java side is the Android stand-ins in stubs/java.
using System;
using Android.Runtime;

namespace Android.App {

	[Register ("android/app/Activity", DoNotGenerateAcw=true)]
	public class Activity : Java.Lang.Object {
		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Android.Views {

	[Register ("android/view/InputEvent", DoNotGenerateAcw=true)]
	public abstract class InputEvent : Java.Lang.Object {
		protected InputEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("android/view/KeyEvent", DoNotGenerateAcw=true)]
	public class KeyEvent : InputEvent {
		protected KeyEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("android/view/MotionEvent", DoNotGenerateAcw=true)]
	public sealed class MotionEvent : InputEvent {
		MotionEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
