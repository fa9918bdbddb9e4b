/*
 * Binds a Java temperature sensor API for managed callers: IThermodo is the sensor interface,
 * IThermodoListener receives its callbacks, and Thermodo holds its error codes. Each interface has
 * an Invoker that wraps a Java object reaching managed code, so managed calls go out through JNI.
 * Each Invoker also has static n_ methods that Java calls back into, which dispatch to the managed
 * implementation. Method IDs are looked up on first use and cached per instance against class_ref,
 * which every invoker must hold from construction until Dispose.
 */
using System;
using System.Linq;
using Android.Runtime;

namespace Com.Privinex.Thermodosdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.privinex.thermodosdk']/class[@name='Thermodo']"
	[global::System.ObsoleteAttribute(@"Use the 'Thermodo' type. This type will be removed in Mono for Android 5.0.")]
	public abstract partial class ThermodoConsts : global::Com.Privinex.Thermodosdk.Thermodo {

		/// <summary>
		/// The type is abstract and its constructor is private, so it can never be instantiated or
		/// subclassed. It only re-exposes Thermodo's constants through inheritance.
		/// </summary>
		private ThermodoConsts ()
		{
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.privinex.thermodosdk']/interface[@name='ThermodoListener']"
	[global::Android.Runtime.Register("com/privinex/thermodosdk/ThermodoListener", "", "Com.Privinex.Thermodosdk.IThermodoListenerInvoker")]
	public partial interface IThermodoListener : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privinex.thermodosdk']/interface[@name='ThermodoListener']/method[@name='onErrorOccurred' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register("onErrorOccurred", "(I)V", "GetOnErrorOccurred_IHandler:Com.Privinex.Thermodosdk.IThermodoListenerInvoker, SensorApp.Droid.Thermodo")]
		void OnErrorOccurred(int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privinex.thermodosdk']/interface[@name='ThermodoListener']/method[@name='onStartedMeasuring' and count(parameter)=0]"
		[global::Android.Runtime.Register("onStartedMeasuring", "()V", "GetOnStartedMeasuringHandler:Com.Privinex.Thermodosdk.IThermodoListenerInvoker, SensorApp.Droid.Thermodo")]
		void OnStartedMeasuring();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privinex.thermodosdk']/interface[@name='ThermodoListener']/method[@name='onStoppedMeasuring' and count(parameter)=0]"
		[global::Android.Runtime.Register("onStoppedMeasuring", "()V", "GetOnStoppedMeasuringHandler:Com.Privinex.Thermodosdk.IThermodoListenerInvoker, SensorApp.Droid.Thermodo")]
		void OnStoppedMeasuring();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privinex.thermodosdk']/interface[@name='ThermodoListener']/method[@name='onTemperatureMeasured' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register("onTemperatureMeasured", "(F)V", "GetOnTemperatureMeasured_FHandler:Com.Privinex.Thermodosdk.IThermodoListenerInvoker, SensorApp.Droid.Thermodo")]
		void OnTemperatureMeasured(float p0);
	}

	/// <summary>
	/// DoNotGenerateAcw means no Java class is emitted for this type, because it only wraps an
	/// existing Java object that implements ThermodoListener. The interface's Register attribute
	/// names this class as its invoker, and its handler strings name the static Get...Handler
	/// methods below.
	/// </summary>
	[global::Android.Runtime.Register ("com/privinex/thermodosdk/ThermodoListener", DoNotGenerateAcw=true)]
	internal class IThermodoListenerInvoker : global::Java.Lang.Object, global::Com.Privinex.Thermodosdk.IThermodoListener {
		/// <summary>
		/// Resolved once when the type initializes, and used only by Validate to type-check
		/// incoming handles.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/privinex/thermodosdk/ThermodoListener");

		/// <summary>
		/// Global reference to the wrapped object's actual runtime class, which may be a subclass
		/// of the interface. Every method ID is looked up on it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the existing managed peer for the handle if there is one, or wraps it otherwise.
		/// transfer says whether the caller's reference is adopted or only borrowed.
		/// </summary>
		public static global::Com.Privinex.Thermodosdk.IThermodoListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Privinex.Thermodosdk.IThermodoListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor call, so a handle of the wrong Java type throws before
		/// the base class adopts it. The message names the actual Java class found and the expected
		/// one.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.privinex.thermodosdk.ThermodoListener"));
			return handle;
		}

		/// <summary>
		/// The global class reference is not owned by the base class, so it has to be deleted here
		/// before base disposal.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field makes a second Dispose call skip the delete instead of freeing the
			// reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IThermodoListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			: base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is only valid in the current JNI frame.
			// It is promoted to a global one so later method-ID lookups still work, and then freed
			// so it does not hold a slot in the local-reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports the wrapped object's own class and this invoker type to the Java.Lang.Object
		/// machinery.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IThermodoListenerInvoker); }
		}


		/// <summary>
		/// Kept in a static field so the delegate is built only once and stays reachable for as
		/// long as native code may call it.
		/// </summary>
		static Delegate cb_onErrorOccurred_I;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by name when a managed IThermodoListener implementation is registered with
		/// Java. It lazily wraps n_OnErrorOccurred_I as a native callback.
		/// </summary>
		static Delegate GetOnErrorOccurred_IHandler ()
		{
			if (cb_onErrorOccurred_I == null)
				cb_onErrorOccurred_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnErrorOccurred_I);
			return cb_onErrorOccurred_I;
		}

		/// <summary>
		/// Entry point for Java calling onErrorOccurred(int) on a managed listener. The this-handle
		/// is only borrowed from the JNI call, hence DoNotTransfer, and the call goes on to the
		/// managed implementation.
		/// </summary>
		static void n_OnErrorOccurred_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Privinex.Thermodosdk.IThermodoListener __this = global::Java.Lang.Object.GetObject<global::Com.Privinex.Thermodosdk.IThermodoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnErrorOccurred (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means the method ID has not been looked up yet. The first call fills it from
		/// class_ref, and later calls reuse it.
		/// </summary>
		IntPtr id_onErrorOccurred_I;
		public void OnErrorOccurred (int p0)
		{
			if (id_onErrorOccurred_I == IntPtr.Zero)
				id_onErrorOccurred_I = JNIEnv.GetMethodID (class_ref, "onErrorOccurred", "(I)V");
			// The argument array has to match the "(I)V" signature: one int in position 0.
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onErrorOccurred_I, __args);
		}

		/// <summary>
		/// Same caching as cb_onErrorOccurred_I, for the no-argument start callback.
		/// </summary>
		static Delegate cb_onStartedMeasuring;
