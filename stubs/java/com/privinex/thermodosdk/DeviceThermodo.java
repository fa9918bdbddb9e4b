// Stand-in for the plug-in thermometer, a device: this machine has no audio input to read it through,
// so start() reports ERROR_AUDIO_RECORD_FAILURE and the sensor stays neither running nor measuring.
package com.privinex.thermodosdk;

class DeviceThermodo extends BaseThermodo {
	public boolean isMeasuring () {
		return false;
	}

	public boolean isRunning () {
		return false;
	}

	public void start () {
		ThermodoListener l = listener;
		if (l != null)
			l.onErrorOccurred (ERROR_AUDIO_RECORD_FAILURE);
	}

	public void stop () {
	}
}
