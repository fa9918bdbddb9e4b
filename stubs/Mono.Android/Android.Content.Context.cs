// Stand-in for the Android runtime (Mono.Android): Android.Content.Context, an app's context. new Context () makes
// its Java object, android.content.Context of stubs/java.
using Android.Runtime;

namespace Android.Content {

	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public class Context : Java.Lang.Object {
		public Context () : base (JNIEnv.StartCreateInstance ("android/content/Context", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V");
		}
	}
}
