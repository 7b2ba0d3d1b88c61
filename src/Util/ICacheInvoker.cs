/*
 * Wraps a Java Cache object so managed code can call its methods through JNI, and exposes managed
 * Cache implementations to Java. The wrapper holds a global reference to the object's runtime
 * class from construction until Dispose. It resolves each method ID lazily and keeps it per
 * instance. Boolean methods go through CallBooleanMethod, the store goes through CallVoidMethod,
 * and lookups return object peers. Arguments are existing Java objects passed by handle, with null
 * as a zero handle, so unlike the string-based wrappers no argument references are created or
 * freed.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml.Util {
	[global::Android.Runtime.Register ("org/simpleframework/xml/util/Cache", DoNotGenerateAcw=true)]
	internal class ICacheInvoker : Java.Lang.Object, global::Org.Simpleframework.Xml.Util.ICache {
		/// <summary>
		/// Metadata for the Cache interface type; its class handle is used only by Validate's
		/// instance check.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("org/simpleframework/xml/util/Cache", typeof (ICacheInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Returns the wrapped object's own class, which is the class the method IDs below are
			// looked up on.
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new global::Org.Simpleframework.Xml.Util.ICache GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Util.ICache> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose object does not implement Cache is refused with InvalidCastException,
			// naming its real class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.util.Cache"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deleting the reference makes any later Dispose call skip the
			// delete.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICacheInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// The class reference is promoted to global so it outlives this frame; the temporary
			// local reference is released.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_isEmpty;
#pragma warning disable 0169
		static Delegate GetIsEmptyHandler ()
		{
			// The delegate is created on the first request only; later requests reuse the stored
			// one.
			if (cb_isEmpty == null)
				cb_isEmpty = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEmpty);
			return cb_isEmpty;
		}

		static bool n_IsEmpty (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Simpleframework.Xml.Util.ICache __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Util.ICache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A bool needs no reference conversion, so the managed value is returned to Java
			// directly.
			return __this.IsEmpty;
		}
#pragma warning restore 0169

		IntPtr id_isEmpty;
		public unsafe bool IsEmpty {
			get {
				if (id_isEmpty == IntPtr.Zero)
					id_isEmpty = JNIEnv.GetMethodID (class_ref, "isEmpty", "()Z");
				// CallBooleanMethod returns a bool, so there is no result reference to release.
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isEmpty);
			}
		}

		static Delegate cb_cache_Ljava_lang_Object_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetCache_Ljava_lang_Object_Ljava_lang_Object_Handler ()
		{
			if (cb_cache_Ljava_lang_Object_Ljava_lang_Object_ == null)
				cb_cache_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Cache_Ljava_lang_Object_Ljava_lang_Object_);
			return cb_cache_Ljava_lang_Object_Ljava_lang_Object_;
		}

		static void n_Cache_Ljava_lang_Object_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Simpleframework.Xml.Util.ICache __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Util.ICache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both arguments are wrapped as peers with DoNotTransfer, so Java keeps ownership of
			// its handles.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Nothing is returned, so the managed Cache call's effect is all that reaches Java.
			__this.Cache (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_cache_Ljava_lang_Object_Ljava_lang_Object_;
		public unsafe void Cache (global::Java.Lang.Object p0, global::Java.Lang.Object p1)
		{
			if (id_cache_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
				id_cache_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "cache", "(Ljava/lang/Object;Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [2];
			// Slot 0 takes the first argument and slot 1 the second, matching the order in
			// "(Ljava/lang/Object;Ljava/lang/Object;)V". A null becomes a zero handle.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : p1.Handle);
			// CallVoidMethod gives no result, so no return reference needs to be managed.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_cache_Ljava_lang_Object_Ljava_lang_Object_, __args);
		}

		static Delegate cb_contains_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetContains_Ljava_lang_Object_Handler ()
		{
			if (cb_contains_Ljava_lang_Object_ == null)
				cb_contains_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Contains_Ljava_lang_Object_);
			return cb_contains_Ljava_lang_Object_;
		}

		static bool n_Contains_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Simpleframework.Xml.Util.ICache __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Util.ICache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed bool result is handed straight back to Java.
			bool __ret = __this.Contains (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_contains_Ljava_lang_Object_;
		public unsafe bool Contains (global::Java.Lang.Object p0)
		{
			if (id_contains_Ljava_lang_Object_ == IntPtr.Zero)
				id_contains_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "contains", "(Ljava/lang/Object;)Z");
			JValue* __args = stackalloc JValue [1];
			// A null argument reaches Java as null through the zero handle; a non-null one passes
			// its existing handle.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_contains_Ljava_lang_Object_, __args);
		}

		static Delegate cb_fetch_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetFetch_Ljava_lang_Object_Handler ()
		{
			if (cb_fetch_Ljava_lang_Object_ == null)
				cb_fetch_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Fetch_Ljava_lang_Object_);
			return cb_fetch_Ljava_lang_Object_;
		}

		static IntPtr n_Fetch_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Simpleframework.Xml.Util.ICache __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Util.ICache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a local reference for Java to receive as the
			// return value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Fetch (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_fetch_Ljava_lang_Object_;
		public unsafe global::Java.Lang.Object? Fetch (global::Java.Lang.Object p0)
		{
			if (id_fetch_Ljava_lang_Object_ == IntPtr.Zero)
				id_fetch_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "fetch", "(Ljava/lang/Object;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// The returned local reference is taken over by GetObject with TransferLocalRef and
			// wrapped as a Java.Lang.Object peer.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_fetch_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_take_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetTake_Ljava_lang_Object_Handler ()
		{
			if (cb_take_Ljava_lang_Object_ == null)
				cb_take_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Take_Ljava_lang_Object_);
			return cb_take_Ljava_lang_Object_;
		}

		static IntPtr n_Take_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Simpleframework.Xml.Util.ICache __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Util.ICache> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped without taking ownership, and Take's result is returned to
			// Java as a local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Take (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_take_Ljava_lang_Object_;
		public unsafe global::Java.Lang.Object? Take (global::Java.Lang.Object p0)
		{
			if (id_take_Ljava_lang_Object_ == IntPtr.Zero)
				id_take_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "take", "(Ljava/lang/Object;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// The same pattern as Fetch: the argument is passed by its existing handle and the
			// result is taken over as a peer.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_take_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
		}

	}
}
