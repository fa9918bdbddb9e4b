// Stand-in for the Java SDK com.privinex.thermodosdk: hands out the device sensor and the simulated one.
package com.privinex.thermodosdk;

import android.content.Context;

public class ThermodoFactory {
	public ThermodoFactory () {
	}

	public static Thermodo getThermodoInstance (Context context) {
		return new DeviceThermodo ();
	}

	public static Thermodo getMockThermodoInstance (Context context) {
		return new MockThermodo ();
	}
}
