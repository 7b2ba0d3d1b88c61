/*
 * Wraps a Java exception class so managed code can create and throw it. Each public constructor
 * turns its message text and argument array into JNI local references and builds the Java object
 * through the shared `_members` lookup. It then copies the array back into the managed one and
 * frees the temporary references. The `(nint, JniHandleOwnership)` constructor instead wraps a
 * Java object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Simpleframework.Xml.Strategy
{
	[Register("org/simpleframework/xml/strategy/CycleException", DoNotGenerateAcw = true)]
	public class CycleException : global::Org.Simpleframework.Xml.Core.PersistenceException
	{
		/// <summary>
		/// Gives the runtime the Java class handle from `_members`, so this type is matched to
		/// `org/simpleframework/xml/strategy/CycleException`.
		/// </summary>
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		protected CycleException (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		[Register (".ctor", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe CycleException (string? text, params global::Java.Lang.Object?[]? list) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already bound to this instance, so a second Java
			// object is never created for it.
			if (Handle != IntPtr.Zero)
				return;
			
			// Both local references made here are released in the `finally` block, even when
			// construction throws.
			IntPtr native_text = JNIEnv.NewString (text);
			IntPtr native_list = JNIEnv.NewArray (list);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_text);
				__args [1] = new JniArgumentValue (native_list);
				// Allocates the Java object for the runtime type, binds it to this instance, then
				// runs the Java constructor. The handle is set before `FinishCreateInstance` so
				// that any calls back into managed code during construction find this instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;[Ljava/lang/Object;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
				if (list != null) {
					// Writes the Java array's elements back into `list` before its local reference
					// is deleted. This step is skipped when no list was passed.
					JNIEnv.CopyArray (native_list, list);
					JNIEnv.DeleteLocalRef (native_list);
				}
			}
		}
		
		[Register (".ctor", "(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
		public unsafe CycleException (global::Java.Lang.Throwable? cause, string? text, params global::Java.Lang.Object?[]? list) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			
			IntPtr native_text = JNIEnv.NewString (text);
			IntPtr native_list = JNIEnv.NewArray (list);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null `cause` is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (cause == null ? IntPtr.Zero : cause.Handle);
				__args [1] = new JniArgumentValue (native_text);
				__args [2] = new JniArgumentValue (native_list);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
				if (list != null) {
					JNIEnv.CopyArray (native_list, list);
					JNIEnv.DeleteLocalRef (native_list);
				}
			}
		}
		
		/// <summary>
		/// One static member table is shared by every instance. It is keyed by the JNI class name
		/// and resolves constructors and the class handle.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("org/simpleframework/xml/strategy/CycleException", typeof (CycleException));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	}
}
