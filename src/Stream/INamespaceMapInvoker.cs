/*
 * Lets C# use any Java object implementing NamespaceMap. It can read the plain prefix, look up a
 * prefix or a reference for a given string, get an iterator, and set a reference with or without a
 * second string. Each member resolves its Java method by name and full JNI signature on the
 * object's runtime class and caches the ID in an instance field on first use. It frees the Java
 * strings it creates once the call returns. The static cb_ delegates and n_ methods let Java call
 * a managed INamespaceMap in the reverse direction.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml.Stream {
	[global::Android.Runtime.Register ("org/simpleframework/xml/stream/NamespaceMap", DoNotGenerateAcw=true)]
	internal class INamespaceMapInvoker : Java.Lang.Object, global::Org.Simpleframework.Xml.Stream.INamespaceMap {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("org/simpleframework/xml/stream/NamespaceMap", typeof (INamespaceMapInvoker));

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
		/// The runtime class of the wrapped object, held as a global reference. Every GetMethodID
		/// call below reads it, so it must stay valid until Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new global::Org.Simpleframework.Xml.Stream.INamespaceMap GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INamespaceMap> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Throws an InvalidCastException, naming the real class, for any handle whose object
			// does not implement NamespaceMap.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.stream.NamespaceMap"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Cleared so a repeated Dispose cannot delete the same global reference twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INamespaceMapInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// GetObjectClass returns a local reference tied to the current JNI frame. The global
			// copy lets later calls reuse it.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getPrefix;
#pragma warning disable 0169
		static Delegate GetGetPrefixHandler ()
		{
			if (cb_getPrefix == null)
				cb_getPrefix = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPrefix);
			return cb_getPrefix;
		}

		static IntPtr n_GetPrefix (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Simpleframework.Xml.Stream.INamespaceMap __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INamespaceMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString converts the managed result into a Java string, which is returned to the
			// Java caller as a local reference.
			return JNIEnv.NewString (__this.Prefix);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java overloads getPrefix. The no-argument form and the one-argument form below are told
		/// apart only by signature, so each keeps its own cache field.
		/// </summary>
		IntPtr id_getPrefix;
		public unsafe string Prefix {
			get {
				if (id_getPrefix == IntPtr.Zero)
					id_getPrefix = JNIEnv.GetMethodID (class_ref, "getPrefix", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString release the returned Java string after
				// converting it.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getPrefix), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPrefix_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetPrefix_Ljava_lang_String_Handler ()
		{
			if (cb_getPrefix_Ljava_lang_String_ == null)
				cb_getPrefix_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPrefix_Ljava_lang_String_);
			return cb_getPrefix_Ljava_lang_String_;
		}

		static IntPtr n_GetPrefix_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Simpleframework.Xml.Stream.INamespaceMap __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INamespaceMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the argument reference with the Java caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetPrefix (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getPrefix_Ljava_lang_String_;
		public unsafe string GetPrefix (string p0)
		{
			if (id_getPrefix_Ljava_lang_String_ == IntPtr.Zero)
				id_getPrefix_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getPrefix", "(Ljava/lang/String;)Ljava/lang/String;");
			// The argument becomes a Java string for the call and is deleted after the result has
			// been read.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getPrefix_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_getReference_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetReference_Ljava_lang_String_Handler ()
		{
			if (cb_getReference_Ljava_lang_String_ == null)
				cb_getReference_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetReference_Ljava_lang_String_);
			return cb_getReference_Ljava_lang_String_;
		}

		static IntPtr n_GetReference_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Simpleframework.Xml.Stream.INamespaceMap __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INamespaceMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetReference (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getReference_Ljava_lang_String_;
		/// <summary>
		/// Follows the same steps as GetPrefix(string) but calls getReference, so the method ID
		/// needs its own field.
		/// </summary>
		public unsafe string GetReference (string p0)
		{
			if (id_getReference_Ljava_lang_String_ == IntPtr.Zero)
				id_getReference_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getReference", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getReference_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_iterator;
#pragma warning disable 0169
		static Delegate GetIteratorHandler ()
		{
			if (cb_iterator == null)
				cb_iterator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Iterator);
			return cb_iterator;
		}

		static IntPtr n_Iterator (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Simpleframework.Xml.Stream.INamespaceMap __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INamespaceMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local reference to the returned iterator.
			return JNIEnv.ToLocalJniHandle (__this.Iterator ());
		}
#pragma warning restore 0169

		IntPtr id_iterator;
		/// <summary>
		/// iterator takes no arguments, so CallObjectMethod is called without an argument array.
		/// </summary>
		public unsafe global::Java.Util.IIterator Iterator ()
		{
			if (id_iterator == IntPtr.Zero)
				id_iterator = JNIEnv.GetMethodID (class_ref, "iterator", "()Ljava/util/Iterator;");
			// The iterator returned by Java is wrapped as IIterator, and the local reference
			// passes to that wrapper.
			return global::Java.Lang.Object.GetObject<global::Java.Util.IIterator> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_iterator), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setReference_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetReference_Ljava_lang_String_Handler ()
		{
			if (cb_setReference_Ljava_lang_String_ == null)
				cb_setReference_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetReference_Ljava_lang_String_);
			return cb_setReference_Ljava_lang_String_;
		}

		static IntPtr n_SetReference_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Simpleframework.Xml.Stream.INamespaceMap __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INamespaceMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The string returned by the managed SetReference is converted to a Java string and
			// handed back to Java.
			IntPtr __ret = JNIEnv.NewString (__this.SetReference (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_setReference_Ljava_lang_String_;
		/// <summary>
		/// This is the one-argument setReference. Its ID is kept apart from the two-argument
		/// overload because their JNI signatures differ.
		/// </summary>
		public unsafe string SetReference (string p0)
		{
			if (id_setReference_Ljava_lang_String_ == IntPtr.Zero)
				id_setReference_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setReference", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_setReference_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_setReference_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetReference_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setReference_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setReference_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetReference_Ljava_lang_String_Ljava_lang_String_);
			return cb_setReference_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_SetReference_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Simpleframework.Xml.Stream.INamespaceMap __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.INamespaceMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.SetReference (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_setReference_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Both arguments are converted to Java strings in order, p0 then p1, to match the
		/// signature. Both are deleted after the call.
		/// </summary>
		public unsafe string SetReference (string p0, string p1)
		{
			if (id_setReference_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setReference_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setReference", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_setReference_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			// Each NewString above created its own local reference, so each needs its own
			// DeleteLocalRef.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

	}
}
