/*
 * Lets C# code use a Java object that implements org/simpleframework/xml/util/Entry as an IEntry,
 * forwarding the Name property to Java's getName through JNI. The constructor first checks that
 * the handle's object implements that Java interface. It then keeps a global reference to the
 * object's own class, which ThresholdClass returns and which the Name getter uses to look up and
 * cache the getName method ID. n_GetName runs the other way: given a Java this, it finds the C#
 * IEntry peer and returns its Name as a new Java string. Dispose frees the class reference before
 * the base object is disposed.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml.Util {
	[global::Android.Runtime.Register ("org/simpleframework/xml/util/Entry", DoNotGenerateAcw=true)]
	internal class IEntryInvoker : Java.Lang.Object, global::Org.Simpleframework.Xml.Util.IEntry {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("org/simpleframework/xml/util/Entry", typeof (IEntryInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new global::Org.Simpleframework.Xml.Util.IEntry GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Util.IEntry> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs as the base-constructor argument, so a handle whose object does not
			// implement Entry fails with InvalidCastException, naming its real Java class, before
			// any wrapper is built.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.util.Entry"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing the field stops a second Dispose from deleting the same global reference
			// again.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IEntryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// GetObjectClass gives a local reference, which is only valid during this call, so a
			// global copy is kept for the field and the local one is freed at once.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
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
			global::Org.Simpleframework.Xml.Util.IEntry __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Util.IEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		IntPtr id_getName;
		public unsafe string Name {
			get {
				// A zero ID means getName has not been looked up yet; the first call resolves it
				// on the object's own class and later calls reuse it.
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString free the string reference that the call returns;
				// a null Java string gives null.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getName), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
