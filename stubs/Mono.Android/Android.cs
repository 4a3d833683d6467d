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

		/// <summary>
		/// This stub creates a Java instance of the nearest registered class, so a subclass still
		/// gets android.app.Activity; Xamarin.Android creates the subclass's generated Java class.
		/// </summary>
		public Activity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JNIEnv.CreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
		}
	}
}

namespace Android.Views {

	/// <summary>
	/// Only a few members here; Xamarin.Android's enums carry every value Android defines.
	/// </summary>
	public enum InputSourceType {
		Keyboard = 0x00000101,
		Gamepad = 0x00000401,
		Joystick = 0x01000010,
	}

	public enum KeyEventActions {
		Down = 0,
	}

	public enum Keycode {
		A = 29,
		ButtonA = 96,
	}

	public enum MotionEventActions {
		Move = 2,
	}

	public enum MetaKeyStates {
		None = 0,
	}

	[Register ("android/view/InputEvent", DoNotGenerateAcw=true)]
	public abstract class InputEvent : Java.Lang.Object {
		static IntPtr java_class_handle;

		protected InputEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public InputSourceType Source {
			get {
				IntPtr klass = JNIEnv.FindClass ("android/view/InputEvent", ref java_class_handle);
				return (InputSourceType) JNIEnv.CallIntMethod (Handle, JNIEnv.GetMethodID (klass, "getSource", "()I"));
			}
			set {
				IntPtr klass = JNIEnv.FindClass ("android/view/InputEvent", ref java_class_handle);
				JNIEnv.CallVoidMethod (Handle, JNIEnv.GetMethodID (klass, "setSource", "(I)V"), new JValue ((int) value));
			}
		}
	}

	[Register ("android/view/KeyEvent", DoNotGenerateAcw=true)]
	public class KeyEvent : InputEvent {
		protected KeyEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public KeyEvent (KeyEventActions action, Keycode code) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JNIEnv.CreateInstance (GetType (), "(II)V", new JValue ((int) action), new JValue ((int) code)), JniHandleOwnership.TransferLocalRef);
		}
	}

	[Register ("android/view/MotionEvent", DoNotGenerateAcw=true)]
	public sealed class MotionEvent : InputEvent {
		static IntPtr java_class_handle;

		MotionEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
		{
			IntPtr klass = JNIEnv.FindClass ("android/view/MotionEvent", ref java_class_handle);
			return GetObject<MotionEvent> (JNIEnv.CallStaticObjectMethod (klass, JNIEnv.GetStaticMethodID (klass, "obtain", "(JJIFFI)Landroid/view/MotionEvent;"),
					new JValue (downTime), new JValue (eventTime), new JValue ((int) action), new JValue (x), new JValue (y), new JValue ((int) metaState)), JniHandleOwnership.TransferLocalRef);
		}
	}
}
