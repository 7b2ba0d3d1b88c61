// Stand-in for the Android runtime: the Java peer of a C# object that implements Java interfaces.
// Java calls on the proxy go to the C# object through the native call, which the stand-in registers.
package mono.android;

import java.lang.invoke.MethodType;
import java.lang.reflect.InvocationHandler;
import java.lang.reflect.Method;
import java.lang.reflect.Proxy;

public final class ManagedProxy implements InvocationHandler {
	private final long id;

	private ManagedProxy (long id) {
		this.id = id;
	}

	public static Object create (long id, Class<?>[] interfaces) {
		return Proxy.newProxyInstance (ManagedProxy.class.getClassLoader (), interfaces, new ManagedProxy (id));
	}

	public Object invoke (Object proxy, Method method, Object[] args) {
		if (method.getDeclaringClass () == Object.class && !(method.getName ().equals ("toString") && declaresToString (proxy))) {
			switch (method.getName ()) {
			case "equals": return proxy == args [0];
			case "hashCode": return System.identityHashCode (proxy);
			default: return "ManagedProxy@" + id;
			}
		}
		String descriptor = MethodType.methodType (method.getReturnType (), method.getParameterTypes ()).toMethodDescriptorString ();
		return call (id, proxy, method.getName (), descriptor, args == null ? new Object [0] : args);
	}

	// A proxy gets toString as Object's method even where one of its interfaces declares it.
	private static boolean declaresToString (Object proxy) {
		for (Class<?> type : proxy.getClass ().getInterfaces ()) {
			try {
				type.getDeclaredMethod ("toString");
				return true;
			} catch (NoSuchMethodException e) {
			}
		}
		return false;
	}

	private static native Object call (long id, Object proxy, String name, String descriptor, Object[] args);
}
