// Stand-in for Xamarin.Android's Android.Runtime types that the binding names (Mono.Android.dll).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Android.Runtime {

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	public interface IJavaObject {
		IntPtr Handle { get; }
	}

	/// <summary>
	/// JNI's jvalue: one argument of a Call*MethodA call.
	/// </summary>
	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JValue {
		[FieldOffset (0)] byte z;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] float f;
		[FieldOffset (0)] IntPtr l;

		public JValue (bool value) : this ()
		{
			z = value ? (byte) 1 : (byte) 0;
		}

		public JValue (int value) : this ()
		{
			i = value;
		}

		public JValue (long value) : this ()
		{
			j = value;
		}

		public JValue (float value) : this ()
		{
			f = value;
		}

		public JValue (IntPtr value) : this ()
		{
			l = value;
		}

		public JValue (IJavaObject value) : this (value == null ? IntPtr.Zero : value.Handle)
		{
		}
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// Returns the delegate unchanged in this stub; Xamarin.Android wraps it so that a managed
		/// exception thrown in a Java callback goes through its unhandled-exception handling.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}

	public static class JavaList<T> {
		static IntPtr java_util_List, java_util_ArrayList;

		/// <summary>
		/// Reads the elements of a java.util.List, each wrapped as its managed type.
		/// </summary>
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			IntPtr klass = JNIEnv.FindClass ("java/util/List", ref java_util_List);
			IntPtr id_get = JNIEnv.GetMethodID (klass, "get", "(I)Ljava/lang/Object;");
			// Copies the elements into a new managed list, unlike Xamarin.Android's JavaList<T>,
			// which wraps the Java list itself.
			var items = new List<T> ();
			for (int i = 0, size = JNIEnv.CallIntMethod (handle, JNIEnv.GetMethodID (klass, "size", "()I")); i < size; i++)
				items.Add ((T) Java.Lang.Object.GetObject (JNIEnv.CallObjectMethod (handle, id_get, new JValue (i)), JniHandleOwnership.TransferLocalRef, typeof (T)));
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (handle);
			return items;
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			IntPtr klass = JNIEnv.FindClass ("java/util/ArrayList", ref java_util_ArrayList);
			IntPtr list = JNIEnv.NewObject (klass, JNIEnv.GetMethodID (klass, "<init>", "()V"));
			IntPtr id_add = JNIEnv.GetMethodID (klass, "add", "(Ljava/lang/Object;)Z");
			foreach (var item in items)
				JNIEnv.CallBooleanMethod (list, id_add, new JValue ((IJavaObject) item));
			return list;
		}
	}
}
