/*
 * Wraps a Java org.simpleframework.xml.stream.Position object and also lets Java call back into a
 * managed implementation. Managed calls go out through JNI: Line calls getLine and ToString calls
 * toString on the wrapped handle, using method IDs resolved once against the instance's runtime
 * class. The static n_ methods run the other way. They look up the managed IPosition for a Java
 * reference and return its answer to Java.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml.Stream {
	[global::Android.Runtime.Register ("org/simpleframework/xml/stream/Position", DoNotGenerateAcw=true)]
	internal class IPositionInvoker : Java.Lang.Object, global::Org.Simpleframework.Xml.Stream.IPosition {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("org/simpleframework/xml/stream/Position", typeof (IPositionInvoker));

		/// <summary>
		/// Class of the Position type from _members, used only by Validate.
		/// </summary>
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

		public static new global::Org.Simpleframework.Xml.Stream.IPosition GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.IPosition> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects handles of any other Java type with InvalidCastException before the base
			// constructor keeps them.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.stream.Position"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroed after deletion so a repeated Dispose is harmless.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}


		public IPositionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The concrete class is held as a global reference for later GetMethodID calls; the
			// local reference is freed right after.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getLine;
#pragma warning disable 0169
		static Delegate GetGetLineHandler ()
		{
			// Creates the callback delegate on the first request and keeps it in a static field;
			// CreateDelegate wraps n_GetLine for calls arriving from Java.
			if (cb_getLine == null)
				cb_getLine = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLine);
			return cb_getLine;
		}

		static int n_GetLine (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of the this reference with the Java caller, so this
			// only looks up the managed object.
			global::Org.Simpleframework.Xml.Stream.IPosition __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.IPosition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Line;
		}
#pragma warning restore 0169

		IntPtr id_getLine;
		public unsafe int Line {
			get {
				if (id_getLine == IntPtr.Zero)
					id_getLine = JNIEnv.GetMethodID (class_ref, "getLine", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getLine);
			}
		}

		static Delegate cb_toString;
#pragma warning disable 0169
		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToString);
			return cb_toString;
		}

		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Simpleframework.Xml.Stream.IPosition __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.IPosition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local Java string holding the managed object's ToString result.
			return JNIEnv.NewString (__this.ToString ());
		}
#pragma warning restore 0169

		IntPtr id_toString;
		public unsafe string ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			// GetString releases the returned string's local reference under TransferLocalRef.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_toString), JniHandleOwnership.TransferLocalRef);
		}

	}
}
