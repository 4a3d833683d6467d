/*
 * Forwards C# calls to static methods of a Java class, passing an Android Activity, a motion, key
 * or general input event, or a flag through JNI. Where the Java method returns a boolean, that
 * value is returned unchanged. Each method finds its static method ID once, caches it in its own
 * static field, and calls through the class reference from class_ref. The C# side keeps no state
 * besides these cached handles.
 */
using System;
using Android.Runtime;

namespace Dravora.Console.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='tv.dravora.console.api']/class[@name='DravoraInputMapper']"
	[global::Android.Runtime.Register ("tv/dravora/console/api/DravoraInputMapper", DoNotGenerateAcw=true)]
	public class DravoraInputMapper : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI class reference, filled by FindClass the first time class_ref is read.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("tv/dravora/console/api/DravoraInputMapper", ref java_class_handle);
			}
		}

		/// <summary>
		/// Required by the base wrapper; every Java call below is static, so no method here
		/// dispatches on these.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DravoraInputMapper); }
		}

		/// <summary>
		/// Protected, so only the runtime and subclasses can use it to wrap an existing Java
		/// object.
		/// </summary>
		protected DravoraInputMapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='tv.dravora.console.api']/class[@name='DravoraInputMapper']/constructor[@name='DravoraInputMapper' and count(parameter)=0]"
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public DravoraInputMapper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already bound, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass gets its Java object from its own Java type; only the exact type
			// uses the cached <init> ID.
			if (GetType () != typeof (DravoraInputMapper)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// Allocation and the constructor call are separate so SetHandle binds the object
			// before the Java constructor runs.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached static method ID, zero until the first call.
		/// </summary>
		static IntPtr id_dispatchGenericMotionEvent_Landroid_app_Activity_Landroid_view_MotionEvent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='tv.dravora.console.api']/class[@name='DravoraInputMapper']/method[@name='dispatchGenericMotionEvent' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='android.view.MotionEvent']]"
		[Register ("dispatchGenericMotionEvent", "(Landroid/app/Activity;Landroid/view/MotionEvent;)Z", "")]
		public static unsafe bool DispatchGenericMotionEvent (global::Android.App.Activity activity, global::Android.Views.MotionEvent motionEvent)
		{
			if (id_dispatchGenericMotionEvent_Landroid_app_Activity_Landroid_view_MotionEvent_ == IntPtr.Zero)
				id_dispatchGenericMotionEvent_Landroid_app_Activity_Landroid_view_MotionEvent_ = JNIEnv.GetStaticMethodID (class_ref, "dispatchGenericMotionEvent", "(Landroid/app/Activity;Landroid/view/MotionEvent;)Z");
			// The boolean from Java is returned as is; the C# side adds no filtering or fallback.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_dispatchGenericMotionEvent_Landroid_app_Activity_Landroid_view_MotionEvent_, new JValue (activity), new JValue (motionEvent));
		}

		static IntPtr id_dispatchKeyEvent_Landroid_app_Activity_Landroid_view_KeyEvent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='tv.dravora.console.api']/class[@name='DravoraInputMapper']/method[@name='dispatchKeyEvent' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='android.view.KeyEvent']]"
		[Register ("dispatchKeyEvent", "(Landroid/app/Activity;Landroid/view/KeyEvent;)Z", "")]
		public static unsafe bool DispatchKeyEvent (global::Android.App.Activity activity, global::Android.Views.KeyEvent keyEvent)
		{
			if (id_dispatchKeyEvent_Landroid_app_Activity_Landroid_view_KeyEvent_ == IntPtr.Zero)
				id_dispatchKeyEvent_Landroid_app_Activity_Landroid_view_KeyEvent_ = JNIEnv.GetStaticMethodID (class_ref, "dispatchKeyEvent", "(Landroid/app/Activity;Landroid/view/KeyEvent;)Z");
			// Key events take the same route as motion events: the Activity and the event are
			// passed through, and Java's boolean is returned.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_dispatchKeyEvent_Landroid_app_Activity_Landroid_view_KeyEvent_, new JValue (activity), new JValue (keyEvent));
		}

		static IntPtr id_init_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='tv.dravora.console.api']/class[@name='DravoraInputMapper']/method[@name='init' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("init", "(Landroid/app/Activity;)V", "")]
		public static unsafe void Init (global::Android.App.Activity activity)
		{
			if (id_init_Landroid_app_Activity_ == IntPtr.Zero)
				id_init_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "init", "(Landroid/app/Activity;)V");
			// Only the Activity reference is passed; no result comes back to C#.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_init_Landroid_app_Activity_, new JValue (activity));
		}

		static IntPtr id_setEnableControllerDispatch_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='tv.dravora.console.api']/class[@name='DravoraInputMapper']/method[@name='setEnableControllerDispatch' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEnableControllerDispatch", "(Z)V", "")]
		public static unsafe void SetEnableControllerDispatch (bool enabled)
		{
			if (id_setEnableControllerDispatch_Z == IntPtr.Zero)
				id_setEnableControllerDispatch_Z = JNIEnv.GetStaticMethodID (class_ref, "setEnableControllerDispatch", "(Z)V");
			// The flag is passed to Java as a JNI boolean value.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setEnableControllerDispatch_Z, new JValue (enabled));
		}

		static IntPtr id_shouldHandleInputEvent_Landroid_view_InputEvent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='tv.dravora.console.api']/class[@name='DravoraInputMapper']/method[@name='shouldHandleInputEvent' and count(parameter)=1 and parameter[1][@type='android.view.InputEvent']]"
		[Register ("shouldHandleInputEvent", "(Landroid/view/InputEvent;)Z", "")]
		public static unsafe bool ShouldHandleInputEvent (global::Android.Views.InputEvent e)
		{
			if (id_shouldHandleInputEvent_Landroid_view_InputEvent_ == IntPtr.Zero)
				id_shouldHandleInputEvent_Landroid_view_InputEvent_ = JNIEnv.GetStaticMethodID (class_ref, "shouldHandleInputEvent", "(Landroid/view/InputEvent;)Z");
			// Takes the base InputEvent type, so key events and motion events can both be passed.
			return JNIEnv.CallStaticBooleanMethod  (class_ref, id_shouldHandleInputEvent_Landroid_view_InputEvent_, new JValue (e));
		}

		static IntPtr id_shutdown_Landroid_app_Activity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='tv.dravora.console.api']/class[@name='DravoraInputMapper']/method[@name='shutdown' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("shutdown", "(Landroid/app/Activity;)V", "")]
		public static unsafe void Shutdown (global::Android.App.Activity activity)
		{
			if (id_shutdown_Landroid_app_Activity_ == IntPtr.Zero)
				id_shutdown_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "shutdown", "(Landroid/app/Activity;)V");
			// Passes the same Activity type as Init; this wrapper does not enforce any order
			// between the two calls.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_shutdown_Landroid_app_Activity_, new JValue (activity));
		}

	}
}
