/*
 * Binds a Java style class to managed code as an IStyle. Its two lookups pass a name string to
 * Java and convert the returned string back, and its two setters pass a name and value pair. Every
 * method has a matching static callback, reached through a cached delegate named in its Register
 * attribute, so Java can call an override in a managed subclass. Strings cross the boundary as JNI
 * local references, which each managed-to-Java method deletes in a finally block once the call
 * returns.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Simpleframework.Xml.Stream {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='HyphenStyle']"
	[global::Android.Runtime.Register ("org/simpleframework/xml/stream/HyphenStyle", DoNotGenerateAcw=true)]
	public class HyphenStyle : global::Java.Lang.Object, global::Org.Simpleframework.Xml.Stream.IStyle {

		/// <summary>
		/// JNI handle of the bound Java class, read from the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the base class which Java class and managed type this binding covers, so it can
		/// tell a plain wrapper from a managed subclass when choosing how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; GetObject in the callbacks below relies on this form when
		/// no wrapper exists yet.
		/// </summary>
		protected HyphenStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Member table keyed by the Java class name. Every signature string below is resolved
		/// against it.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("org/simpleframework/xml/stream/HyphenStyle", typeof (HyphenStyle));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='HyphenStyle']/constructor[@name='HyphenStyle' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe HyphenStyle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java side already made this object and is activating its
			// managed peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() lets a managed subclass allocate its own Java class. The handle is
				// bound before the Java constructor runs, so callbacks during construction find
				// this wrapper.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Lazily built delegate for Java-to-managed calls of getAttribute, reused after the first
		/// request.
		/// </summary>
		static Delegate? cb_getAttribute_Ljava_lang_String_;
		static Delegate GetGetAttribute_Ljava_lang_String_Handler ()
		{
			if (cb_getAttribute_Ljava_lang_String_ == null)
				cb_getAttribute_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAttribute_Ljava_lang_String_);
			return cb_getAttribute_Ljava_lang_String_;
		}

		/// <summary>
		/// Java enters here when getAttribute is called on a managed subclass. The callback borrows
		/// both references, converts the name, calls the possibly overridden GetAttribute and
		/// returns the result as a new Java string.
		/// </summary>
		static IntPtr n_GetAttribute_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			global::Org.Simpleframework.Xml.Stream.HyphenStyle __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.HyphenStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer is used because the caller owns native_name; deleting it here would
			// free a reference Java still holds.
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
			// The new local reference becomes Java's result, and JNI frees it when this callback
			// returns.
			IntPtr __ret = JNIEnv.NewString (__this.GetAttribute (name));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='HyphenStyle']/method[@name='getAttribute' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getAttribute", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetAttribute_Ljava_lang_String_Handler")]
		public virtual unsafe string? GetAttribute (string? name)
		{
			// Created before the try, so the finally block only deletes a reference that exists.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Makes a virtual call for plain wrappers and a non-virtual one for managed
				// subclasses, so a subclass calling base.GetAttribute reaches the Java code
				// instead of itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getAttribute.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// Copies the result into a .NET string and deletes the returned local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released after the call and also on exceptions, so repeated lookups do not fill
				// the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Same caching pattern as getAttribute, for getElement.
		/// </summary>
		static Delegate? cb_getElement_Ljava_lang_String_;
		static Delegate GetGetElement_Ljava_lang_String_Handler ()
		{
			if (cb_getElement_Ljava_lang_String_ == null)
				cb_getElement_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetElement_Ljava_lang_String_);
			return cb_getElement_Ljava_lang_String_;
		}

		/// <summary>
		/// Mirrors the getAttribute callback: it borrows the references, converts the name, calls
		/// GetElement and returns a new Java string.
		/// </summary>
		static IntPtr n_GetElement_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			global::Org.Simpleframework.Xml.Stream.HyphenStyle __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.HyphenStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.NewString (__this.GetElement (name));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='HyphenStyle']/method[@name='getElement' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getElement", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetElement_Ljava_lang_String_Handler")]
		public virtual unsafe string? GetElement (string? name)
		{
			// Marshals exactly like GetAttribute and differs only in the Java method it names.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getElement.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Cached delegate for setAttribute; the Action type matches the void Java return.
		/// </summary>
		static Delegate? cb_setAttribute_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetSetAttribute_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setAttribute_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setAttribute_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAttribute_Ljava_lang_String_Ljava_lang_String_);
			return cb_setAttribute_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both strings are converted through borrowed references, and nothing is returned to Java.
		/// </summary>
		static void n_SetAttribute_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_value)
		{
			global::Org.Simpleframework.Xml.Stream.HyphenStyle __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.HyphenStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.SetAttribute (name, value);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='HyphenStyle']/method[@name='setAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setAttribute", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetAttribute_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAttribute (string? name, string? value)
		{
			// Both strings are created before the try, and the finally deletes both after the call
			// or when it throws.
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_value);
				// There is no result to convert, so the void invoke is used and only the argument
				// references need cleanup.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setAttribute.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Same caching pattern, for setElement.
		/// </summary>
		static Delegate? cb_setElement_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetSetElement_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setElement_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setElement_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetElement_Ljava_lang_String_Ljava_lang_String_);
			return cb_setElement_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Mirrors the setAttribute callback and routes the call to SetElement.
		/// </summary>
		static void n_SetElement_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_value)
		{
			global::Org.Simpleframework.Xml.Stream.HyphenStyle __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.HyphenStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.SetElement (name, value);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='HyphenStyle']/method[@name='setElement' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setElement", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetElement_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SetElement (string? name, string? value)
		{
			// Marshals like SetAttribute; the name-then-value order must match the Java signature.
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setElement.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

	}
}
