// Stand-in for the Java SDK com.privinex.thermodosdk: what a sensor tells its listener, from its own threads.
package com.privinex.thermodosdk;

public interface ThermodoListener {
	void onErrorOccurred (int errorCode);
	void onStartedMeasuring ();
	void onStoppedMeasuring ();
	void onTemperatureMeasured (float temperature);
}
