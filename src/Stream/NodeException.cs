/*
 * Managed counterpart of the Java exception org.simpleframework.xml.stream.NodeException, derived
 * from Java.Lang.Exception. Its public constructor builds a new Java exception from a message
 * string.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Org.Simpleframework.Xml.Stream;

namespace Org.Simpleframework.Xml.Stream {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='NodeException']"
	[global::Android.Runtime.Register ("org/simpleframework/xml/stream/NodeException", DoNotGenerateAcw=true)]
	public class NodeException : global::Java.Lang.Exception {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/simpleframework/xml/stream/NodeException", typeof (NodeException));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java exception reference without creating a new one.
		/// </summary>
		protected NodeException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='NodeException']/constructor[@name='NodeException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe NodeException (string text) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a peer handle is already present.
			if (Handle != IntPtr.Zero)
				return;
			// The message becomes a Java string passed as the only constructor argument. Its local
			// reference is freed in finally, even if construction fails.
			IntPtr native_text = JNIEnv.NewString (text);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_text);
				// Creates the object, binds it with SetHandle, then finishes construction through
				// the (Ljava/lang/String;)V constructor with the same argument buffer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
			}
		}

	}
}
