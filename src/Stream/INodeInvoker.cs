/*
 * Lets managed code call a Java object that implements the Node interface through JNI, and lets
 * Java call back into a managed implementation of it. The constructor first checks the handle's
 * Java type, then keeps a global reference to the object's runtime class. Each getter looks up its
 * Java method ID on that class the first time it runs and reuses the ID afterwards. The static n_
 * methods work in the other direction: they find the managed peer for an incoming Java handle and
 * turn its answer into a JNI reference.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml.Stream {
	[global::Android.Runtime.Register ("org/simpleframework/xml/stream/Node", DoNotGenerateAcw=true)]
	internal class INodeInvoker : Java.Lang.Object, global::Org.Simpleframework.Xml.Stream.INode {
		/// <summary>
		/// Peer metadata keyed by the Java interface name; java_class_ref reads the interface's
		/// class handle from it for the instance check in Validate.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("org/simpleframework/xml/stream/Node", typeof (INodeInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Answers with the wrapped object's concrete class rather than the interface class, so
			// that lookups resolve against the real implementation.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new global::Org.Simpleframework.Xml.Stream.INode GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INode> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle, so a handle of the wrong Java
			// type is rejected with InvalidCastException before any peer exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.stream.Node"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete means a second Dispose skips DeleteGlobalRef instead of
			// releasing the same reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INodeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// A local class reference is only valid in the current JNI frame. It is promoted to a
			// global one for the object's lifetime, and the local one is freed at once.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			// The delegate is created on the first request and stored in the static field, so
			// every later request returns that same instance.
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the incoming handle still belongs to the Java caller,
			// so finding the peer must neither take it nor free it.
			global::Org.Simpleframework.Xml.Stream.INode __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		IntPtr id_getName;
		public unsafe string Name {
			get {
				// Zero marks an ID that has not been looked up yet; the lookup happens once per
				// instance, against class_ref.
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				// CallObjectMethod yields a local reference; TransferLocalRef lets GetString
				// release it after the text is copied into a managed string.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getParent;
#pragma warning disable 0169
		static Delegate GetGetParentHandler ()
		{
			if (cb_getParent == null)
				cb_getParent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParent);
			return cb_getParent;
		}

		static IntPtr n_GetParent (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Simpleframework.Xml.Stream.INode __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed parent is handed back to Java as a local reference, which becomes the
			// native method's return value.
			return JNIEnv.ToLocalJniHandle (__this.Parent);
		}
#pragma warning restore 0169

		IntPtr id_getParent;
		public unsafe global::Org.Simpleframework.Xml.Stream.INode Parent {
			get {
				if (id_getParent == IntPtr.Zero)
					id_getParent = JNIEnv.GetMethodID (class_ref, "getParent", "()Lorg/simpleframework/xml/stream/Node;");
				// GetObject receives the returned local reference with TransferLocalRef, takes it
				// over, and yields the managed peer for the parent node.
				return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INode> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getParent), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getValue;
#pragma warning disable 0169
		static Delegate GetGetValueHandler ()
		{
			if (cb_getValue == null)
				cb_getValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetValue);
			return cb_getValue;
		}

		static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Simpleframework.Xml.Stream.INode __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Value);
		}
#pragma warning restore 0169

		IntPtr id_getValue;
		public unsafe string Value {
			get {
				if (id_getValue == IntPtr.Zero)
					id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getValue), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
