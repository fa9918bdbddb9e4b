// Stand-in for the Android runtime (Mono.Android): Java.Lang.Object, a C# object bound to a Java object. An app's
// own object gets a Java peer (mono.android.PeerHandler in stubs/java) whose calls reach C# through the connectors
// that the binding's interfaces name, as on Android.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public unsafe class Object : IJavaObject {
		/// <summary>The app's objects by the id their Java peer carries: each stays alive while its peer may call it, until Dispose.</summary>
		static readonly Dictionary<int, Object> peers = new Dictionary<int, Object> ();
		static readonly ConcurrentDictionary<(Type, string, string, string), Delegate> handlers = new ConcurrentDictionary<(Type, string, string, string), Delegate> ();
		static readonly IntPtr peer_class, id_create, id_idOf, id_doubleValue, id_booleanValue, boolean_class, id_valueOf;
		static int last_id;

		int id;

		static Object ()
		{
			peer_class = JNIEnv.FindClass ("mono/android/PeerHandler");
			id_create = JNIEnv.GetStaticMethodID (peer_class, "create", "(ILjava/lang/String;)Ljava/lang/Object;");
			id_idOf = JNIEnv.GetStaticMethodID (peer_class, "idOf", "(Ljava/lang/Object;)I");
			id_doubleValue = JNIEnv.GetMethodID (JNIEnv.FindClass ("java/lang/Number"), "doubleValue", "()D");
			boolean_class = JNIEnv.FindClass ("java/lang/Boolean");
			id_booleanValue = JNIEnv.GetMethodID (boolean_class, "booleanValue", "()Z");
			id_valueOf = JNIEnv.GetStaticMethodID (boolean_class, "valueOf", "(Z)Ljava/lang/Boolean;");
			JNIEnv.RegisterNative (peer_class, "invoke", "(ILjava/lang/Object;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)Ljava/lang/Object;",
				(IntPtr) (delegate* unmanaged<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) &Dispatch);
		}

		/// <summary>An app's own object: its Java peer implements each Java interface that its class implements.</summary>
		public Object ()
		{
			string interfaces = string.Join (";", GetType ().GetInterfaces ()
				.Select (i => i.GetCustomAttribute<RegisterAttribute> ()?.Name).Where (name => name != null));
			lock (peers) {
				id = ++last_id;
				peers [id] = this;
			}
			IntPtr names = JNIEnv.NewString (interfaces);
			SetHandle (JNIEnv.CallStaticObjectMethod (peer_class, id_create, new JValue (id), new JValue (names)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (names);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		/// <summary>A global reference to the Java object, zero once disposed.</summary>
		public IntPtr Handle { get; private set; }

		protected virtual IntPtr ThresholdClass {
			get { return IntPtr.Zero; }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		/// <summary>Takes a global reference of its own; a transferred local reference is released.</summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return;
			Handle = JNIEnv.NewGlobalRef (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (value);
		}

		public void Dispose ()
		{
			Dispose (true);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (Handle == IntPtr.Zero)
				return;
			lock (peers)
				peers.Remove (id);
			JNIEnv.DeleteGlobalRef (Handle);
			Handle = IntPtr.Zero;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		/// <summary>
		/// Null for a zero handle; the app's object itself for its Java peer; else a new wrapper: of the type that a
		/// registered package maps the Java class to, or of T, or for an interface, of the invoker that its [Register] names.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			int peer_id = JNIEnv.CallStaticIntMethod (peer_class, id_idOf, new JValue (handle));
			Object peer = null;
			lock (peers)
				peers.TryGetValue (peer_id, out peer);
			if (peer != null) {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef (handle);
				return (T) (object) peer;
			}
			Type type = Java.Interop.TypeManager.GetJavaToManagedType (handle);
			if (type == null || !typeof (T).IsAssignableFrom (type))
				type = typeof (T);
			if (type.IsInterface)
				type = type.Assembly.GetType (type.GetCustomAttribute<RegisterAttribute> ().Connector, true);
			try {
				return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Throw (e.InnerException);
				throw;
			}
		}

		/// <summary>
		/// PeerHandler.invoke: a Java call on the peer of the app's object <paramref name="id"/>. It goes to the delegate
		/// that the connector of the interface method's [Register] hands out, with this thread's JNIEnv*, the peer and the
		/// arguments unboxed as the delegate's parameters want them. A .NET exception goes back to Java as a RuntimeException.
		/// </summary>
		[UnmanagedCallersOnly]
		static IntPtr Dispatch (IntPtr jnienv, IntPtr klass, int id, IntPtr proxy, IntPtr type, IntPtr name, IntPtr signature, IntPtr args)
		{
			try {
				Object peer;
				lock (peers)
					peers.TryGetValue (id, out peer);
				if (peer == null)
					throw new ObjectDisposedException ("the C# object of Java peer " + id);
				Delegate handler = handlers.GetOrAdd ((peer.GetType (), JNIEnv.GetString (type), JNIEnv.GetString (name), JNIEnv.GetString (signature)), Connect);
				ParameterInfo[] parameters = handler.GetType ().GetMethod ("Invoke").GetParameters ();
				var values = new object [parameters.Length];
				values [0] = jnienv;
				values [1] = proxy;
				for (int i = 2; i < values.Length; i++) {
					IntPtr arg = JNIEnv.GetObjectArrayElement (args, i - 2);
					Type wanted = parameters [i].ParameterType;
					if (wanted == typeof (IntPtr)) {
						values [i] = arg;
						continue;
					}
					values [i] = wanted == typeof (bool)
						? JNIEnv.CallBooleanMethod (arg, id_booleanValue)
						: Convert.ChangeType (JNIEnv.CallDoubleMethod (arg, id_doubleValue), wanted);
					JNIEnv.DeleteLocalRef (arg);
				}
				object result = handler.DynamicInvoke (values);
				if (result is bool b)
					return JNIEnv.CallStaticObjectMethod (boolean_class, id_valueOf, new JValue (b));
				return result is IntPtr r ? r : IntPtr.Zero;
			} catch (Exception e) {
				JNIEnv.ThrowNew ("java/lang/RuntimeException", (e is TargetInvocationException ? e.InnerException : e).ToString ());
				return IntPtr.Zero;
			}
		}

		/// <summary>Resolves "GetXHandler:Type, Assembly" of the [Register] on the method of the Java interface that the class implements.</summary>
		static Delegate Connect ((Type type, string javaType, string name, string signature) call)
		{
			Type iface = call.type.GetInterfaces ().First (i => i.GetCustomAttribute<RegisterAttribute> ()?.Name == call.javaType);
			RegisterAttribute method = iface.GetMethods ().Select (m => m.GetCustomAttribute<RegisterAttribute> ())
				.First (r => r != null && r.Name == call.name && r.Signature == call.signature);
			string[] connector = method.Connector.Split (':', 2);
			MethodInfo getHandler = Type.GetType (connector [1], true).GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			return (Delegate) getHandler.Invoke (null, null);
		}
	}
}
