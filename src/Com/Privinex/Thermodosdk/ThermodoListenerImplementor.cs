/*
 * Adapts the listener callbacks to managed delegates. IThermodoListenerImplementor is a
 * Java-visible listener whose four callbacks raise delegate fields, passing the sender object
 * stored at construction. ErrorOccurredEventArgs and TemperatureMeasuredEventArgs carry the single
 * int or float argument.
 */
using System;
using Android.Runtime;

namespace Com.Privinex.Thermodosdk
{
	/// <summary>
	/// Carries the int passed to OnErrorOccurred.
	/// </summary>
	public class ErrorOccurredEventArgs : global::System.EventArgs {
		
		public ErrorOccurredEventArgs (int p0)
		{
			this.p0 = p0;
		}
		
		int p0;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privinex.thermodosdk']/interface[@name='ThermodoListener']/method[@name='onErrorOccurred' and count(parameter)=1 and parameter[1][@type='int']]"
		public int P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Carries the float reading passed to OnTemperatureMeasured.
	/// </summary>
	public class TemperatureMeasuredEventArgs : global::System.EventArgs {
		
		public TemperatureMeasuredEventArgs (float p0)
		{
			this.p0 = p0;
		}
		
		float p0;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.privinex.thermodosdk']/interface[@name='ThermodoListener']/method[@name='onTemperatureMeasured' and count(parameter)=1 and parameter[1][@type='float']]"
		public float P0 {
			get { return p0; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.privinex.thermodosdk']/interface[@name='ThermodoListener']"
	// The IJavaObject implementation
	[global::Android.Runtime.Register ("mono/com/privinex/thermodosdk/ThermodoListenerImplementor")]
	internal sealed partial class IThermodoListenerImplementor : global::Java.Lang.Object, global::Com.Privinex.Thermodosdk.IThermodoListener {

		/// <summary>
		/// Passed as the sender of every handler this object raises.
		/// </summary>
		object sender;

		/// <summary>
		/// Creates the Java instance by its registered name with a no-argument constructor, then
		/// finishes construction before storing sender.
		/// </summary>
		public IThermodoListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/privinex/thermodosdk/ThermodoListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}
		
		/// <summary>
		/// A public delegate field, not an event, so callers combine handlers with += on the field
		/// itself.
		/// </summary>
		public EventHandler<ErrorOccurredEventArgs> OnErrorOccurredHandler;
#pragma warning disable 3010
		public void OnErrorOccurred (int p0)
		{
			// Copying to a local first means a handler removed between the null check and the call
			// does not cause a null invocation.
			var __h = OnErrorOccurredHandler;
			if (__h != null)
				__h (sender, new ErrorOccurredEventArgs (p0));
		}
#pragma warning restore 3010

		public EventHandler OnStartedMeasuringHandler;
#pragma warning disable 3010
		public void OnStartedMeasuring ()
		{
			var __h = OnStartedMeasuringHandler;
			if (__h != null)
				__h (sender, new System.EventArgs ());
		}
#pragma warning restore 3010

		public EventHandler OnStoppedMeasuringHandler;
#pragma warning disable 3010
		public void OnStoppedMeasuring ()
		{
			var __h = OnStoppedMeasuringHandler;
			if (__h != null)
				__h (sender, new System.EventArgs ());
		}
#pragma warning restore 3010

		public EventHandler<TemperatureMeasuredEventArgs> OnTemperatureMeasuredHandler;
#pragma warning disable 3010
		/// <summary>
		/// Raises OnTemperatureMeasuredHandler, wrapping the reading in new event args on each
		/// call.
		/// </summary>
		public void OnTemperatureMeasured (float p0)
		{
			var __h = OnTemperatureMeasuredHandler;
			if (__h != null)
				__h (sender, new TemperatureMeasuredEventArgs (p0));
		}
#pragma warning restore 3010
		/// <summary>
		/// True only when all four handler fields are null, for example once every handler has been
		/// removed.
		/// </summary>
		internal static bool __IsEmpty (IThermodoListenerImplementor value)
		{
			return value.OnErrorOccurredHandler == null &&
				value.OnStartedMeasuringHandler == null &&
				value.OnStoppedMeasuringHandler == null &&
				value.OnTemperatureMeasuredHandler == null;
		}
	}
}
