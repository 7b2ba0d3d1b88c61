// Stand-in for the Android runtime: JNIEnv starts Debian's JVM in this process and does every call by JNI.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Android.Runtime {

	/// <summary>
	/// Unlike Mono.Android, whose JNIEnv works inside the Android runtime that already hosts the
	/// app, this stub finds libjvm.so through JAVA_HOME or the java on PATH, creates its own Java
	/// VM on first use and attaches each thread that calls in, keeping the JNI environment pointer
	/// per thread.
	/// </summary>
	public static unsafe class JNIEnv {
		const int Version = 0x00010008;
		static readonly object gate = new object ();
		static IntPtr vm;
		[ThreadStatic] static IntPtr env;
		static readonly ConcurrentDictionary<string, IntPtr> classes = new ConcurrentDictionary<string, IntPtr> ();
		static Dictionary<string, Type[]>? peerTypes;
		static int peerAssemblies;

		static IntPtr Env {
			get {
				if (env == IntPtr.Zero)
					env = Attach ();
				return env;
			}
		}

		static IntPtr Fn (int index) => (*(IntPtr**) Env) [index];

		static IntPtr Attach ()
		{
			lock (gate) {
				if (vm == IntPtr.Zero)
					CreateVM ();
			}
			IntPtr e;
			var invoke = *(IntPtr**) vm;
			if (((delegate* unmanaged<IntPtr, IntPtr*, int, int>) invoke [6]) (vm, &e, Version) != 0)
				((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) invoke [7]) (vm, &e, IntPtr.Zero);
			return e;
		}

		static string FindLibJvm ()
		{
			string? home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (!string.IsNullOrEmpty (home) && File.Exists (Path.Combine (home, "lib/server/libjvm.so")))
				return Path.Combine (home, "lib/server/libjvm.so");
			foreach (string dir in (Environment.GetEnvironmentVariable ("PATH") ?? "").Split (':')) {
				var java = new FileInfo (Path.Combine (dir, "java"));
				if (!java.Exists)
					continue;
				string real = java.ResolveLinkTarget (true)?.FullName ?? java.FullName;
				return Path.Combine (Path.GetDirectoryName (Path.GetDirectoryName (real))!, "lib/server/libjvm.so");
			}
			throw new DllNotFoundException ("libjvm.so not found: set JAVA_HOME or put java on PATH");
		}

		static void CreateVM ()
		{
			// The stub builds the class path from the .jar files in the application's base
			// directory, a step Mono.Android does not take, since Android loads the app's classes
			// itself.
			var create = (delegate* unmanaged<IntPtr*, IntPtr*, void*, int>) NativeLibrary.GetExport (NativeLibrary.Load (FindLibJvm ()), "JNI_CreateJavaVM");
			string[] options = {
				"-Djava.class.path=" + string.Join (":", Directory.GetFiles (AppContext.BaseDirectory, "*.jar")),
			};
			IntPtr* opts = stackalloc IntPtr [options.Length * 2];
			for (int i = 0; i < options.Length; i++) {
				opts [i * 2] = Marshal.StringToCoTaskMemUTF8 (options [i]);
				opts [i * 2 + 1] = IntPtr.Zero;
			}
			// JavaVMInitArgs: version, nOptions, options, ignoreUnrecognized
			IntPtr* args = stackalloc IntPtr [3];
			((int*) args) [0] = Version;
			((int*) args) [1] = options.Length;
			args [1] = (IntPtr) opts;
			args [2] = IntPtr.Zero;
			IntPtr newVm, newEnv;
			int rc = create (&newVm, &newEnv, args);
			if (rc != 0)
				throw new InvalidOperationException ("JNI_CreateJavaVM failed: " + rc);
			vm = newVm;
			env = newEnv;
			ManagedPeers.RegisterNatives (FindClass ("mono/android/ManagedProxy"));
		}

		internal static void Check ()
		{
			IntPtr e = Env;
			IntPtr t = ((delegate* unmanaged<IntPtr, IntPtr>) Fn (15)) (e);
			if (t == IntPtr.Zero)
				return;
			((delegate* unmanaged<IntPtr, void>) Fn (17)) (e);
			throw Java.Lang.Object.GetObject<Java.Lang.Throwable> (t, JniHandleOwnership.TransferLocalRef)!;
		}

		static IntPtr Checked (IntPtr value)
		{
			Check ();
			return value;
		}

		internal static IntPtr FindClass (string name)
		{
			if (classes.TryGetValue (name, out IntPtr cls))
				return cls;
			IntPtr utf8 = Marshal.StringToCoTaskMemUTF8 (name);
			IntPtr local = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (6)) (Env, utf8);
			Marshal.FreeCoTaskMem (utf8);
			Check ();
			cls = NewGlobalRef (local);
			DeleteLocalRef (local);
			return classes.GetOrAdd (name, cls);
		}

		static IntPtr MemberID (int function, IntPtr kls, string name, string signature)
		{
			IntPtr n = Marshal.StringToCoTaskMemUTF8 (name), s = Marshal.StringToCoTaskMemUTF8 (signature);
			IntPtr id = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) Fn (function)) (Env, kls, n, s);
			Marshal.FreeCoTaskMem (n);
			Marshal.FreeCoTaskMem (s);
			return Checked (id);
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => MemberID (33, kls, name, signature);

		internal static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => MemberID (113, kls, name, signature);

		internal static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => MemberID (144, kls, name, signature);

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => CallObjectMethod (jobject, jmethod, null);

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
			=> Checked (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Fn (36)) (Env, jobject, jmethod, parms));

		static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr kls, IntPtr jmethod)
			=> Checked (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Fn (66)) (Env, jobject, kls, jmethod, null));

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) => CallBooleanMethod (jobject, jmethod, null);

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			byte r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, byte>) Fn (39)) (Env, jobject, jmethod, parms);
			Check ();
			return r != 0;
		}

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) => CallIntMethod (jobject, jmethod, null);

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			int r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, int>) Fn (51)) (Env, jobject, jmethod, parms);
			Check ();
			return r;
		}

		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod) => CallDoubleMethod (jobject, jmethod, null);

		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			double r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, double>) Fn (60)) (Env, jobject, jmethod, parms);
			Check ();
			return r;
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, void>) Fn (63)) (Env, jobject, jmethod, parms);
			Check ();
		}

		internal static IntPtr NewObject (IntPtr kls, IntPtr jmethod, JValue* parms)
			=> Checked (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Fn (30)) (Env, kls, jmethod, parms));

		internal static IntPtr CallStaticObjectMethod (IntPtr kls, IntPtr jmethod, JValue* parms)
			=> Checked (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Fn (116)) (Env, kls, jmethod, parms));

		internal static IntPtr GetStaticObjectField (IntPtr kls, IntPtr jfield)
			=> Checked (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>) Fn (145)) (Env, kls, jfield));

		public static IntPtr NewGlobalRef (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (21)) (Env, jobject);

		public static void DeleteGlobalRef (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, void>) Fn (22)) (Env, jobject);

		public static void DeleteLocalRef (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, void>) Fn (23)) (Env, jobject);

		internal static bool IsSameObject (IntPtr a, IntPtr b) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn (24)) (Env, a, b) != 0;

		public static IntPtr GetObjectClass (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (31)) (Env, jobject);

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn (32)) (Env, obj, clazz) != 0;

		internal static void RegisterNatives (IntPtr kls, IntPtr* methods, int count)
		{
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr*, int, int>) Fn (215)) (Env, kls, methods, count);
			Check ();
		}

		internal static void Throw (IntPtr throwable) => ((delegate* unmanaged<IntPtr, IntPtr, int>) Fn (13)) (Env, throwable);

		// The message goes through NewString: JNI's ThrowNew takes modified UTF-8, which .NET does not write.
		internal static void ThrowNew (string className, string message)
		{
			IntPtr kls = FindClass (className);
			JValue* args = stackalloc JValue [1];
			args [0] = new JValue (NewString (message));
			Throw (NewObject (kls, GetMethodID (kls, "<init>", "(Ljava/lang/String;)V"), args));
		}

		public static IntPtr ToLocalJniHandle (IJavaObject? value)
			=> value == null || value.Handle == IntPtr.Zero ? IntPtr.Zero : ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (25)) (Env, value.Handle);

		public static IntPtr NewString (string? text)
		{
			if (text == null)
				return IntPtr.Zero;
			fixed (char* chars = text)
				return Checked (((delegate* unmanaged<IntPtr, char*, int, IntPtr>) Fn (163)) (Env, chars, text.Length));
		}

		public static string? GetString (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			int length = ((delegate* unmanaged<IntPtr, IntPtr, int>) Fn (164)) (Env, value);
			char* chars = ((delegate* unmanaged<IntPtr, IntPtr, byte*, char*>) Fn (165)) (Env, value, null);
			string result = new string (chars, 0, length);
			((delegate* unmanaged<IntPtr, IntPtr, char*, void>) Fn (166)) (Env, value, chars);
			Release (value, transfer);
			return result;
		}

		internal static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (handle);
			else if (transfer == JniHandleOwnership.TransferGlobalRef)
				DeleteGlobalRef (handle);
		}

		// Turns a reference of any kind into a global reference that the caller owns.
		internal static IntPtr Own (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero || transfer == JniHandleOwnership.TransferGlobalRef)
				return handle;
			IntPtr global = NewGlobalRef (handle);
			Release (handle, transfer);
			return global;
		}

		internal static string ClassName (IntPtr kls)
		{
			IntPtr id = GetMethodID (FindClass ("java/lang/Class"), "getName", "()Ljava/lang/String;");
			return GetString (CallObjectMethod (kls, id), JniHandleOwnership.TransferLocalRef)!;
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			IntPtr kls = GetObjectClass (jobject);
			try {
				return ClassName (kls);
			} finally {
				DeleteLocalRef (kls);
			}
		}

		internal static string? ToString (IntPtr jobject, bool nonvirtual)
		{
			if (jobject == IntPtr.Zero)
				return null;
			IntPtr kls = FindClass ("java/lang/Object"), id = GetMethodID (kls, "toString", "()Ljava/lang/String;");
			return GetString (nonvirtual ? CallNonvirtualObjectMethod (jobject, kls, id) : CallObjectMethod (jobject, id), JniHandleOwnership.TransferLocalRef);
		}

		static string JavaName (Type type) => type.GetCustomAttribute<RegisterAttribute> (false)?.Name ?? "java/lang/Object";

		static object? ToManaged (IntPtr handle, Type type)
			=> type == typeof (string) ? GetString (handle, JniHandleOwnership.TransferLocalRef) : GetObject (handle, JniHandleOwnership.TransferLocalRef, type);

		/// <summary>
		/// Handles only arrays of bound Java objects: each element is cast to IJavaObject and the
		/// element class is T's Register name, else java/lang/Object. Mono.Android's NewArray also
		/// converts strings and primitive types, which this cast would reject with
		/// InvalidCastException.
		/// </summary>
		public static IntPtr NewArray<T> (T[]? array)
		{
			if (array == null)
				return IntPtr.Zero;
			IntPtr result = Checked (((delegate* unmanaged<IntPtr, int, IntPtr, IntPtr, IntPtr>) Fn (172)) (Env, array.Length, FindClass (JavaName (typeof (T))), IntPtr.Zero));
			for (int i = 0; i < array.Length; i++) {
				((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr, void>) Fn (174)) (Env, result, i, ((IJavaObject?) array [i])?.Handle ?? IntPtr.Zero);
				Check ();
			}
			return result;
		}

		internal static int ArrayLength (IntPtr array) => ((delegate* unmanaged<IntPtr, IntPtr, int>) Fn (171)) (Env, array);

		internal static IntPtr ArrayElement (IntPtr array, int index)
			=> Checked (((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr>) Fn (173)) (Env, array, index));

		/// <summary>
		/// Each element becomes either a string or a bound peer; Mono.Android's GetArray also reads
		/// primitive element types, which this stub passes to GetObject and cannot convert.
		/// </summary>
		public static Array? GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (array_ptr == IntPtr.Zero)
				return null;
			var result = Array.CreateInstance (element_type, ArrayLength (array_ptr));
			for (int i = 0; i < result.Length; i++)
				result.SetValue (ToManaged (ArrayElement (array_ptr, i), element_type), i);
			Release (array_ptr, transfer);
			return result;
		}

		// Copies back the elements that Java replaced; elements that are still the same object keep their peers.
		public static void CopyArray<T> (IntPtr src, T[] dest)
		{
			for (int i = 0; i < dest.Length; i++) {
				IntPtr item = ArrayElement (src, i);
				if (dest [i] is IJavaObject peer && IsSameObject (peer.Handle, item))
					DeleteLocalRef (item);
				else
					dest [i] = (T) ToManaged (item, typeof (T))!;
			}
		}

		// The peer of a Java object: a C# object that the stand-in handed to Java, else the first bound
		// class in the object's class chain that fits the target, else the invoker that an interface names.
		internal static object? GetObject (IntPtr handle, JniHandleOwnership transfer, Type target)
		{
			if (handle == IntPtr.Zero)
				return null;
			object? own = ManagedPeers.Find (handle);
			if (own != null && target.IsInstanceOfType (own)) {
				Release (handle, transfer);
				return own;
			}
			Type? type = null;
			for (IntPtr kls = GetObjectClass (handle); kls != IntPtr.Zero;) {
				if (type == null && PeerTypes ().TryGetValue (ClassName (kls).Replace ('.', '/'), out Type[]? found))
					type = found.FirstOrDefault (target.IsAssignableFrom);
				IntPtr super = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (10)) (Env, kls);
				DeleteLocalRef (kls);
				kls = super;
			}
			if (type == null && target.IsInterface && target.GetCustomAttribute<RegisterAttribute> (false)?.Connector is string invoker)
				type = target.Assembly.GetType (invoker);
			if (type == null)
				throw new InvalidCastException ($"Unable to convert instance of type '{GetClassNameFromInstance (handle)}' to type '{target}'.");
			try {
				return Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
			} catch (TargetInvocationException e) when (e.InnerException != null) {
				ExceptionDispatchInfo.Throw (e.InnerException);
				throw;
			}
		}

		/// <summary>
		/// Mono.Android maps Java class names to managed types through type maps built with the
		/// app; this stub instead scans the loaded assemblies by reflection for concrete classes
		/// with a Register attribute, and rebuilds the map whenever the number of loaded assemblies
		/// changes.
		/// </summary>
		static Dictionary<string, Type[]> PeerTypes ()
		{
			lock (gate) {
				var assemblies = AppDomain.CurrentDomain.GetAssemblies ();
				if (peerTypes == null || peerAssemblies != assemblies.Length) {
					peerTypes = assemblies.SelectMany (a => { try { return a.GetTypes (); } catch (ReflectionTypeLoadException e) { return e.Types.OfType<Type> ().ToArray (); } })
						.Where (t => t.IsClass && !t.IsAbstract && t.GetCustomAttribute<RegisterAttribute> (false) != null)
						.GroupBy (t => t.GetCustomAttribute<RegisterAttribute> (false)!.Name)
						.ToDictionary (g => g.Key, g => g.ToArray ());
					peerAssemblies = assemblies.Length;
				}
				return peerTypes;
			}
		}
	}
}
