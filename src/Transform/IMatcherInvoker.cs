/*
 * Wraps a Java Matcher so managed code can call its match method, and lets Java call match on a
 * managed implementation. The runtime class is held as a global reference from construction until
 * Dispose. The method ID is looked up on the first call and reused. Class arguments and Transform
 * results cross the boundary as handles and managed peers.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml.Transform {
	[global::Android.Runtime.Register ("org/simpleframework/xml/transform/Matcher", DoNotGenerateAcw=true)]
	internal class IMatcherInvoker : Java.Lang.Object, global::Org.Simpleframework.Xml.Transform.IMatcher {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("org/simpleframework/xml/transform/Matcher", typeof (IMatcherInvoker));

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

		public static new global::Org.Simpleframework.Xml.Transform.IMatcher GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Transform.IMatcher> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Fails with InvalidCastException before construction when the handle's object does
			// not implement Matcher.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.transform.Matcher"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field lets Dispose run more than once without freeing the global
			// reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMatcherInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// Promoting to a global reference keeps the class valid past this JNI frame; the local
			// reference is dropped at once.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_match_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetMatch_Ljava_lang_Class_Handler ()
		{
			// Builds the callback delegate on the first request and returns the cached one
			// afterwards.
			if (cb_match_Ljava_lang_Class_ == null)
				cb_match_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Match_Ljava_lang_Class_);
			return cb_match_Ljava_lang_Class_;
		}

		static IntPtr n_Match_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Simpleframework.Xml.Transform.IMatcher __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Transform.IMatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Class argument is turned into its managed peer without taking the handle, which
			// stays owned by Java.
			global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed Transform result is sent back to Java as a local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Match (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_match_Ljava_lang_Class_;
		public unsafe global::Org.Simpleframework.Xml.Transform.ITransform Match (global::Java.Lang.Class p0)
		{
			if (id_match_Ljava_lang_Class_ == IntPtr.Zero)
				id_match_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "match", "(Ljava/lang/Class;)Lorg/simpleframework/xml/transform/Transform;");
			JValue* __args = stackalloc JValue [1];
			// A null class is sent as a zero handle, which Java sees as null. An existing peer's
			// handle is passed as it is, so nothing needs deleting after the call.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			// The returned reference is taken over by TransferLocalRef and wrapped as an
			// ITransform peer.
			global::Org.Simpleframework.Xml.Transform.ITransform __ret = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Transform.ITransform> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_match_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
