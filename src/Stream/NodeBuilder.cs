/*
 * Managed handle for the Java class org.simpleframework.xml.stream.NodeBuilder. Its members are a
 * constructor that wraps an existing reference and a no-argument constructor that creates a new
 * Java instance.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Org.Simpleframework.Xml.Stream;

namespace Org.Simpleframework.Xml.Stream {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='NodeBuilder']"
	[global::Android.Runtime.Register ("org/simpleframework/xml/stream/NodeBuilder", DoNotGenerateAcw=true)]
	public sealed class NodeBuilder : global::Java.Lang.Object {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/simpleframework/xml/stream/NodeBuilder", typeof (NodeBuilder));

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

		internal NodeBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='NodeBuilder']/constructor[@name='NodeBuilder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NodeBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set during base construction means the Java peer exists, so no
			// second object is created.
			if (Handle != IntPtr.Zero)
				return;
			try {
				// StartCreateInstance makes the Java object for the ()V constructor, SetHandle
				// binds it to this wrapper, and FinishCreateInstance completes construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
