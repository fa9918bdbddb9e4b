// Stand-in for the Android runtime (Mono.Android): Android.Runtime.JNIEnv. It loads this machine's JVM into the
// process, starts it once with stubs.jar on its class path, and makes every call through JNI's function table.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Android.Runtime {

	public static unsafe class JNIEnv {
		const int JNI_VERSION_1_8 = 0x00010008;

		struct JavaVMOption {
			public IntPtr optionString;
			public IntPtr extraInfo;
		}

		struct JavaVMInitArgs {
			public int version;
			public int nOptions;
			public JavaVMOption* options;
			public byte ignoreUnrecognized;
		}

		struct JNINativeMethod {
			public IntPtr name;
			public IntPtr signature;
			public IntPtr fnPtr;
		}

		static readonly IntPtr vm;
		static readonly IntPtr id_toString, id_getName;

		[ThreadStatic]
		static IntPtr env;

		static JNIEnv ()
		{
			IntPtr jvm = NativeLibrary.Load (FindLibJvm ());
			var create = (delegate* unmanaged<IntPtr*, IntPtr*, JavaVMInitArgs*, int>) NativeLibrary.GetExport (jvm, "JNI_CreateJavaVM");
			string jar = Path.Combine (Path.GetDirectoryName (typeof (JNIEnv).Assembly.Location), "stubs.jar");
			var option = new JavaVMOption { optionString = Marshal.StringToCoTaskMemUTF8 ("-Djava.class.path=" + jar) };
			var args = new JavaVMInitArgs { version = JNI_VERSION_1_8, nOptions = 1, options = &option };
			IntPtr created, e;
			int status = create (&created, &e, &args);
			Marshal.FreeCoTaskMem (option.optionString);
			if (status != 0)
				throw new InvalidOperationException ("JNI_CreateJavaVM failed with " + status);
			vm = created;
			id_toString = GetMethodID (FindClass ("java/lang/Object"), "toString", "()Ljava/lang/String;");
			id_getName = GetMethodID (FindClass ("java/lang/Class"), "getName", "()Ljava/lang/String;");
			Java.Interop.TypeManager.RegisterAssemblies ();
		}

		/// <summary>libjvm.so of JAVA_HOME, or else of the JDK that the java on PATH belongs to.</summary>
		static string FindLibJvm ()
		{
			string home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home)) {
				string java = (Environment.GetEnvironmentVariable ("PATH") ?? "").Split (':')
					.Select (dir => Path.Combine (dir, "java")).FirstOrDefault (File.Exists)
					?? throw new FileNotFoundException ("JAVA_HOME is not set and no java is on PATH");
				java = File.ResolveLinkTarget (java, true)?.FullName ?? java;
				home = Path.GetDirectoryName (Path.GetDirectoryName (java));
			}
			return Path.Combine (home, "lib", "server", "libjvm.so");
		}

		/// <summary>This thread's JNIEnv*: a thread the JVM does not know yet is attached to it, as a daemon.</summary>
		static IntPtr Env {
			get {
				if (env == IntPtr.Zero) {
					IntPtr e;
					((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) (*(IntPtr**) vm) [7]) (vm, &e, IntPtr.Zero);
					env = e;
				}
				return env;
			}
		}

		/// <summary>Entry <paramref name="index"/> of the function table, in the order of the JDK's jni.h.</summary>
		static IntPtr Fn (IntPtr e, int index)
		{
			return (*(IntPtr**) e) [index];
		}

		/// <summary>A Java exception that the last call raised is cleared and thrown as a .NET exception.</summary>
		static void Check (IntPtr e)
		{
			IntPtr thrown = ((delegate* unmanaged<IntPtr, IntPtr>) Fn (e, 15)) (e);
			if (thrown == IntPtr.Zero)
				return;
			((delegate* unmanaged<IntPtr, void>) Fn (e, 17)) (e);
			string message = GetString (CallObjectMethod (thrown, id_toString));
			DeleteLocalRef (thrown);
			// A pending Java exception is cleared and surfaces here as a plain System.Exception
			// that carries its toString() text, whereas Mono.Android raises a Java.Lang.Throwable
			// peer for it.
			throw new Exception (message);
		}

		/// <summary>Returns a global reference.</summary>
		public static IntPtr FindClass (string classname)
		{
			IntPtr local = CallWithText (6, classname);
			IntPtr global = NewGlobalRef (local);
			DeleteLocalRef (local);
			return global;
		}

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			IntPtr e = Env;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn (e, 32)) (e, obj, clazz) != 0;
		}

		/// <summary>The JNI name of the object's class, as in "android/content/Context".</summary>
		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			IntPtr clazz = GetObjectClass (jobject);
			string name = GetString (CallObjectMethod (clazz, id_getName));
			DeleteLocalRef (clazz);
			return name.Replace ('.', '/');
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			IntPtr e = Env;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (e, 31)) (e, jobject);
		}

		public static IntPtr NewGlobalRef (IntPtr jobject)
		{
			IntPtr e = Env;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (e, 21)) (e, jobject);
		}

		public static void DeleteGlobalRef (IntPtr jobject)
		{
			IntPtr e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, void>) Fn (e, 22)) (e, jobject);
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
			IntPtr e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, void>) Fn (e, 23)) (e, jobject);
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			return GetMethodID (33, kls, name, signature);
		}

		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature)
		{
			return GetMethodID (113, kls, name, signature);
		}

		static IntPtr GetMethodID (int index, IntPtr kls, string name, string signature)
		{
			IntPtr e = Env;
			IntPtr n = Marshal.StringToCoTaskMemUTF8 (name), s = Marshal.StringToCoTaskMemUTF8 (signature);
			IntPtr id = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) Fn (e, index)) (e, kls, n, s);
			Marshal.FreeCoTaskMem (n);
			Marshal.FreeCoTaskMem (s);
			Check (e);
			return id;
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			IntPtr e = Env;
			fixed (JValue* args = parms)
				((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, void>) Fn (e, 63)) (e, jobject, jmethod, args);
			Check (e);
		}

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			IntPtr e = Env;
			byte r;
			fixed (JValue* args = parms)
				r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, byte>) Fn (e, 39)) (e, jobject, jmethod, args);
			Check (e);
			return r != 0;
		}

		internal static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod)
		{
			IntPtr e = Env;
			double r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, double>) Fn (e, 60)) (e, jobject, jmethod, null);
			Check (e);
			return r;
		}

		/// <summary>Returns a local reference.</summary>
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return CallObjectMethod (36, jobject, jmethod, parms);
		}

		/// <summary>Returns a local reference.</summary>
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return CallObjectMethod (116, jclass, jmethod, parms);
		}

		static IntPtr CallObjectMethod (int index, IntPtr target, IntPtr jmethod, JValue[] parms)
		{
			IntPtr e = Env;
			IntPtr r;
			fixed (JValue* args = parms)
				r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Fn (e, index)) (e, target, jmethod, args);
			Check (e);
			return r;
		}

		internal static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			IntPtr e = Env;
			int r;
			fixed (JValue* args = parms)
				r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, int>) Fn (e, 131)) (e, jclass, jmethod, args);
			Check (e);
			return r;
		}

		/// <summary>A new local reference to the object's Java peer, or zero for null.</summary>
		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			if (value == null)
				return IntPtr.Zero;
			IntPtr e = Env;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (e, 25)) (e, value.Handle);
		}

		/// <summary>Allocates an object of the class; FinishCreateInstance runs its constructor.</summary>
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId)
		{
			IntPtr e = Env;
			IntPtr obj = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (e, 27)) (e, jclass);
			Check (e);
			return obj;
		}

		public static IntPtr StartCreateInstance (string jniClassName, string signature)
		{
			IntPtr clazz = FindClass (jniClassName);
			IntPtr obj = StartCreateInstance (clazz, IntPtr.Zero);
			DeleteGlobalRef (clazz);
			return obj;
		}

		/// <summary>An app's own subclass gets an object of the nearest Java class that its type or a base type registers.</summary>
		public static IntPtr StartCreateInstance (Type type, string signature)
		{
			RegisterAttribute register;
			// For an app's subclass, this stub allocates the nearest registered Java class itself,
			// so AppFactory becomes a com/privinex/thermodosdk/ThermodoFactory object;
			// Mono.Android instead instantiates the Java callable wrapper class generated for that
			// subclass.
			while ((register = type.GetCustomAttribute<RegisterAttribute> (false)) == null)
				type = type.BaseType;
			return StartCreateInstance (register.Name, signature);
		}

		public static void FinishCreateInstance (IntPtr instance, string signature)
		{
			IntPtr clazz = GetObjectClass (instance);
			FinishCreateInstance (instance, clazz, GetMethodID (clazz, "<init>", signature));
			DeleteLocalRef (clazz);
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId)
		{
			IntPtr e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, void>) Fn (e, 93)) (e, instance, jclass, constructorId, null);
			Check (e);
		}

		/// <summary>Returns a local reference.</summary>
		internal static IntPtr NewString (string value)
		{
			return CallWithText (167, value);
		}

		/// <summary>FindClass or NewStringUTF: a function of the table that takes one UTF-8 string and returns a local reference.</summary>
		static IntPtr CallWithText (int index, string text)
		{
			IntPtr e = Env;
			IntPtr chars = Marshal.StringToCoTaskMemUTF8 (text);
			IntPtr r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (e, index)) (e, chars);
			Marshal.FreeCoTaskMem (chars);
			Check (e);
			return r;
		}

		/// <summary>The string's text; the local reference is deleted.</summary>
		internal static string GetString (IntPtr jstring)
		{
			IntPtr e = Env;
			IntPtr chars = ((delegate* unmanaged<IntPtr, IntPtr, byte*, IntPtr>) Fn (e, 169)) (e, jstring, null);
			string value = Marshal.PtrToStringUTF8 (chars);
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, void>) Fn (e, 170)) (e, jstring, chars);
			DeleteLocalRef (jstring);
			return value;
		}

		/// <summary>Returns a local reference.</summary>
		internal static IntPtr GetObjectArrayElement (IntPtr array, int index)
		{
			IntPtr e = Env;
			IntPtr element = ((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr>) Fn (e, 173)) (e, array, index);
			Check (e);
			return element;
		}

		internal static void ThrowNew (string jniClassName, string message)
		{
			IntPtr clazz = FindClass (jniClassName);
			IntPtr e = Env;
			IntPtr text = Marshal.StringToCoTaskMemUTF8 (message);
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int>) Fn (e, 14)) (e, clazz, text);
			Marshal.FreeCoTaskMem (text);
			DeleteGlobalRef (clazz);
		}

		internal static void RegisterNative (IntPtr clazz, string name, string signature, IntPtr function)
		{
			IntPtr e = Env;
			var method = new JNINativeMethod {
				name = Marshal.StringToCoTaskMemUTF8 (name),
				signature = Marshal.StringToCoTaskMemUTF8 (signature),
				fnPtr = function,
			};
			((delegate* unmanaged<IntPtr, IntPtr, JNINativeMethod*, int, int>) Fn (e, 215)) (e, clazz, &method, 1);
			Marshal.FreeCoTaskMem (method.name);
			Marshal.FreeCoTaskMem (method.signature);
			Check (e);
		}
	}
}
