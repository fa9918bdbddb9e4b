// Stand-in for Android's android.content.Context: the object an app passes to the SDK. It carries nothing here.
package android.content;

public class Context {
	public Context () {
	}
}