#pragma warning disable 0169
		static Delegate GetOnStartedMeasuringHandler ()
		{
			if (cb_onStartedMeasuring == null)
				cb_onStartedMeasuring = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStartedMeasuring);
			return cb_onStartedMeasuring;
		}

		/// <summary>
		/// Java-to-managed path for onStartedMeasuring. It has no arguments beyond the borrowed
		/// this-handle.
		/// </summary>
		static void n_OnStartedMeasuring (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privinex.Thermodosdk.IThermodoListener __this = global::Java.Lang.Object.GetObject<global::Com.Privinex.Thermodosdk.IThermodoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStartedMeasuring ();
		}
#pragma warning restore 0169

		IntPtr id_onStartedMeasuring;
		/// <summary>
		/// A no-argument void call, so no JValue array is built.
		/// </summary>
		public void OnStartedMeasuring ()
		{
			if (id_onStartedMeasuring == IntPtr.Zero)
				id_onStartedMeasuring = JNIEnv.GetMethodID (class_ref, "onStartedMeasuring", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onStartedMeasuring);
		}

		static Delegate cb_onStoppedMeasuring;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_OnStoppedMeasuring once and returns the cached delegate after that.
		/// </summary>
		static Delegate GetOnStoppedMeasuringHandler ()
		{
			if (cb_onStoppedMeasuring == null)
				cb_onStoppedMeasuring = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStoppedMeasuring);
			return cb_onStoppedMeasuring;
		}

		static void n_OnStoppedMeasuring (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privinex.Thermodosdk.IThermodoListener __this = global::Java.Lang.Object.GetObject<global::Com.Privinex.Thermodosdk.IThermodoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStoppedMeasuring ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Filled on the first OnStoppedMeasuring call from class_ref.
		/// </summary>
		IntPtr id_onStoppedMeasuring;
		public void OnStoppedMeasuring ()
		{
			if (id_onStoppedMeasuring == IntPtr.Zero)
				id_onStoppedMeasuring = JNIEnv.GetMethodID (class_ref, "onStoppedMeasuring", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onStoppedMeasuring);
		}

		static Delegate cb_onTemperatureMeasured_F;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type Action&lt;IntPtr, IntPtr, float&gt; must line up with the "(F)V"
		/// signature: JNI env, this, float.
		/// </summary>
		static Delegate GetOnTemperatureMeasured_FHandler ()
		{
			if (cb_onTemperatureMeasured_F == null)
				cb_onTemperatureMeasured_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_OnTemperatureMeasured_F);
			return cb_onTemperatureMeasured_F;
		}

		/// <summary>
		/// Forwards Java's float reading unchanged to the managed OnTemperatureMeasured.
		/// </summary>
		static void n_OnTemperatureMeasured_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Privinex.Thermodosdk.IThermodoListener __this = global::Java.Lang.Object.GetObject<global::Com.Privinex.Thermodosdk.IThermodoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnTemperatureMeasured (p0);
		}
