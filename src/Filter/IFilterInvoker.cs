/*
 * Lets C# call replace on any Java object that implements the Filter interface. The constructor
 * checks the object's type. It then keeps a global reference to the object's runtime class, so the
 * method ID for replace is looked up once and cached on the instance. n_Replace runs the other
 * way: Java calls it through the delegate from GetReplace_Ljava_lang_String_Handler to reach a
 * managed IFilter.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml.Filter {
	[global::Android.Runtime.Register ("org/simpleframework/xml/filter/Filter", DoNotGenerateAcw=true)]
	internal class IFilterInvoker : Java.Lang.Object, global::Org.Simpleframework.Xml.Filter.IFilter {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("org/simpleframework/xml/filter/Filter", typeof (IFilterInvoker));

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

		/// <summary>
		/// A global reference owned by this instance; Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		public static new global::Org.Simpleframework.Xml.Filter.IFilter GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Filter.IFilter> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong type is rejected before any
		/// wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.filter.Filter"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing the field means a second Dispose does not delete the same global reference
			// twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFilterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only for the current JNI
			// frame. It is promoted to a global reference and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_replace_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReplace_Ljava_lang_String_Handler ()
		{
			if (cb_replace_Ljava_lang_String_ == null)
				cb_replace_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Replace_Ljava_lang_String_);
			return cb_replace_Ljava_lang_String_;
		}

		static IntPtr n_Replace_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Simpleframework.Xml.Filter.IFilter __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Filter.IFilter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used because the incoming references belong to the Java caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.Replace (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_replace_Ljava_lang_String_;
		public unsafe string Replace (string p0)
		{
			if (id_replace_Ljava_lang_String_ == IntPtr.Zero)
				id_replace_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "replace", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// TransferLocalRef lets GetString release the returned string reference after reading
			// it. The argument string is freed on the next line.
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_replace_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

	}
}
