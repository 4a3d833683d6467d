// Stand-in for Xamarin.Android's Java.Interop.TypeManager (Mono.Android.dll): the Java-to-managed type lookups.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop {

	public static class TypeManager {
		static readonly List<KeyValuePair<string, Converter<string, Type>>> lookups = new List<KeyValuePair<string, Converter<string, Type>>> ();
		static IntPtr java_lang_Class, id_getName;

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.lookups)
				for (int i = 0; i < packages.Length; i++)
					TypeManager.lookups.Add (new KeyValuePair<string, Converter<string, Type>> (packages [i], lookups [i]));
		}

		/// <summary>
		/// Each entry is "JNI class name:managed type name", nested managed types written with "/".
		/// </summary>
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (string mapping in mappings)
				if (mapping.StartsWith (javaType + ":", StringComparison.Ordinal))
					return mapping.Substring (javaType.Length + 1).Replace ('/', '+');
			return null;
		}

		// As Android's runtime does at app start: each assembly's __TypeRegistrations, now and as assemblies load.
		internal static void RegisterAssemblies ()
		{
			AppDomain.CurrentDomain.AssemblyLoad += (sender, e) => Register (e.LoadedAssembly);
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
				Register (assembly);
		}

		static void Register (Assembly assembly)
		{
			assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages", BindingFlags.Public | BindingFlags.Static)?.Invoke (null, null);
		}

		static Type Lookup (string jniName)
		{
			string package = jniName.Substring (0, Math.Max (0, jniName.LastIndexOf ('/')));
			lock (lookups)
				foreach (var lookup in lookups)
					if (lookup.Key == package && lookup.Value (jniName) is Type type)
						return type;
			return null;
		}

		/// <summary>
		/// The registered type of the object's class or of its nearest superclass that has one,
		/// where it fits target; else target itself, or the invoker of an interface.
		/// </summary>
		internal static Type GetJavaToManagedType (IntPtr handle, Type target)
		{
			if (id_getName == IntPtr.Zero)
				id_getName = JNIEnv.GetMethodID (JNIEnv.FindClass ("java/lang/Class", ref java_lang_Class), "getName", "()Ljava/lang/String;");
			for (IntPtr klass = JNIEnv.GetObjectClass (handle), super; klass != IntPtr.Zero; klass = super) {
				Type type = Lookup (JNIEnv.GetString (JNIEnv.CallObjectMethod (klass, id_getName), JniHandleOwnership.TransferLocalRef).Replace ('.', '/'));
				super = JNIEnv.GetSuperclass (klass);
				JNIEnv.DeleteLocalRef (klass);
				if (type != null && target.IsAssignableFrom (type)) {
					JNIEnv.DeleteLocalRef (super);
					return type;
				}
			}
			return target.IsInterface ? target.Assembly.GetType (target.FullName + "Invoker") : target;
		}
	}
}
