// Stand-in for the Java SDK com.privinex.thermodosdk: the simulated sensor. While it runs, a daemon thread
// hands a room temperature, computed from the time since start(), to the listener every 200 ms.
package com.privinex.thermodosdk;

class MockThermodo extends BaseThermodo {
	private volatile Thread measuring;

	public boolean isMeasuring () {
		return measuring != null;
	}

	public boolean isRunning () {
		return measuring != null;
	}

	public void start () {
		Thread thread = new Thread (this::measure, "MockThermodo");
		thread.setDaemon (true);
		synchronized (this) {
			if (measuring != null)
				return;
			measuring = thread;
		}
		ThermodoListener l = listener;
		if (l != null)
			l.onStartedMeasuring ();
		thread.start ();
	}

	public void stop () {
		Thread thread;
		synchronized (this) {
			thread = measuring;
			measuring = null;
		}
		if (thread == null)
			return;
		thread.interrupt ();
		// Called from a listener on the measuring thread itself, stop() can't wait for it: the loop ends when the callback returns.
		if (thread != Thread.currentThread ()) {
			try {
				thread.join ();
			} catch (InterruptedException e) {
				Thread.currentThread ().interrupt ();
			}
		}
		ThermodoListener l = listener;
		if (l != null)
			l.onStoppedMeasuring ();
	}

	private void measure () {
		long started = System.nanoTime ();
		while (measuring == Thread.currentThread ()) {
			double seconds = (System.nanoTime () - started) / 1e9;
			float temperature = (float) (21.0 + 1.5 * Math.sin (seconds / 4) + 0.2 * Math.sin (seconds * 3));
			ThermodoListener l = listener;
			if (l != null)
				l.onTemperatureMeasured (temperature);
			try {
				Thread.sleep (200);
			} catch (InterruptedException e) {
				return;
			}
		}
	}
}
