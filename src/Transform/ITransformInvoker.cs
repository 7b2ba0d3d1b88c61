/*
 * Bridges the Java Transform interface, which turns a string into an object through read and an
 * object back into a string through write. Managed callers use the instance methods, which keep a
 * global reference to the wrapped object's class and look up each method ID once. Java callers
 * reach managed implementations through the static n_ methods. String arguments are created as
 * local references and deleted after each call. Object arguments reuse the peer's existing handle.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml.Transform {
	[global::Android.Runtime.Register ("org/simpleframework/xml/transform/Transform", DoNotGenerateAcw=true)]
	internal class ITransformInvoker : Java.Lang.Object, global::Org.Simpleframework.Xml.Transform.ITransform {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("org/simpleframework/xml/transform/Transform", typeof (ITransformInvoker));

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

		public static new global::Org.Simpleframework.Xml.Transform.ITransform GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Transform.ITransform> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Throws InvalidCastException before the base constructor runs if the handle's object
			// does not implement Transform.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.transform.Transform"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// After the global class reference is deleted, the field is cleared so a later Dispose
			// finds zero and skips the delete.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITransformInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// Keeps the runtime class alive as a global reference; the local reference from
			// GetObjectClass is released right away.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_read_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRead_Ljava_lang_String_Handler ()
		{
			// The delegate is built once and cached in the static field.
			if (cb_read_Ljava_lang_String_ == null)
				cb_read_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Read_Ljava_lang_String_);
			return cb_read_Ljava_lang_String_;
		}

		static IntPtr n_Read_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Simpleframework.Xml.Transform.ITransform __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Transform.ITransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The text is copied out of the Java string without taking ownership of its reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Read (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_read_Ljava_lang_String_;
		public unsafe global::Java.Lang.Object? Read (string p0)
		{
			// Zero means not yet resolved; the ID is looked up once per instance against
			// class_ref.
			if (id_read_Ljava_lang_String_ == IntPtr.Zero)
				id_read_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "read", "(Ljava/lang/String;)Ljava/lang/Object;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			// The single slot holds the Java string just created from p0.
			__args [0] = new JValue (native_p0);
			global::Java.Lang.Object? __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_read_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// The argument string is freed only after the call has returned, since Java uses it
			// during the call.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_write_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetWrite_Ljava_lang_Object_Handler ()
		{
			if (cb_write_Ljava_lang_Object_ == null)
				cb_write_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Write_Ljava_lang_Object_);
			return cb_write_Ljava_lang_Object_;
		}

		static IntPtr n_Write_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Simpleframework.Xml.Transform.ITransform __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Transform.ITransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming object is wrapped as a managed peer without taking the Java caller's
			// handle.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed string result becomes a new Java string, and that local reference is the
			// native method's return value.
			IntPtr __ret = JNIEnv.NewString (__this.Write (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_write_Ljava_lang_Object_;
		public unsafe string Write (global::Java.Lang.Object p0)
		{
			if (id_write_Ljava_lang_Object_ == IntPtr.Zero)
				id_write_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "write", "(Ljava/lang/Object;)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			// A null argument is passed as a zero handle, which is Java null. Otherwise the peer's
			// own handle is used, so no reference needs freeing afterwards.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// GetString takes over the returned local reference and frees it once the managed
			// string is built.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_write_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
