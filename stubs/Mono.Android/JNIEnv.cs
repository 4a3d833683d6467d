// Stand-in for Xamarin.Android's Android.Runtime.JNIEnv (Mono.Android.dll): starts the JDK's libjvm
// in this process, attaches each calling thread, and maps each call onto the JNI function of the same name.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Android.Runtime {

	public static unsafe class JNIEnv {
		static IntPtr vm;
		static readonly object start_lock = new object ();
		[ThreadStatic] static IntPtr env;

		struct JavaVMInitArgs {
			public int version;
			public int nOptions;
			public IntPtr* options;
			public byte ignoreUnrecognized;
		}

		static IntPtr Env {
			get {
				if (env == IntPtr.Zero)
					Attach ();
				return env;
			}
		}

		// The function at this index of JNI's function table (the order of jni.h).
		static IntPtr Fn (int index)
		{
			return (*(IntPtr**) Env) [index];
		}

		static void Attach ()
		{
			lock (start_lock) {
				// The first thread to need an env starts the VM here, keeps the env that
				// JNI_CreateJavaVM gave it, and registers the assemblies' type lookups; under
				// Xamarin.Android the app's runtime has already done this before managed code
				// runs.
				if (vm == IntPtr.Zero) {
					Start ();
					Java.Interop.TypeManager.RegisterAssemblies ();
					return;
				}
			}
			IntPtr e;
			// JavaVM's AttachCurrentThreadAsDaemon, so that an attached thread never holds the process.
			((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) (*(IntPtr**) vm) [7]) (vm, &e, IntPtr.Zero);
			env = e;
		}

		static void Start ()
		{
			// Unlike Xamarin.Android, which runs inside Android's VM, this stub loads libjvm.so
			// from JAVA_HOME, or from the JDK two directories above the resolved java on PATH
			// (.../jdk/bin/java gives .../jdk). It then creates the VM with every jar beside the
			// assembly on its class path.
			string home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home)) {
				string java = Environment.GetEnvironmentVariable ("PATH").Split (':').Select (dir => Path.Combine (dir, "java")).First (File.Exists);
				home = Path.GetDirectoryName (Path.GetDirectoryName (new FileInfo (java).ResolveLinkTarget (true)?.FullName ?? java));
			}
			IntPtr create = NativeLibrary.GetExport (NativeLibrary.Load (Path.Combine (home, "lib", "server", "libjvm.so")), "JNI_CreateJavaVM");
			// The Java stand-ins and org.json are the jars beside this assembly.
			string dir = Path.GetDirectoryName (typeof (JNIEnv).Assembly.Location);
			IntPtr* option = stackalloc IntPtr [2];
			option [0] = Marshal.StringToCoTaskMemUTF8 ("-Djava.class.path=" + string.Join (":", Directory.GetFiles (dir, "*.jar")));
			var args = new JavaVMInitArgs { version = 0x00010008, nOptions = 1, options = option };
			IntPtr v, e;
			int result = ((delegate* unmanaged<IntPtr*, IntPtr*, JavaVMInitArgs*, int>) create) (&v, &e, &args);
			Marshal.FreeCoTaskMem (option [0]);
			if (result != 0)
				throw new InvalidOperationException ($"JNI_CreateJavaVM failed: {result}");
			vm = v;
			env = e;
		}

		// A Java exception left pending by the last call becomes a managed exception.
		static void Check ()
		{
			// Each pending Java exception is cleared and rethrown as a plain Java.Lang.Throwable
			// carrying only its toString text; Xamarin.Android instead wraps the Java exception
			// object as its bound managed type.
			IntPtr e = ((delegate* unmanaged<IntPtr, IntPtr>) Fn (15)) (Env);
			if (e == IntPtr.Zero)
				return;
			((delegate* unmanaged<IntPtr, void>) Fn (17)) (Env);
			throw new Java.Lang.Throwable (new Java.Lang.Object (e, JniHandleOwnership.TransferLocalRef).ToString ());
		}

		static IntPtr Call (int index, IntPtr a)
		{
			IntPtr r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (index)) (Env, a);
			Check ();
			return r;
		}

		// Every Call*MethodA and NewObjectA form. The result is read from the return register
		// whatever its JNI type: callers narrow it to jboolean or jint, or drop it for void.
		static IntPtr Call (int index, IntPtr a, IntPtr b, JValue[] args)
		{
			fixed (JValue* p = args) {
				IntPtr r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Fn (index)) (Env, a, b, p);
				Check ();
				return r;
			}
		}

		static IntPtr Call (int index, IntPtr a, IntPtr b, IntPtr c, JValue[] args)
		{
			fixed (JValue* p = args) {
				IntPtr r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Fn (index)) (Env, a, b, c, p);
				Check ();
				return r;
			}
		}

		static byte[] Utf8 (string value)
		{
			return Encoding.UTF8.GetBytes (value + "\0");
		}

		/// <summary>
		/// Returns a global reference to the class.
		/// </summary>
		public static IntPtr FindClass (string classname)
		{
			fixed (byte* name = Utf8 (classname)) {
				IntPtr local = ((delegate* unmanaged<IntPtr, byte*, IntPtr>) Fn (6)) (Env, name);
				Check ();
				IntPtr global = NewGlobalRef (local);
				DeleteLocalRef (local);
				return global;
			}
		}

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		static IntPtr MethodID (int index, IntPtr kls, string name, string signature)
		{
			fixed (byte* n = Utf8 (name), s = Utf8 (signature)) {
				IntPtr id = ((delegate* unmanaged<IntPtr, IntPtr, byte*, byte*, IntPtr>) Fn (index)) (Env, kls, n, s);
				Check ();
				return id;
			}
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => MethodID (33, kls, name, signature);
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => MethodID (113, kls, name, signature);

		internal static IntPtr NewGlobalRef (IntPtr jobject) => Call (21, jobject);
		internal static IntPtr GetObjectClass (IntPtr jobject) => Call (31, jobject);
		internal static IntPtr GetSuperclass (IntPtr jclass) => Call (10, jclass);
		public static int GetArrayLength (IntPtr array_ptr) => (int) Call (171, array_ptr);

		public static void DeleteLocalRef (IntPtr jobject)
		{
			((delegate* unmanaged<IntPtr, IntPtr, void>) Fn (23)) (Env, jobject);
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null ? IntPtr.Zero : Call (25, value.Handle);
		}

		public static IntPtr NewString (string text)
		{
			if (text == null)
				return IntPtr.Zero;
			fixed (char* chars = text) {
				IntPtr r = ((delegate* unmanaged<IntPtr, char*, int, IntPtr>) Fn (163)) (Env, chars, text.Length);
				Check ();
				return r;
			}
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			int length = (int) Call (164, value);
			char* chars = ((delegate* unmanaged<IntPtr, IntPtr, byte*, char*>) Fn (165)) (Env, value, null);
			string text = new string (chars, 0, length);
			((delegate* unmanaged<IntPtr, IntPtr, char*, void>) Fn (166)) (Env, value, chars);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (value);
			return text;
		}

		public static IntPtr NewArray (byte[] array)
		{
			if (array == null)
				return IntPtr.Zero;
			IntPtr r = Call (176, (IntPtr) array.Length);
			fixed (byte* bytes = array)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, byte*, void>) Fn (208)) (Env, r, 0, array.Length, bytes);
			return r;
		}

		public static void CopyArray (IntPtr src, byte[] dest)
		{
			fixed (byte* bytes = dest)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, byte*, void>) Fn (200)) (Env, src, 0, dest.Length, bytes);
			Check ();
		}

		// A managed type is created as its nearest bound Java class: the nearest type that carries its own Register name.
		static IntPtr FindClass (Type type)
		{
			RegisterAttribute register;
			while ((register = type.GetCustomAttribute<RegisterAttribute> (false)) == null)
				type = type.BaseType;
			return FindClass (register.Name);
		}

		public static IntPtr CreateInstance (Type type, string signature, params JValue[] constructorParameters)
		{
			IntPtr kls = FindClass (type);
			IntPtr r = NewObject (kls, GetMethodID (kls, "<init>", signature), constructorParameters);
			DeleteGlobalRef (kls);
			return r;
		}

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters)
		{
			IntPtr kls = FindClass (type);
			IntPtr r = Call (27, kls);
			DeleteGlobalRef (kls);
			return r;
		}

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) => Call (27, jclass);

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
		{
			IntPtr kls = GetObjectClass (instance);
			FinishCreateInstance (instance, kls, GetMethodID (kls, "<init>", jniCtorSignature), constructorParameters);
			DeleteLocalRef (kls);
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) => Call (93, instance, jclass, constructorId, constructorParameters);

		static void DeleteGlobalRef (IntPtr jobject)
		{
			((delegate* unmanaged<IntPtr, IntPtr, void>) Fn (22)) (Env, jobject);
		}

		public static IntPtr NewObject (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call (30, jclass, jmethod, parms);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Call (36, jobject, jmethod, parms);
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (byte) Call (39, jobject, jmethod, parms) != 0;
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (int) Call (51, jobject, jmethod, parms);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Call (63, jobject, jmethod, parms);
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call (66, jobject, jclass, jmethod, parms);
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (byte) Call (69, jobject, jclass, jmethod, parms) != 0;
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call (116, jclass, jmethod, parms);
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (byte) Call (119, jclass, jmethod, parms) != 0;
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call (143, jclass, jmethod, parms);
	}
}
