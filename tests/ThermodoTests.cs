/*
 * xUnit checks of the Thermodo binding, where every sensor test wires a Listener whose callbacks
 * are queued in a BlockingCollection. The tests read that queue one entry at a time through Next,
 * or all at once through Heard.ToArray. The tests cover the simulated and device sensors, the
 * listener property's round trip, the Java class behind a managed factory subclass, and the
 * refusal to wrap a Context handle.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Com.Privinex.Thermodosdk;
using Xunit;

namespace SensorApp.Droid.Thermodo.Tests {

	/// <summary>An app's own listener: it records each callback, with the temperature or the error code.</summary>
	class Listener : Java.Lang.Object, IThermodoListener {
		/// <summary>
		/// Callbacks may arrive on another thread, and the blocking collection lets the test wait
		/// for them. Error codes are stored as float in Value, which is why the device test
		/// compares against a float cast.
		/// </summary>
		public readonly BlockingCollection<(string Callback, float Value)> Heard = new BlockingCollection<(string, float)> ();

		public void OnErrorOccurred (int p0) => Heard.Add (("error", p0));
		public void OnStartedMeasuring () => Heard.Add (("started", 0));
		public void OnStoppedMeasuring () => Heard.Add (("stopped", 0));
		public void OnTemperatureMeasured (float p0) => Heard.Add (("temperature", p0));

		public (string Callback, float Value) Next ()
		{
			// TryTake with a 10 s timeout turns a callback that never comes into a failed
			// assertion rather than a hung test.
			Assert.True (Heard.TryTake (out var heard, TimeSpan.FromSeconds (10)), "no callback within 10 s");
			return heard;
		}
	}

	class AppFactory : ThermodoFactory {
	}

	public class ThermodoTests {
		[Fact]
		public void SimulatedSensorRunsAndTellsItsListenerStartTemperaturesAndStopInOrder ()
		{
			IThermodo thermodo = ThermodoFactory.GetMockThermodoInstance (new Context ());
			var listener = new Listener ();
			thermodo.ThermodoListener = listener;

			thermodo.Start ();
			Assert.True (thermodo.IsRunning);
			Assert.True (thermodo.IsMeasuring);
			Assert.Equal ("started", listener.Next ().Callback);
			var temperatures = new [] { listener.Next (), listener.Next (), listener.Next () };
			thermodo.Stop ();

			Assert.False (thermodo.IsRunning);
			Assert.False (thermodo.IsMeasuring);
			Assert.All (temperatures, heard => Assert.Equal ("temperature", heard.Callback));
			Assert.All (temperatures, heard => Assert.InRange (heard.Value, 10f, 35f));
			Assert.True (temperatures.Select (heard => heard.Value).Distinct ().Count () > 1, "the temperature does not change");
			// Stop has returned, so what is left arrived after the three reads. It may hold
			// temperatures that came in meanwhile, and stop must be the very last entry.
			var rest = listener.Heard.ToArray ();
			Assert.Equal ("stopped", rest.Last ().Callback);
			Assert.All (rest.SkipLast (1), heard => Assert.Equal ("temperature", heard.Callback));
		}

		[Fact]
		public void DeviceSensorReportsAudioRecordFailureAndDoesNotRun ()
		{
			IThermodo thermodo = ThermodoFactory.GetThermodoInstance (new Context ());
			var listener = new Listener ();
			thermodo.ThermodoListener = listener;

			thermodo.Start ();

			// Heard is read right after Start without waiting, so the failure callback must
			// already have been delivered during Start, and it must be the only one.
			Assert.Equal (new [] { ("error", (float) Com.Privinex.Thermodosdk.Thermodo.ErrorAudioRecordFailure) }, listener.Heard.ToArray ());
			Assert.False (thermodo.IsRunning);
			Assert.False (thermodo.IsMeasuring);
		}

		[Fact]
		public void ThermodoListenerReadsBackTheObjectThatWasSet ()
		{
			IThermodo thermodo = ThermodoFactory.GetMockThermodoInstance (new Context ());
			var listener = new Listener ();

			thermodo.ThermodoListener = listener;
			Assert.Same (listener, thermodo.ThermodoListener);
			thermodo.ThermodoListener = null;
			Assert.Null (thermodo.ThermodoListener);
		}

		[Fact]
		public void NewFactoryMakesAJavaThermodoFactoryAlsoForASubclass ()
		{
			using var factory = new ThermodoFactory ();
			using var subclass = new AppFactory ();

			Assert.Equal ("com/privinex/thermodosdk/ThermodoFactory", JNIEnv.GetClassNameFromInstance (factory.Handle));
			Assert.Equal ("com/privinex/thermodosdk/ThermodoFactory", JNIEnv.GetClassNameFromInstance (subclass.Handle));
		}

		[Fact]
		public void WrappingAnObjectOfAnotherJavaTypeIsRefused ()
		{
			using var context = new Context ();

			// The Context's Java object is neither a Thermodo nor a ThermodoListener, so wrapping
			// it as either interface throws, and the message names both Java types.
			var sensor = Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<IThermodo> (context.Handle, JniHandleOwnership.DoNotTransfer));
			var listener = Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<IThermodoListener> (context.Handle, JniHandleOwnership.DoNotTransfer));

			Assert.Contains ("android/content/Context", sensor.Message);
			Assert.Contains ("com.privinex.thermodosdk.Thermodo'", sensor.Message);
			Assert.Contains ("com.privinex.thermodosdk.ThermodoListener'", listener.Message);
		}
	}
}
