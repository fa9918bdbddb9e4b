// An app's part: gets the simulated sensor, or with the argument "device" the device sensor, listens to it,
// starts it and stops it after five temperatures or an error.
using System;
using System.Globalization;
using System.Threading;
using Android.Content;
using Com.Privinex.Thermodosdk;

class Listener : Java.Lang.Object, IThermodoListener {
	/// <summary>
	/// Counts temperature callbacks. Because of the pre-increment, only the fifth temperature sets
	/// Done; later ones just print.
	/// </summary>
	int temperatures;

	public ManualResetEventSlim Done { get; } = new ManualResetEventSlim ();

	public void OnStartedMeasuring ()
	{
		Console.WriteLine ("started measuring");
	}

	public void OnTemperatureMeasured (float temperature)
	{
		// InvariantCulture keeps the decimal point a dot in every locale, so 21.5 prints as "21.5
		// °C" and never as "21,5 °C".
		Console.WriteLine ("temperature: " + temperature.ToString (CultureInfo.InvariantCulture) + " °C");
		if (++temperatures == 5)
			Done.Set ();
	}

	public void OnStoppedMeasuring ()
	{
		Console.WriteLine ("stopped measuring");
	}

	public void OnErrorOccurred (int errorCode)
	{
		// The three known codes print as their constant's name; any other code prints as its plain
		// number.
		string name = errorCode switch {
			Thermodo.ErrorAudioFocusGainFailed => nameof (Thermodo.ErrorAudioFocusGainFailed),
			Thermodo.ErrorSetMaxVolumeFailed => nameof (Thermodo.ErrorSetMaxVolumeFailed),
			Thermodo.ErrorAudioRecordFailure => nameof (Thermodo.ErrorAudioRecordFailure),
			_ => errorCode.ToString (CultureInfo.InvariantCulture),
		};
		Console.WriteLine ("error: " + name);
		Done.Set ();
	}
}

static class Program {
	static int Main (string[] args)
	{
		var context = new Context ();
		IThermodo thermodo = args.Length > 0 && args [0] == "device"
			? ThermodoFactory.GetThermodoInstance (context)
			: ThermodoFactory.GetMockThermodoInstance (context);
		var listener = new Listener ();
		thermodo.ThermodoListener = listener;

		thermodo.Start ();
		Console.WriteLine ($"IsRunning: {thermodo.IsRunning}, IsMeasuring: {thermodo.IsMeasuring}");
		// Wait has no timeout, so Main goes on to Stop only after the fifth temperature or an
		// error has set Done.
		listener.Done.Wait ();
		thermodo.Stop ();
		Console.WriteLine ($"IsRunning: {thermodo.IsRunning}, IsMeasuring: {thermodo.IsMeasuring}");
		return 0;
	}
}
