/*
 * Wraps a Java NodeMap object for managed callers and exposes managed NodeMap implementations to
 * Java. At construction the wrapper keeps a global reference to the object's runtime class. It
 * looks up each Java method ID on first use and releases the class reference on Dispose. Calls
 * that take strings turn each argument into a Java string, pass it in a stack-allocated argument
 * array, and delete that local reference once the call returns. Node results come back typed as
 * Java.Lang.Object, even though the Java signatures declare Node.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml.Stream {
	[global::Android.Runtime.Register ("org/simpleframework/xml/stream/NodeMap", DoNotGenerateAcw=true)]
	internal class INodeMapInvoker : Java.Lang.Object, global::Org.Simpleframework.Xml.Stream.INodeMap {
		/// <summary>
		/// Per-type metadata. Its class handle serves only the Validate instance check, while
		/// method lookups use the per-instance class_ref.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("org/simpleframework/xml/stream/NodeMap", typeof (INodeMapInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Returns the runtime class of the wrapped object, which is the same class the method
			// IDs below are resolved on.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new global::Org.Simpleframework.Xml.Stream.INodeMap GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INodeMap> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects any handle whose object is not a NodeMap, and the exception message names
			// the object's actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.stream.NodeMap"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Clearing the field after the delete keeps a repeated Dispose from releasing the
			// global reference a second time.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INodeMapInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// A global reference keeps the class usable after the constructor's JNI frame ends;
			// the local reference is deleted straight after.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_get_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGet_Ljava_lang_String_Handler ()
		{
			// The delegate is built only once; later requests return the cached static instance.
			if (cb_get_Ljava_lang_String_ == null)
				cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Ljava_lang_String_);
			return cb_get_Ljava_lang_String_;
		}

		static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Simpleframework.Xml.Stream.INodeMap __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INodeMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The key is copied out of the Java string without taking ownership, because the Java
			// caller still holds that reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed lookup result goes back to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Get (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_get_Ljava_lang_String_;
		public unsafe global::Java.Lang.Object? Get (string? p0)
		{
			// The method ID is cached per instance; zero means it has not been resolved yet.
			if (id_get_Ljava_lang_String_ == IntPtr.Zero)
				id_get_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/lang/String;)Lorg/simpleframework/xml/stream/Node;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// One slot for the single string argument. stackalloc memory lasts until Get returns,
			// which covers the JNI call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The call's local result reference is given to GetObject with TransferLocalRef, which
			// takes ownership of it.
			global::Java.Lang.Object? __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_get_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// Freed only after the call, since Java reads the string while the call is running.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Simpleframework.Xml.Stream.INodeMap __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INodeMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		IntPtr id_getName;
		public unsafe string Name {
			get {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				// TransferLocalRef frees the returned string reference once its text has been
				// copied.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getNode;
#pragma warning disable 0169
		static Delegate GetGetNodeHandler ()
		{
			if (cb_getNode == null)
				cb_getNode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNode);
			return cb_getNode;
		}

		static IntPtr n_GetNode (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Simpleframework.Xml.Stream.INodeMap __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INodeMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Node value is returned to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.Node);
		}
#pragma warning restore 0169

		IntPtr id_getNode;
		public unsafe global::Java.Lang.Object? Node {
			get {
				if (id_getNode == IntPtr.Zero)
					id_getNode = JNIEnv.GetMethodID (class_ref, "getNode", "()Lorg/simpleframework/xml/stream/Node;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getNode), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_iterator;
#pragma warning disable 0169
		static Delegate GetIteratorHandler ()
		{
			if (cb_iterator == null)
				cb_iterator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Iterator);
			return cb_iterator;
		}

		static IntPtr n_Iterator (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Simpleframework.Xml.Stream.INodeMap __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INodeMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed iterator is passed back to Java as a local reference to its Java object.
			return JNIEnv.ToLocalJniHandle (__this.Iterator ());
		}
#pragma warning restore 0169

		IntPtr id_iterator;
		public unsafe global::Java.Util.IIterator Iterator ()
		{
			if (id_iterator == IntPtr.Zero)
				id_iterator = JNIEnv.GetMethodID (class_ref, "iterator", "()Ljava/util/Iterator;");
			// The result is wrapped as an IIterator peer, and the peer takes over the local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Java.Util.IIterator> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_iterator), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_put_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPut_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_put_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_put_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Put_Ljava_lang_String_Ljava_lang_String_);
			return cb_put_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_Put_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Simpleframework.Xml.Stream.INodeMap __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INodeMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// Both strings are read without taking ownership, and Put's result is returned to Java
			// as a local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Put (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_put_Ljava_lang_String_Ljava_lang_String_;
		public unsafe global::Java.Lang.Object Put (string? p0, string? p1)
		{
			if (id_put_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_put_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "put", "(Ljava/lang/String;Ljava/lang/String;)Lorg/simpleframework/xml/stream/Node;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Two slots: slot 0 holds the first string and slot 1 the second, in the order of the
			// Java signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_put_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// Both local strings are released after the call, one delete for each NewString above.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static Delegate cb_remove_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemove_Ljava_lang_String_Handler ()
		{
			if (cb_remove_Ljava_lang_String_ == null)
				cb_remove_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Remove_Ljava_lang_String_);
			return cb_remove_Ljava_lang_String_;
		}

		static IntPtr n_Remove_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Simpleframework.Xml.Stream.INodeMap __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INodeMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The key is read without ownership, and the removed value is returned as a local
			// reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Remove (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_remove_Ljava_lang_String_;
		public unsafe global::Java.Lang.Object? Remove (string? p0)
		{
			if (id_remove_Ljava_lang_String_ == IntPtr.Zero)
				id_remove_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "remove", "(Ljava/lang/String;)Lorg/simpleframework/xml/stream/Node;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Java.Lang.Object? __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_remove_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// Released after the call, matching the NewString made for the argument.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

	}
}
