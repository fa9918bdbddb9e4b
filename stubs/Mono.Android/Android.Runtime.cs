// Stand-in for the Android runtime (Mono.Android): the small types of Android.Runtime that the binding uses.
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime {

	/// <summary>
	/// Names the Java class, method or field that a C# member stands for. On an interface, Connector names the
	/// invoker type; on an interface method, "GetXHandler:Type, Assembly", the method that hands out its native delegate.
	/// </summary>
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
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

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	/// <summary>JNI's jvalue: one argument of a call, 8 bytes.</summary>
	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JValue {
		[FieldOffset (0)] int i;
		[FieldOffset (0)] float f;
		[FieldOffset (0)] IntPtr l;
		[FieldOffset (0)] byte z;

		public JValue (int value) : this ()
		{
			i = value;
		}

		public JValue (float value) : this ()
		{
			f = value;
		}

		public JValue (IJavaObject value) : this (value == null ? IntPtr.Zero : value.Handle)
		{
		}

		internal JValue (IntPtr value) : this ()
		{
			l = value;
		}

		internal JValue (bool value) : this ()
		{
			z = value ? (byte) 1 : (byte) 0;
		}
	}

	public static class JNINativeWrapper {
		/// <summary>The runtime's dispatcher (Java.Lang.Object.Dispatch) already turns a .NET exception into a Java one.</summary>
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}
}