#pragma warning restore 0169

		IntPtr id_onTemperatureMeasured_F;
		public void OnTemperatureMeasured (float p0)
		{
			if (id_onTemperatureMeasured_F == IntPtr.Zero)
				id_onTemperatureMeasured_F = JNIEnv.GetMethodID (class_ref, "onTemperatureMeasured", "(F)V");
			// A single float argument packed per "(F)V".
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onTemperatureMeasured_F, __args);
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.privinex.thermodosdk']/interface[@name='Thermodo']"
	[global::Android.Runtime.Register("com/privinex/thermodosdk/Thermodo", "", "Com.Privinex.Thermodosdk.IThermodoInvoker")]
	public partial interface IThermodo : global::Android.Runtime.IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privinex.thermodosdk']/interface[@name='Thermodo']/method[@name='isMeasuring' and count(parameter)=0]"
		bool IsMeasuring {
			// The handler string pairs this getter with GetIsMeasuringHandler in IThermodoInvoker,
			// so Java calls to isMeasuring reach a managed implementation.
			[global::Android.Runtime.Register ("isMeasuring", "()Z", "GetIsMeasuringHandler:Com.Privinex.Thermodosdk.IThermodoInvoker, SensorApp.Droid.Thermodo")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privinex.thermodosdk']/interface[@name='Thermodo']/method[@name='isRunning' and count(parameter)=0]"
		bool IsRunning {
			// Maps to Java isRunning(); it is a separate Java method from isMeasuring, and each is
			// queried on its own.
			[global::Android.Runtime.Register ("isRunning", "()Z", "GetIsRunningHandler:Com.Privinex.Thermodosdk.IThermodoInvoker, SensorApp.Droid.Thermodo")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privinex.thermodosdk']/interface[@name='Thermodo']/method[@name='getThermodoListener' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privinex.thermodosdk']/interface[@name='Thermodo']/method[@name='setThermodoListener' and count(parameter)=1 and parameter[1][@type='com.privinex.thermodosdk.ThermodoListener']]"
		global::Com.Privinex.Thermodosdk.IThermodoListener ThermodoListener {
			// The getter and setter of this one managed property map to two Java methods,
			// getThermodoListener and setThermodoListener, each with its own handler.
			[global::Android.Runtime.Register ("getThermodoListener", "()Lcom/privinex/thermodosdk/ThermodoListener;", "GetGetThermodoListenerHandler:Com.Privinex.Thermodosdk.IThermodoInvoker, SensorApp.Droid.Thermodo")]
			get;
			// The setter's handler name encodes the Java parameter type, matching the
			// n_SetThermodoListener_... method in the invoker.
			[global::Android.Runtime.Register ("setThermodoListener", "(Lcom/privinex/thermodosdk/ThermodoListener;)V", "GetSetThermodoListener_Lcom_privinex_thermodosdk_ThermodoListener_Handler:Com.Privinex.Thermodosdk.IThermodoInvoker, SensorApp.Droid.Thermodo")]
			set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privinex.thermodosdk']/interface[@name='Thermodo']/method[@name='start' and count(parameter)=0]"
		[global::Android.Runtime.Register("start", "()V", "GetStartHandler:Com.Privinex.Thermodosdk.IThermodoInvoker, SensorApp.Droid.Thermodo")]
		void Start();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privinex.thermodosdk']/interface[@name='Thermodo']/method[@name='stop' and count(parameter)=0]"
		[global::Android.Runtime.Register("stop", "()V", "GetStopHandler:Com.Privinex.Thermodosdk.IThermodoInvoker, SensorApp.Droid.Thermodo")]
		void Stop();

	}

	/// <summary>
	/// Wraps a Java object implementing the sensor interface, for example one returned by
	/// ThermodoFactory. Its structure mirrors IThermodoListenerInvoker: validated handle, global
	/// class_ref, and lazily cached method IDs.
	/// </summary>
	[global::Android.Runtime.Register ("com/privinex/thermodosdk/Thermodo", DoNotGenerateAcw=true)]
	internal class IThermodoInvoker : global::Java.Lang.Object, global::Com.Privinex.Thermodosdk.IThermodo {
		/// <summary>
		/// Resolved once per type and used only by Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/privinex/thermodosdk/Thermodo");

		/// <summary>
		/// Global reference to the runtime class of the wrapped sensor. It is deleted in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static global::Com.Privinex.Thermodosdk.IThermodo GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Privinex.Thermodosdk.IThermodo> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles whose Java object does not implement the sensor interface, throwing
		/// InvalidCastException before the base constructor takes the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.privinex.thermodosdk.Thermodo"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Cleared after deletion so repeated disposal does not delete it again.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IThermodoInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			: base (Validate (handle), transfer)
		{
			// Local class reference promoted to a global one and then released, as in
			// IThermodoListenerInvoker.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IThermodoInvoker); }
		}


		static Delegate cb_isMeasuring;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_IsMeasuring as a Func returning bool, because isMeasuring has signature "()Z".
		/// </summary>
		static Delegate GetIsMeasuringHandler ()
		{
			if (cb_isMeasuring == null)
				cb_isMeasuring = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMeasuring);
			return cb_isMeasuring;
		}

		/// <summary>
		/// Lets Java read IsMeasuring from a managed implementation of the sensor interface.
		/// </summary>
		static bool n_IsMeasuring (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privinex.Thermodosdk.IThermodo __this = global::Java.Lang.Object.GetObject<global::Com.Privinex.Thermodosdk.IThermodo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsMeasuring;
		}
#pragma warning restore 0169

		IntPtr id_isMeasuring;
		public bool IsMeasuring {
			get {
				if (id_isMeasuring == IntPtr.Zero)
					id_isMeasuring = JNIEnv.GetMethodID (class_ref, "isMeasuring", "()Z");
				// The value is not cached: every read makes a fresh JNI call to isMeasuring.
				return JNIEnv.CallBooleanMethod (Handle, id_isMeasuring);
			}
		}

		static Delegate cb_isRunning;
#pragma warning disable 0169
		static Delegate GetIsRunningHandler ()
		{
			if (cb_isRunning == null)
				cb_isRunning = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRunning);
			return cb_isRunning;
		}

		static bool n_IsRunning (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privinex.Thermodosdk.IThermodo __this = global::Java.Lang.Object.GetObject<global::Com.Privinex.Thermodosdk.IThermodo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsRunning;
		}
#pragma warning restore 0169

		IntPtr id_isRunning;
		public bool IsRunning {
			get {
				if (id_isRunning == IntPtr.Zero)
					id_isRunning = JNIEnv.GetMethodID (class_ref, "isRunning", "()Z");
				// Every read calls Java isRunning through JNI; only the method ID is cached.
				return JNIEnv.CallBooleanMethod (Handle, id_isRunning);
			}
		}

		static Delegate cb_getThermodoListener;
#pragma warning disable 0169
		static Delegate GetGetThermodoListenerHandler ()
		{
			if (cb_getThermodoListener == null)
				cb_getThermodoListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetThermodoListener);
			return cb_getThermodoListener;
		}

		/// <summary>
		/// Returns the listener to Java as a new local JNI reference, so Java receives an object
		/// handle and not a managed object.
		/// </summary>
		static IntPtr n_GetThermodoListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privinex.Thermodosdk.IThermodo __this = global::Java.Lang.Object.GetObject<global::Com.Privinex.Thermodosdk.IThermodo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ThermodoListener);
		}
