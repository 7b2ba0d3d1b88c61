/*
 * Wraps a Java org.simpleframework.xml.stream.Style object, whose getAttribute and getElement
 * methods each map a name string to another string. An outbound call converts the managed argument
 * to a Java string and passes it in a one-element argument buffer. It then converts the Java
 * result back and deletes the argument reference. The static n_ handlers serve the reverse
 * direction, letting Java invoke a managed IStyle with a Java string argument and receive a new
 * Java string.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml.Stream {
	[global::Android.Runtime.Register ("org/simpleframework/xml/stream/Style", DoNotGenerateAcw=true)]
	internal class IStyleInvoker : Java.Lang.Object, global::Org.Simpleframework.Xml.Stream.IStyle {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("org/simpleframework/xml/stream/Style", typeof (IStyleInvoker));

		/// <summary>
		/// Class of the Style type from _members, used by Validate.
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

		public static new global::Org.Simpleframework.Xml.Stream.IStyle GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.IStyle> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle of any other Java type raises InvalidCastException before the base
			// constructor adopts it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.stream.Style"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Released once and zeroed, so Dispose can be repeated.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}


		public IStyleInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's runtime class is promoted to a global reference for method lookups, and
			// the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getAttribute_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetAttribute_Ljava_lang_String_Handler ()
		{
			// Built once and cached. The Func takes three IntPtr inputs (JNI environment, this,
			// argument) and returns an IntPtr.
			if (cb_getAttribute_Ljava_lang_String_ == null)
				cb_getAttribute_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAttribute_Ljava_lang_String_);
			return cb_getAttribute_Ljava_lang_String_;
		}

		static IntPtr n_GetAttribute_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Simpleframework.Xml.Stream.IStyle __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.IStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument stays owned by the Java caller, hence DoNotTransfer. The managed result
			// goes back to Java as a new local string reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetAttribute (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getAttribute_Ljava_lang_String_;
		public unsafe string GetAttribute (string p0)
		{
			if (id_getAttribute_Ljava_lang_String_ == IntPtr.Zero)
				id_getAttribute_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getAttribute", "(Ljava/lang/String;)Ljava/lang/String;");
			// The argument is copied into a new Java string whose local reference must live
			// through the call. It is deleted only after the result has been read.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// A single stack-allocated JValue slot carries the one argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getAttribute_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_getElement_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetElement_Ljava_lang_String_Handler ()
		{
			if (cb_getElement_Ljava_lang_String_ == null)
				cb_getElement_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetElement_Ljava_lang_String_);
			return cb_getElement_Ljava_lang_String_;
		}

		static IntPtr n_GetElement_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Simpleframework.Xml.Stream.IStyle __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.IStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same handling as the attribute callback: the Java caller keeps the argument, and the
			// result is returned as a new Java string.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetElement (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getElement_Ljava_lang_String_;
		public unsafe string GetElement (string p0)
		{
			if (id_getElement_Ljava_lang_String_ == IntPtr.Zero)
				id_getElement_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getElement", "(Ljava/lang/String;)Ljava/lang/String;");
			// Same sequence as GetAttribute, calling getElement instead.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getElement_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

	}
}
