// Stand-in for the Java half of the Android runtime (Mono.Android): the Java peer of an app's own C# object
// is a Proxy that implements the Java interfaces of its class, and each call on it goes to C# through invoke.
package mono.android;

import java.lang.invoke.MethodType;
import java.lang.reflect.InvocationHandler;
import java.lang.reflect.Method;
import java.lang.reflect.Proxy;

public final class PeerHandler implements InvocationHandler {
	private final int id;

	private PeerHandler (int id) {
		this.id = id;
	}

	/** interfaces: JNI class names, joined by ';'. */
	public static Object create (int id, String interfaces) throws ClassNotFoundException {
		String[] names = interfaces.isEmpty () ? new String [0] : interfaces.split (";");
		Class<?>[] types = new Class<?> [names.length];
		for (int i = 0; i < names.length; i++)
			types [i] = Class.forName (names [i].replace ('/', '.'));
		return Proxy.newProxyInstance (PeerHandler.class.getClassLoader (), types, new PeerHandler (id));
	}

	/** The id of the C# object whose peer o is, or 0. */
	public static int idOf (Object o) {
		return Proxy.isProxyClass (o.getClass ()) && Proxy.getInvocationHandler (o) instanceof PeerHandler h ? h.id : 0;
	}

	public Object invoke (Object proxy, Method method, Object[] args) {
		if (method.getDeclaringClass () == Object.class) {
			switch (method.getName ()) {
				case "equals": return proxy == args [0];
				case "hashCode": return System.identityHashCode (proxy);
				default: return "peer " + id;
			}
		}
		String signature = MethodType.methodType (method.getReturnType (), method.getParameterTypes ()).toMethodDescriptorString ();
		return invoke (id, proxy, method.getDeclaringClass ().getName ().replace ('.', '/'), method.getName (), signature,
				args == null ? new Object [0] : args);
	}

	private static native Object invoke (int id, Object proxy, String type, String name, String signature, Object[] args);
}