#pragma warning restore 0169

		static Delegate cb_setThermodoListener_Lcom_privinex_thermodosdk_ThermodoListener_;
#pragma warning disable 0169
		static Delegate GetSetThermodoListener_Lcom_privinex_thermodosdk_ThermodoListener_Handler ()
		{
			if (cb_setThermodoListener_Lcom_privinex_thermodosdk_ThermodoListener_ == null)
				cb_setThermodoListener_Lcom_privinex_thermodosdk_ThermodoListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetThermodoListener_Lcom_privinex_thermodosdk_ThermodoListener_);
			return cb_setThermodoListener_Lcom_privinex_thermodosdk_ThermodoListener_;
		}

		/// <summary>
		/// Java-to-managed setter. Both the sensor handle and the listener handle are borrowed, so
		/// neither is adopted.
		/// </summary>
		static void n_SetThermodoListener_Lcom_privinex_thermodosdk_ThermodoListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privinex.Thermodosdk.IThermodo __this = global::Java.Lang.Object.GetObject<global::Com.Privinex.Thermodosdk.IThermodo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Privinex.Thermodosdk.IThermodoListener p0 = global::Java.Lang.Object.GetObject<global::Com.Privinex.Thermodosdk.IThermodoListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ThermodoListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter have separate method IDs, each filled on its first use.
		/// </summary>
		IntPtr id_getThermodoListener;
		IntPtr id_setThermodoListener_Lcom_privinex_thermodosdk_ThermodoListener_;
		public global::Com.Privinex.Thermodosdk.IThermodoListener ThermodoListener {
			get {
				if (id_getThermodoListener == IntPtr.Zero)
					id_getThermodoListener = JNIEnv.GetMethodID (class_ref, "getThermodoListener", "()Lcom/privinex/thermodosdk/ThermodoListener;");
				// The local reference returned by getThermodoListener is adopted with
				// TransferLocalRef. An existing managed peer is returned if there is one;
				// otherwise an IThermodoListenerInvoker wraps it.
				return global::Java.Lang.Object.GetObject<global::Com.Privinex.Thermodosdk.IThermodoListener> (JNIEnv.CallObjectMethod  (Handle, id_getThermodoListener), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setThermodoListener_Lcom_privinex_thermodosdk_ThermodoListener_ == IntPtr.Zero)
					id_setThermodoListener_Lcom_privinex_thermodosdk_ThermodoListener_ = JNIEnv.GetMethodID (class_ref, "setThermodoListener", "(Lcom/privinex/thermodosdk/ThermodoListener;)V");
				JValue[] __args = new JValue [1];
				// JValue carries the listener's Java handle. This works because IThermodoListener
				// extends IJavaObject, so every listener has one.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setThermodoListener_Lcom_privinex_thermodosdk_ThermodoListener_, __args);
			}
		}

		static Delegate cb_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			// Lazily wraps n_Start for native registration.
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
			return cb_start;
		}

		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privinex.Thermodosdk.IThermodo __this = global::Java.Lang.Object.GetObject<global::Com.Privinex.Thermodosdk.IThermodo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start ();
		}
