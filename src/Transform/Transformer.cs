/*
 * Wraps a Java transformer that converts between strings and objects of a given `Class`. It is
 * built from a matcher, and `Read`, `Valid` and `Write` call the matching Java virtual methods
 * through JNI. For each of these three methods, a static `n_` function is the entry point Java
 * uses to reach a managed override. A lazily cached delegate, returned by the `Get...Handler`
 * method named in the `Register` attribute, exposes that entry point. All JNI lookups go through
 * the static `_members` table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Simpleframework.Xml.Transform
{
	[Register("org/simpleframework/xml/transform/Transformer", DoNotGenerateAcw = true)]
	public class Transformer : Java.Lang.Object
	{
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		protected Transformer (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		[Register (".ctor", "(Lorg/simpleframework/xml/transform/Matcher;)V", "")]
		public unsafe Transformer (global::Org.Simpleframework.Xml.Transform.IMatcher matcher) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The matcher is cast to `Java.Lang.Object` to get its JNI handle. A null matcher
				// is passed as a null reference.
				__args [0] = new JniArgumentValue (matcher == null ? IntPtr.Zero : ((global::Java.Lang.Object) matcher).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/simpleframework/xml/transform/Matcher;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/simpleframework/xml/transform/Matcher;)V", this, __args);
			} finally {
				// Keeps the managed matcher from being collected before the Java constructor has
				// finished using its handle.
				global::System.GC.KeepAlive (matcher);
			}
		}
		
		/// <summary>
		/// Holds the delegate for `read`. It is created on the first request and reused after that.
		/// </summary>
		static Delegate cb_read_Ljava_lang_String_Ljava_lang_Class_;
		#pragma warning disable 0169
		static Delegate GetRead_Ljava_lang_String_Ljava_lang_Class_Handler ()
		{
			if (cb_read_Ljava_lang_String_Ljava_lang_Class_ == null)
				cb_read_Ljava_lang_String_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Read_Ljava_lang_String_Ljava_lang_Class_);
			return cb_read_Ljava_lang_String_Ljava_lang_Class_;
		}
		
		/// <summary>
		/// Java calls this when `read` runs on an object backed by this managed class. It wraps the
		/// incoming handles without taking ownership and calls the virtual `Read`, so managed
		/// overrides run. The result is returned to Java as a new local reference.
		/// </summary>
		static IntPtr n_Read_Ljava_lang_String_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value, IntPtr native_type)
		{
			var __this = global::Java.Lang.Object.GetObject<Transformer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var value = global::Android.Runtime.JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			var type = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_type, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.Read (value, type));
			return __ret;
		}
		#pragma warning restore 0169
		
		[Register ("read", "(Ljava/lang/String;Ljava/lang/Class;)Ljava/lang/Object;", "GetRead_Ljava_lang_String_Ljava_lang_Class_Handler")]
		public virtual unsafe global::Java.Lang.Object Read (string value, global::Java.Lang.Class type)
		{
			// The Java string is created before the call and deleted in `finally`.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_value);
				__args [1] = new JniArgumentValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				// The key joins the Java method name and its JNI signature, and the call
				// dispatches virtually on the Java side.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("read.(Ljava/lang/String;Ljava/lang/Class;)Ljava/lang/Object;", this, __args);
				// `TransferLocalRef` gives the returned wrapper ownership of the local reference
				// from the call, so no separate delete is needed.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				// Keeps `type` alive until the JNI call has used its handle.
				global::System.GC.KeepAlive (type);
			}
		}
		
		/// <summary>
		/// Holds the delegate for `valid`, created once by the handler method below.
		/// </summary>
		static Delegate cb_valid_Ljava_lang_Class_;
		#pragma warning disable 0169
		static Delegate GetValid_Ljava_lang_Class_Handler ()
		{
			if (cb_valid_Ljava_lang_Class_ == null)
				cb_valid_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Valid_Ljava_lang_Class_);
			return cb_valid_Ljava_lang_Class_;
		}
		
		/// <summary>
		/// The boolean from the managed `Valid` is handed straight back to Java.
		/// </summary>
		static bool n_Valid_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
		{
			var __this = global::Java.Lang.Object.GetObject<Transformer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var type = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_type, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.Valid (type);
			return __ret;
		}
		#pragma warning restore 0169
		
		/// <summary>
		/// Forwards to Java `valid`, which returns whether this transformer handles `type`. A null
		/// `type` is sent as a null reference.
		/// </summary>
		[Register ("valid", "(Ljava/lang/Class;)Z", "GetValid_Ljava_lang_Class_Handler")]
		public virtual unsafe bool Valid (global::Java.Lang.Class type)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("valid.(Ljava/lang/Class;)Z", this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (type);
			}
		}
		
		static Delegate cb_write_Ljava_lang_Object_Ljava_lang_Class_;
		#pragma warning disable 0169
		static Delegate GetWrite_Ljava_lang_Object_Ljava_lang_Class_Handler ()
		{
			if (cb_write_Ljava_lang_Object_Ljava_lang_Class_ == null)
				cb_write_Ljava_lang_Object_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Write_Ljava_lang_Object_Ljava_lang_Class_);
			return cb_write_Ljava_lang_Object_Ljava_lang_Class_;
		}
		
		/// <summary>
		/// Converts the managed `Write` result into a new Java string local reference, which
		/// becomes the method's return value to Java.
		/// </summary>
		static IntPtr n_Write_Ljava_lang_Object_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value, IntPtr native_type)
		{
			var __this = global::Java.Lang.Object.GetObject<Transformer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
			var type = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_type, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.NewString (__this.Write (value, type));
			return __ret;
		}
		#pragma warning restore 0169
		
		[Register ("write", "(Ljava/lang/Object;Ljava/lang/Class;)Ljava/lang/String;", "GetWrite_Ljava_lang_Object_Ljava_lang_Class_Handler")]
		public virtual unsafe string Write (global::Java.Lang.Object value, global::Java.Lang.Class type)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				__args [1] = new JniArgumentValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("write.(Ljava/lang/Object;Ljava/lang/Class;)Ljava/lang/String;", this, __args);
				// Converts the returned Java string to a managed string and releases its local
				// reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both arguments are kept alive until the call ends, because only their raw
				// handles were passed to Java.
				global::System.GC.KeepAlive (value);
				global::System.GC.KeepAlive (type);
			}
		}
		
		/// <summary>
		/// Static member table shared by every `Transformer` instance. It resolves the Java class
		/// and the `read`, `valid` and `write` methods by signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/simpleframework/xml/transform/Transformer", typeof (Transformer));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		/// <summary>
		/// Exposes the same class handle as `ThresholdClass` for internal callers.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	}
}
