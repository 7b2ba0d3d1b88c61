/*
 * Mirrors the Java enum org.simpleframework.xml.stream.Mode, which has the constants DATA, ESCAPE
 * and INHERIT. Each constant property reads the Java static field on every access and wraps the
 * result. ValueOf and Values call the enum's static methods of those names. All Java access goes
 * through the shared _members table, so class_ref and ThresholdClass name the enum class itself
 * rather than an instance's class.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Org.Simpleframework.Xml.Stream;

namespace Org.Simpleframework.Xml.Stream {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='Mode']"
	[global::Android.Runtime.Register ("org/simpleframework/xml/stream/Mode", DoNotGenerateAcw=true)]
	public sealed class Mode : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='Mode']/field[@name='DATA']"
		[Register ("DATA")]
		public static global::Org.Simpleframework.Xml.Stream.Mode Data {
			get {
				// The field key joins the field name with its type descriptor. The returned local
				// reference goes to the wrapper under TransferLocalRef, and the Java field is read
				// again on every access.
				return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.Mode> (_members.StaticFields.GetObjectValue ("DATA.Lorg/simpleframework/xml/stream/Mode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='Mode']/field[@name='ESCAPE']"
		[Register ("ESCAPE")]
		public static global::Org.Simpleframework.Xml.Stream.Mode Escape {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.Mode> (_members.StaticFields.GetObjectValue ("ESCAPE.Lorg/simpleframework/xml/stream/Mode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='Mode']/field[@name='INHERIT']"
		[Register ("INHERIT")]
		public static global::Org.Simpleframework.Xml.Stream.Mode Inherit {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.Mode> (_members.StaticFields.GetObjectValue ("INHERIT.Lorg/simpleframework/xml/stream/Mode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// XAPeerMembers for the Java enum; every static field and method lookup in this class goes
		/// through it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/simpleframework/xml/stream/Mode", typeof (Mode));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The enum class from _members, shared by all instances.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java reference; it is the only constructor in this
		/// binding.
		/// </summary>
		internal Mode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='Mode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lorg/simpleframework/xml/stream/Mode;", "")]
		public static unsafe global::Org.Simpleframework.Xml.Stream.Mode ValueOf (string name)
		{
			// The name becomes a Java string whose local reference is freed in the finally block,
			// whether valueOf returns or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// A static call keyed by name and descriptor; the result is wrapped as Mode with
				// ownership transferred.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lorg/simpleframework/xml/stream/Mode;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.Mode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='Mode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lorg/simpleframework/xml/stream/Mode;", "")]
		public static unsafe global::Org.Simpleframework.Xml.Stream.Mode[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lorg/simpleframework/xml/stream/Mode;", null);
				// Converts the returned Java array into a managed Mode array. The finally block is
				// empty because no argument reference needs releasing.
				return (global::Org.Simpleframework.Xml.Stream.Mode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Simpleframework.Xml.Stream.Mode));
			} finally {
			}
		}

	}
}
