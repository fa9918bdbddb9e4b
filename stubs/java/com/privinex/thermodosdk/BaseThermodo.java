// Stand-in for the Java SDK com.privinex.thermodosdk: what both of its sensors share, the listener.
package com.privinex.thermodosdk;

abstract class BaseThermodo implements Thermodo {
	volatile ThermodoListener listener;

	public ThermodoListener getThermodoListener () {
		return listener;
	}

	public void setThermodoListener (ThermodoListener listener) {
		this.listener = listener;
	}
}
