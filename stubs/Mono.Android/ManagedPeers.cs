// Stand-in for the Android runtime: the Java peers of C# objects that implement the binding's Java interfaces.
// Each one is a java.lang.reflect.Proxy whose handler (mono.android.ManagedProxy) calls back into .NET.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Android.Runtime {

	static unsafe class ManagedPeers {
		static readonly List<(IntPtr Handle, object Peer)> peers = new List<(IntPtr, object)> ();

		internal static IntPtr Create (Java.Lang.Object peer)
		{
			var interfaces = peer.GetType ().GetInterfaces ()
				.Select (i => i.GetCustomAttribute<RegisterAttribute> (false)?.Name)
				.OfType<string> ().ToArray ();
			IntPtr kls = JNIEnv.FindClass ("mono/android/ManagedProxy");
			IntPtr array = JNIEnv.NewArray (interfaces.Select (name => Java.Lang.Object.GetObject<Java.Lang.Class> (JNIEnv.FindClass (name), JniHandleOwnership.DoNotTransfer)).ToArray ());
			long id;
			lock (peers) {
				id = peers.Count;
				peers.Add ((IntPtr.Zero, peer));
			}
			JValue* args = stackalloc JValue [2];
			args [0] = new JValue ((IntPtr) id);
			args [1] = new JValue (array);
			IntPtr local = JNIEnv.CallStaticObjectMethod (kls, JNIEnv.GetStaticMethodID (kls, "create", "(J[Ljava/lang/Class;)Ljava/lang/Object;"), args);
			JNIEnv.DeleteLocalRef (array);
			IntPtr handle = JNIEnv.Own (local, JniHandleOwnership.TransferLocalRef);
			lock (peers)
				peers [(int) id] = (handle, peer);
			return handle;
		}

		// A peer that Dispose released no longer owns its handle, which Java may have given to another object.
		internal static object? Find (IntPtr handle)
		{
			lock (peers)
				return peers.FirstOrDefault (p => p.Handle == ((Java.Lang.Object) p.Peer).Handle && JNIEnv.IsSameObject (p.Handle, handle)).Peer;
		}

		internal static void RegisterNatives (IntPtr kls)
		{
			IntPtr* method = stackalloc IntPtr [3];
			method [0] = Marshal.StringToCoTaskMemUTF8 ("call");
			method [1] = Marshal.StringToCoTaskMemUTF8 ("(JLjava/lang/Object;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)Ljava/lang/Object;");
			method [2] = (IntPtr) (delegate* unmanaged<IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) &Call;
			JNIEnv.RegisterNatives (kls, method, 1);
		}

		// The proxy unboxes a handler's int or boolean result from Java's Integer or Boolean.
		static IntPtr Box (string type, string signature, int value)
		{
			IntPtr kls = JNIEnv.FindClass (type);
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (value);
			return JNIEnv.CallStaticObjectMethod (kls, JNIEnv.GetStaticMethodID (kls, "valueOf", signature), args);
		}

		// Java called a method of a C# object's proxy: the interface member whose Register carries that name
		// and descriptor names, in its connector, the invoker's handler, whose n_ method does the marshalling.
		[UnmanagedCallersOnly]
		static IntPtr Call (IntPtr jnienv, IntPtr kls, long id, IntPtr proxy, IntPtr name, IntPtr descriptor, IntPtr args)
		{
			try {
				object peer;
				lock (peers)
					peer = peers [(int) id].Peer;
				// Java may still hold the proxy of a peer that C# disposed; its handlers could no longer find it.
				if (((Java.Lang.Object) peer).Handle == IntPtr.Zero)
					throw new ObjectDisposedException (peer.GetType ().FullName);
				string? n = JNIEnv.GetString (name, JniHandleOwnership.DoNotTransfer), d = JNIEnv.GetString (descriptor, JniHandleOwnership.DoNotTransfer);
				var (member, register) = peer.GetType ().GetInterfaces ()
					.SelectMany (i => i.GetMethods ().Select (m => (Method: m, Register: m.GetCustomAttribute<RegisterAttribute> ())))
					.First (m => m.Register?.Name == n && m.Register?.Signature == d);
				string[] connector = register!.Connector!.Split (':', 2);
				Type invoker = member.DeclaringType!.Assembly.GetType (connector [1].Split (',') [0].Trim (), true)!;
				var handler = (Delegate) invoker.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)!.Invoke (null, null)!;
				var arguments = new List<object> { jnienv, proxy };
				for (int i = 0; i < JNIEnv.ArrayLength (args); i++)
					arguments.Add (JNIEnv.ArrayElement (args, i));
				return handler.DynamicInvoke (arguments.ToArray ()) switch {
					IntPtr result => result,
					int value => Box ("java/lang/Integer", "(I)Ljava/lang/Integer;", value),
					bool value => Box ("java/lang/Boolean", "(Z)Ljava/lang/Boolean;", value ? 1 : 0),
					_ => IntPtr.Zero,
				};
			} catch (Exception e) {
				if (e is TargetInvocationException && e.InnerException != null)
					e = e.InnerException;
				if (e is Java.Lang.Throwable throwable)
					JNIEnv.Throw (throwable.Handle);
				else
					JNIEnv.ThrowNew ("java/lang/RuntimeException", e.Message);
				return IntPtr.Zero;
			}
		}
	}
}
