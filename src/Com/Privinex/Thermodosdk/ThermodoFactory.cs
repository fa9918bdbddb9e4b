/*
 * Exposes the Java factory class, whose two static methods each take an Android Context and return
 * a sensor wrapped as IThermodo. The Java class reference is resolved lazily and cached in
 * java_class_handle. Both the constructor and the static calls resolve and cache their JNI method
 * IDs on first use.
 */
using System;
using Android.Runtime;

namespace Com.Privinex.Thermodosdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.privinex.thermodosdk']/class[@name='ThermodoFactory']"
	[global::Android.Runtime.Register ("com/privinex/thermodosdk/ThermodoFactory", DoNotGenerateAcw=true)]
	public partial class ThermodoFactory : global::Java.Lang.Object {
		/// <summary>
		/// Holds the class handle once FindClass has resolved it; it is zero until the first
		/// class_ref read.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// The ref overload fills java_class_handle on the first call and returns the
				// cached value afterwards.
				return JNIEnv.FindClass ("com/privinex/thermodosdk/ThermodoFactory", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ThermodoFactory); }
		}

		/// <summary>
		/// Wraps an existing Java instance instead of creating a new one.
		/// </summary>
		protected ThermodoFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.privinex.thermodosdk']/class[@name='ThermodoFactory']/constructor[@name='ThermodoFactory' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ThermodoFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, so creating another one
			// would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java instance is created from the subclass's own Java
			// type, so Java sees the derived class.
			if (GetType () != typeof (ThermodoFactory)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// For ThermodoFactory itself, the constructor ID is looked up once and used to create
			// the Java object directly.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Static cache for the getMockThermodoInstance method ID.
		/// </summary>
		static IntPtr id_getMockThermodoInstance_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privinex.thermodosdk']/class[@name='ThermodoFactory']/method[@name='getMockThermodoInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		/// <summary>
		/// Returns a simulated sensor. The result is bound the same way as GetThermodoInstance.
		/// </summary>
		[Register ("getMockThermodoInstance", "(Landroid/content/Context;)Lcom/privinex/thermodosdk/Thermodo;", "")]
		public static global::Com.Privinex.Thermodosdk.IThermodo GetMockThermodoInstance (global::Android.Content.Context p0)
		{
			if (id_getMockThermodoInstance_Landroid_content_Context_ == IntPtr.Zero)
				id_getMockThermodoInstance_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getMockThermodoInstance", "(Landroid/content/Context;)Lcom/privinex/thermodosdk/Thermodo;");
			// The Context is passed as its Java handle. The returned local reference is adopted
			// and wrapped as IThermodo.
			return global::Java.Lang.Object.GetObject<global::Com.Privinex.Thermodosdk.IThermodo>(JNIEnv.CallStaticObjectMethod  (class_ref, id_getMockThermodoInstance_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_getThermodoInstance_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privinex.thermodosdk']/class[@name='ThermodoFactory']/method[@name='getThermodoInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getThermodoInstance", "(Landroid/content/Context;)Lcom/privinex/thermodosdk/Thermodo;", "")]
		public static global::Com.Privinex.Thermodosdk.IThermodo GetThermodoInstance (global::Android.Content.Context p0)
		{
			if (id_getThermodoInstance_Landroid_content_Context_ == IntPtr.Zero)
				id_getThermodoInstance_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getThermodoInstance", "(Landroid/content/Context;)Lcom/privinex/thermodosdk/Thermodo;");
			// Same call pattern as GetMockThermodoInstance, but for Java getThermodoInstance.
			return global::Java.Lang.Object.GetObject<global::Com.Privinex.Thermodosdk.IThermodo>(JNIEnv.CallStaticObjectMethod  (class_ref, id_getThermodoInstance_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

	}
}
