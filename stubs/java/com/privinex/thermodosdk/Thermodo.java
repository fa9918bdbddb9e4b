// Stand-in for the Java SDK com.privinex.thermodosdk: a temperature sensor, as the binding in src/ binds it.
package com.privinex.thermodosdk;

public interface Thermodo {
	int ERROR_AUDIO_FOCUS_GAIN_FAILED = 100;
	int ERROR_SET_MAX_VOLUME_FAILED = 101;
	int ERROR_AUDIO_RECORD_FAILURE = 102;

	boolean isMeasuring ();
	boolean isRunning ();
	ThermodoListener getThermodoListener ();
	void setThermodoListener (ThermodoListener listener);
	void start ();
	void stop ();
}
