/*
 * Exposes a Java formatting object to managed code through JNI. Every constructor builds the Java
 * instance and binds its handle to this wrapper, and every property getter calls the matching Java
 * getter and converts the result back. All calls go through the shared _members table, which maps
 * this type to its Java class. Each getter also has a static callback and a cached delegate, so
 * Java can reach a managed subclass that overrides the property. Indent, prolog, style and
 * verbosity are the only values passed on, across twelve constructor overloads that each supply a
 * different subset of them.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Simpleframework.Xml.Stream {
	/// <summary>
	/// Register binds this class to the named Java class, and DoNotGenerateAcw means no extra Java
	/// wrapper class is produced for it, so the existing Java class is used as is.
	/// </summary>
	[global::Android.Runtime.Register ("org/simpleframework/xml/stream/Format", DoNotGenerateAcw=true)]
	public class Format : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI handle of the bound Java class, read from the shared _members table rather than
		/// looked up again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base Java.Lang.Object route every member access of this instance through this
		/// type's member table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this binding covers, so it can tell a plain wrapper from a managed subclass when
		/// choosing how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one, and transfer says
		/// whether this wrapper takes over the given reference or only borrows it. GetObject relies
		/// on this form when it must build a wrapper for a Java Format.
		/// </summary>
		protected Format (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Maps this managed type to its Java class name. Every constructor and getter below
		/// resolves its JNI method from the signature strings passed to this table, so those
		/// strings must match the Java declarations exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("org/simpleframework/xml/stream/Format", typeof (Format));

		/// <summary>
		/// Parameterless form, which leaves every setting to the Java constructor; the steps shared
		/// by all constructors are explained inside it.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe Format () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java side already created this object and is activating
			// its managed peer, so the constructor must not create another Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than typeof(Format) lets a managed subclass get an
				// instance of its own Java class. This call only allocates; the Java constructor
				// runs in FinishCreateInstance.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is bound before the Java constructor runs, so any callback into
				// managed code during construction finds this wrapper. TransferLocalRef hands the
				// local reference to the wrapper, which keeps its own reference from then on.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with this signature on the object allocated above.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Passes indent as a Java int; the stack-allocated argument array lives only for this
		/// call.
		/// </summary>
		[Register (".ctor", "(I)V", "")]
		public unsafe Format (int indent) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (indent);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Strings cross JNI as Java string objects. The prolog is converted before the try, and
		/// its local reference is deleted in finally whether or not construction succeeds.
		/// </summary>
		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe Format (int indent, string prolog) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_prolog = JNIEnv.NewString (prolog);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (indent);
				__args [1] = new JniArgumentValue (native_prolog);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;)V", this, __args);
			} finally {
				// Deleted only after FinishCreateInstance, because the Java constructor reads the
				// string through this reference.
				JNIEnv.DeleteLocalRef (native_prolog);
			}
		}

		/// <summary>
		/// Adds a style to indent and prolog; this call borrows the style object and does not take
		/// it over.
		/// </summary>
		[Register (".ctor", "(ILjava/lang/String;Lorg/simpleframework/xml/stream/Style;)V", "")]
		public unsafe Format (int indent, string prolog, global::Org.Simpleframework.Xml.Stream.IStyle? style) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_prolog = JNIEnv.NewString (prolog);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (indent);
				__args [1] = new JniArgumentValue (native_prolog);
				// A null style becomes a zero handle, which Java sees as null. Any other IStyle
				// must be a Java.Lang.Object, or the cast throws InvalidCastException before the
				// Java object exists.
				__args [2] = new JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;Lorg/simpleframework/xml/stream/Style;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;Lorg/simpleframework/xml/stream/Style;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_prolog);
				// Only the raw handle of style reached Java, so without KeepAlive the wrapper
				// could be collected, and its reference released, before the call above finished.
				GC.KeepAlive (style);
			}
		}

		/// <summary>
		/// Widest overload: indent, prolog, style and verbosity, in the same order as the JNI
		/// signature.
		/// </summary>
		[Register (".ctor", "(ILjava/lang/String;Lorg/simpleframework/xml/stream/Style;Lorg/simpleframework/xml/stream/Verbosity;)V", "")]
		public unsafe Format (int indent, string prolog, global::Org.Simpleframework.Xml.Stream.IStyle? style, global::Org.Simpleframework.Xml.Stream.Verbosity? verbosity) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_prolog = JNIEnv.NewString (prolog);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (indent);
				__args [1] = new JniArgumentValue (native_prolog);
				__args [2] = new JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				// Same null rule as style: a missing verbosity reaches Java as null.
				__args [3] = new JniArgumentValue ((verbosity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) verbosity).Handle);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;Lorg/simpleframework/xml/stream/Style;Lorg/simpleframework/xml/stream/Verbosity;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;Lorg/simpleframework/xml/stream/Style;Lorg/simpleframework/xml/stream/Verbosity;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_prolog);
				GC.KeepAlive (style);
				// Every object whose handle went to Java is kept alive until here. The prolog
				// needs no KeepAlive because its local reference is deleted explicitly.
				GC.KeepAlive (verbosity);
			}
		}

		/// <summary>
		/// This overload skips the prolog, so no string reference has to be created or deleted, and
		/// the finally block only keeps the passed objects alive.
		/// </summary>
		[Register (".ctor", "(ILorg/simpleframework/xml/stream/Style;)V", "")]
		public unsafe Format (int indent, global::Org.Simpleframework.Xml.Stream.IStyle? style) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (indent);
				__args [1] = new JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(ILorg/simpleframework/xml/stream/Style;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILorg/simpleframework/xml/stream/Style;)V", this, __args);
			} finally {
				GC.KeepAlive (style);
			}
		}

		[Register (".ctor", "(ILorg/simpleframework/xml/stream/Style;Lorg/simpleframework/xml/stream/Verbosity;)V", "")]
		public unsafe Format (int indent, global::Org.Simpleframework.Xml.Stream.IStyle? style, global::Org.Simpleframework.Xml.Stream.Verbosity? verbosity) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (indent);
				__args [1] = new JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				__args [2] = new JniArgumentValue ((verbosity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) verbosity).Handle);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(ILorg/simpleframework/xml/stream/Style;Lorg/simpleframework/xml/stream/Verbosity;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILorg/simpleframework/xml/stream/Style;Lorg/simpleframework/xml/stream/Verbosity;)V", this, __args);
			} finally {
				GC.KeepAlive (style);
				GC.KeepAlive (verbosity);
			}
		}

		/// <summary>
		/// Entries in __args must follow the signature string: indent first, then verbosity.
		/// </summary>
		[Register (".ctor", "(ILorg/simpleframework/xml/stream/Verbosity;)V", "")]
		public unsafe Format (int indent, global::Org.Simpleframework.Xml.Stream.Verbosity? verbosity) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (indent);
				__args [1] = new JniArgumentValue ((verbosity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) verbosity).Handle);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(ILorg/simpleframework/xml/stream/Verbosity;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILorg/simpleframework/xml/stream/Verbosity;)V", this, __args);
			} finally {
				GC.KeepAlive (verbosity);
			}
		}

		/// <summary>
		/// Prolog only, which leaves indent, style and verbosity to the Java constructor.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Format (string prolog) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_prolog = JNIEnv.NewString (prolog);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_prolog);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_prolog);
			}
		}

		[Register (".ctor", "(Lorg/simpleframework/xml/stream/Style;)V", "")]
		public unsafe Format (global::Org.Simpleframework.Xml.Stream.IStyle? style) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/simpleframework/xml/stream/Style;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/simpleframework/xml/stream/Style;)V", this, __args);
			} finally {
				GC.KeepAlive (style);
			}
		}

		[Register (".ctor", "(Lorg/simpleframework/xml/stream/Style;Lorg/simpleframework/xml/stream/Verbosity;)V", "")]
		public unsafe Format (global::Org.Simpleframework.Xml.Stream.IStyle? style, global::Org.Simpleframework.Xml.Stream.Verbosity? verbosity) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((style == null) ? IntPtr.Zero : ((global::Java.Lang.Object) style).Handle);
				__args [1] = new JniArgumentValue ((verbosity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) verbosity).Handle);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/simpleframework/xml/stream/Style;Lorg/simpleframework/xml/stream/Verbosity;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/simpleframework/xml/stream/Style;Lorg/simpleframework/xml/stream/Verbosity;)V", this, __args);
			} finally {
				GC.KeepAlive (style);
				GC.KeepAlive (verbosity);
			}
		}

		/// <summary>
		/// Verbosity only; a null verbosity is still passed through as a Java null.
		/// </summary>
		[Register (".ctor", "(Lorg/simpleframework/xml/stream/Verbosity;)V", "")]
		public unsafe Format (global::Org.Simpleframework.Xml.Stream.Verbosity? verbosity) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((verbosity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) verbosity).Handle);
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/simpleframework/xml/stream/Verbosity;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/simpleframework/xml/stream/Verbosity;)V", this, __args);
			} finally {
				GC.KeepAlive (verbosity);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback of getIndent, created on the first
		/// request and reused after that.
		/// </summary>
		static Delegate? cb_getIndent;
		/// <summary>
		/// Named in the Register attribute on Indent, so the runtime calls it when a managed
		/// subclass that overrides Indent is registered with Java.
		/// </summary>
		static Delegate GetGetIndentHandler ()
		{
			if (cb_getIndent == null)
				cb_getIndent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetIndent);
			return cb_getIndent;
		}

		/// <summary>
		/// Java calls this for getIndent on a managed subclass. It finds the managed wrapper while
		/// borrowing the reference, then reads Indent, which dispatches to the override.
		/// </summary>
		static int n_GetIndent (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<Org.Simpleframework.Xml.Stream.Format> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Indent;
		}

		/// <summary>
		/// InvokeVirtualInt32Method makes a virtual call for plain Format instances and a
		/// non-virtual one for managed subclasses, so an override that calls base.Indent reaches
		/// the Java code instead of looping back into itself.
		/// </summary>
		public virtual unsafe int Indent {
			[Register ("getIndent", "()I", "GetGetIndentHandler")]
			get {
				const string __id = "getIndent.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getProlog;
		static Delegate GetGetPrologHandler ()
		{
			if (cb_getProlog == null)
				cb_getProlog = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProlog);
			return cb_getProlog;
		}

		static IntPtr n_GetProlog (IntPtr jnienv, IntPtr native__this)
		{
			// Converts the managed Prolog to a new Java string. That local reference is Java's
			// return value and is freed by JNI when this callback returns.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Org.Simpleframework.Xml.Stream.Format> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Prolog);
		}

		/// <summary>
		/// Calls Java's getProlog with the same virtual or non-virtual dispatch as Indent.
		/// </summary>
		public virtual unsafe string? Prolog {
			[Register ("getProlog", "()Ljava/lang/String;", "GetGetPrologHandler")]
			get {
				const string __id = "getProlog.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the Java string into a .NET string and, because of
					// TransferLocalRef, deletes the returned local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getStyle;
		static Delegate GetGetStyleHandler ()
		{
			if (cb_getStyle == null)
				cb_getStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStyle);
			return cb_getStyle;
		}

		static IntPtr n_GetStyle (IntPtr jnienv, IntPtr native__this)
		{
			// ToLocalJniHandle gives Java its own local reference to the style object, so the
			// managed wrapper keeps its own reference untouched.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Org.Simpleframework.Xml.Stream.Format> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Style);
		}

		public virtual unsafe global::Org.Simpleframework.Xml.Stream.IStyle? Style {
			[Register ("getStyle", "()Lorg/simpleframework/xml/stream/Style;", "GetGetStyleHandler")]
			get {
				const string __id = "getStyle.()Lorg/simpleframework/xml/stream/Style;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject reuses an existing wrapper for the returned Java object or creates
					// one, taking over the local reference either way. The result is typed as the
					// interface, so any Java style implementation can come back.
					return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.IStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy delegate cache as the other getters, for getVerbosity.
		/// </summary>
		static Delegate? cb_getVerbosity;
		static Delegate GetGetVerbosityHandler ()
		{
			if (cb_getVerbosity == null)
				cb_getVerbosity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVerbosity);
			return cb_getVerbosity;
		}

		static IntPtr n_GetVerbosity (IntPtr jnienv, IntPtr native__this)
		{
			// Hands Java a new local reference to the managed Verbosity, as the style callback
			// does.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Org.Simpleframework.Xml.Stream.Format> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Verbosity);
		}

		public virtual unsafe global::Org.Simpleframework.Xml.Stream.Verbosity? Verbosity {
			[Register ("getVerbosity", "()Lorg/simpleframework/xml/stream/Verbosity;", "GetGetVerbosityHandler")]
			get {
				const string __id = "getVerbosity.()Lorg/simpleframework/xml/stream/Verbosity;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Same conversion as Style, but to the Verbosity class rather than to an
					// interface.
					return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.Verbosity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
