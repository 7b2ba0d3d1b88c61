/*
 * Wraps any Java object implementing the strategy Value interface. C# can read whether it is a
 * reference, its length, its Class and its value, and can replace that value. Each member finds
 * its Java method by name and JNI signature on the object's runtime class the first time it is
 * used, and keeps the ID in an instance field. The value getter and setter keep separate IDs. The
 * static cb_ delegates and n_ methods carry calls from Java back into a managed IValue.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml.Strategy {
	[global::Android.Runtime.Register ("org/simpleframework/xml/strategy/Value", DoNotGenerateAcw=true)]
	internal class IValueInvoker : Java.Lang.Object, global::Org.Simpleframework.Xml.Strategy.IValue {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("org/simpleframework/xml/strategy/Value", typeof (IValueInvoker));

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
		/// A global reference to the wrapped object's runtime class. All method-ID lookups read it,
		/// and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		public static new global::Org.Simpleframework.Xml.Strategy.IValue GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Strategy.IValue> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checked before the base constructor runs, so an object of another Java type never
			// becomes an IValueInvoker.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.strategy.Value"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion stops a repeated Dispose from freeing the reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IValueInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference lasts only for the current JNI frame, so a global copy is
			// kept.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_isReference;
#pragma warning disable 0169
		static Delegate GetIsReferenceHandler ()
		{
			if (cb_isReference == null)
				cb_isReference = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReference);
			return cb_isReference;
		}

		static bool n_IsReference (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Simpleframework.Xml.Strategy.IValue __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Strategy.IValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A bool crosses JNI as a plain value, so there is no reference to create or release.
			return __this.IsReference;
		}
#pragma warning restore 0169

		IntPtr id_isReference;
		public unsafe bool IsReference {
			get {
				if (id_isReference == IntPtr.Zero)
					id_isReference = JNIEnv.GetMethodID (class_ref, "isReference", "()Z");
				// "()Z" is the JNI signature of a no-argument method returning boolean, which
				// matches CallBooleanMethod.
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isReference);
			}
		}

		static Delegate cb_getLength;
#pragma warning disable 0169
		static Delegate GetGetLengthHandler ()
		{
			if (cb_getLength == null)
				cb_getLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLength);
			return cb_getLength;
		}

		static int n_GetLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Simpleframework.Xml.Strategy.IValue __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Strategy.IValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An int result also crosses JNI by value, so the managed Length is returned directly.
			return __this.Length;
		}
#pragma warning restore 0169

		IntPtr id_getLength;
		public unsafe int Length {
			get {
				if (id_getLength == IntPtr.Zero)
					id_getLength = JNIEnv.GetMethodID (class_ref, "getLength", "()I");
				// "()I" names a no-argument method returning int. The result is a plain value and
				// needs no release.
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getLength);
			}
		}

		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Simpleframework.Xml.Strategy.IValue __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Strategy.IValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference so the Java caller receives the Class of the managed
			// value.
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
			global::Org.Simpleframework.Xml.Strategy.IValue __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Strategy.IValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Value);
		}
#pragma warning restore 0169

		static Delegate cb_setValue_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSetValue_Ljava_lang_Object_Handler ()
		{
			if (cb_setValue_Ljava_lang_Object_ == null)
				cb_setValue_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetValue_Ljava_lang_Object_);
			return cb_setValue_Ljava_lang_Object_;
		}

		static void n_SetValue_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Org.Simpleframework.Xml.Strategy.IValue __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Strategy.IValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used because the argument reference stays owned by the Java caller.
			global::Java.Lang.Object value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Value = value;
		}
#pragma warning restore 0169

		IntPtr id_getValue;
		/// <summary>
		/// getValue and setValue are separate Java methods, so each needs its own cached ID.
		/// </summary>
		IntPtr id_setValue_Ljava_lang_Object_;
		public unsafe global::Java.Lang.Object? Value {
			get {
				if (id_getValue == IntPtr.Zero)
					id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()Ljava/lang/Object;");
				// The returned local reference is transferred to the wrapper built by GetObject.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getValue), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setValue_Ljava_lang_Object_ == IntPtr.Zero)
					id_setValue_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "setValue", "(Ljava/lang/Object;)V");
				JValue* __args = stackalloc JValue [1];
				// A null value is sent to Java as a null reference.
				__args [0] = new JValue (value == null ? IntPtr.Zero : value.Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setValue_Ljava_lang_Object_, __args);
			}
		}

	}
}
