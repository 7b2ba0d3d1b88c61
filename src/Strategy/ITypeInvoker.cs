/*
 * Gives C# access to any Java object implementing the strategy Type interface: its Class, an
 * annotation looked up by class, and its toString. Each call finds the Java method ID on the
 * object's runtime class the first time, caches it in an instance field, and invokes it through
 * JNI. That runtime class is held as a global reference from construction until Dispose. The
 * static cb_ fields and n_ methods form the reverse path, through which Java calls into a managed
 * IType.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml.Strategy {
	[global::Android.Runtime.Register ("org/simpleframework/xml/strategy/Type", DoNotGenerateAcw=true)]
	internal class ITypeInvoker : Java.Lang.Object, global::Org.Simpleframework.Xml.Strategy.IType {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("org/simpleframework/xml/strategy/Type", typeof (ITypeInvoker));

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
		/// Set in the constructor and cleared in Dispose. Every method-ID lookup below depends on
		/// it being non-zero.
		/// </summary>
		IntPtr class_ref;

		public static new global::Org.Simpleframework.Xml.Strategy.IType GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Strategy.IType> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException naming the actual Java class when the handle does not
		/// implement Type.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.strategy.Type"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing stops a repeated Dispose from deleting the global reference twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITypeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class handle from GetObjectClass is local. It is copied to a global reference
			// that outlives this call, and the local one is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			// The delegate is made on first request and reused afterwards.
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Simpleframework.Xml.Strategy.IType __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Strategy.IType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a local reference that the Java caller can use for the
			// managed result.
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		IntPtr id_getType;
		public unsafe global::Java.Lang.Class Type {
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/Class;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getType), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getAnnotation_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetGetAnnotation_Ljava_lang_Class_Handler ()
		{
			if (cb_getAnnotation_Ljava_lang_Class_ == null)
				cb_getAnnotation_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAnnotation_Ljava_lang_Class_);
			return cb_getAnnotation_Ljava_lang_Class_;
		}

		static IntPtr n_GetAnnotation_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Simpleframework.Xml.Strategy.IType __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Strategy.IType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetAnnotation (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getAnnotation_Ljava_lang_Class_;
		public unsafe global::Java.Lang.Object GetAnnotation (global::Java.Lang.Class p0)
		{
			if (id_getAnnotation_Ljava_lang_Class_ == IntPtr.Zero)
				id_getAnnotation_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "getAnnotation", "(Ljava/lang/Class;)Ljava/lang/annotation/Annotation;");
			JValue* __args = stackalloc JValue [1];
			// A null class argument is passed to Java as a null reference.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getAnnotation_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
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
			global::Org.Simpleframework.Xml.Strategy.IType __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Strategy.IType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ToString ());
		}
#pragma warning restore 0169

		IntPtr id_toString;
		public unsafe string ToString ()
		{
			// toString is looked up on the wrapped Java object, so the text comes from its Java
			// implementation.
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_toString), JniHandleOwnership.TransferLocalRef);
		}

	}
}