#pragma warning restore 0169

		IntPtr id_start;
		public void Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
			// Calls Java start() on the wrapped sensor; any listener callbacks come back through
			// IThermodoListener.
			JNIEnv.CallVoidMethod  (Handle, id_start);
		}

		static Delegate cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_stop;
		}

		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privinex.Thermodosdk.IThermodo __this = global::Java.Lang.Object.GetObject<global::Com.Privinex.Thermodosdk.IThermodo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
#pragma warning restore 0169

		IntPtr id_stop;
		public void Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
			// Calls Java stop() with no arguments.
			JNIEnv.CallVoidMethod  (Handle, id_stop);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.privinex.thermodosdk']/class[@name='Thermodo']"
	[global::Android.Runtime.Register("com/privinex/thermodosdk/Thermodo")]
	public abstract partial class Thermodo {
		// The following are fields from: com.privinex.thermodosdk.Thermodo
		[global::Android.Runtime.Register ("ERROR_AUDIO_FOCUS_GAIN_FAILED")]
		public const int ErrorAudioFocusGainFailed = 100;

		/// <summary>
		/// The codes are not in declaration order: 100 is declared first, then 102, then 101.
		/// </summary>
		[global::Android.Runtime.Register ("ERROR_AUDIO_RECORD_FAILURE")]
		public const int ErrorAudioRecordFailure = 102;

		[global::Android.Runtime.Register ("ERROR_SET_MAX_VOLUME_FAILED")]
		public const int ErrorSetMaxVolumeFailed = 101;

		/// <summary>
		/// An internal constructor means only types in this assembly, such as ThermodoConsts, can
		/// derive from this class.
		/// </summary>
		internal Thermodo ()
		{
		}
	}
}
