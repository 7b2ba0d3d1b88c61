/*
 * Mirrors the Java enum org.simpleframework.xml.stream.Verbosity, with the constants HIGH and LOW.
 * Each constant property reads the Java static field on every access and wraps it as a managed
 * Verbosity. ValueOf looks a constant up by name, and Values returns all of them as a managed
 * array. Every Java access goes through the static _members table, whose class is also what
 * ThresholdClass reports.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Org.Simpleframework.Xml.Stream;

namespace Org.Simpleframework.Xml.Stream {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='Verbosity']"
	[global::Android.Runtime.Register ("org/simpleframework/xml/stream/Verbosity", DoNotGenerateAcw=true)]
	public sealed class Verbosity : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='Verbosity']/field[@name='HIGH']"
		[Register ("HIGH")]
		public static global::Org.Simpleframework.Xml.Stream.Verbosity High {
			get {
				// The field key joins the name with the Verbosity type descriptor. The local
				// reference is handed to the wrapper under TransferLocalRef, and no value is kept
				// between calls.
				return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.Verbosity> (_members.StaticFields.GetObjectValue ("HIGH.Lorg/simpleframework/xml/stream/Verbosity;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='Verbosity']/field[@name='LOW']"
		[Register ("LOW")]
		public static global::Org.Simpleframework.Xml.Stream.Verbosity Low {
			get {
				// Same field read as High, for LOW.
				return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.Verbosity> (_members.StaticFields.GetObjectValue ("LOW.Lorg/simpleframework/xml/stream/Verbosity;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// XAPeerMembers for the Java enum, the single route for its static fields and methods.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/simpleframework/xml/stream/Verbosity", typeof (Verbosity));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The enum class itself, shared by every instance rather than taken per object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; no other constructor is declared.
		/// </summary>
		internal Verbosity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='Verbosity']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lorg/simpleframework/xml/stream/Verbosity;", "")]
		public static unsafe global::Org.Simpleframework.Xml.Stream.Verbosity ValueOf (string name)
		{
			// The name is copied into a Java string, and its local reference is deleted in finally
			// whether valueOf succeeds or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Static valueOf call keyed by name and descriptor; the result is wrapped with
				// ownership transferred.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lorg/simpleframework/xml/stream/Verbosity;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Stream.Verbosity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml.stream']/class[@name='Verbosity']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lorg/simpleframework/xml/stream/Verbosity;", "")]
		public static unsafe global::Org.Simpleframework.Xml.Stream.Verbosity[] Values ()
		{
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lorg/simpleframework/xml/stream/Verbosity;", null);
				// GetArray turns the returned Java array into a managed Verbosity array and takes
				// over its local reference. The empty finally has nothing to release.
				return (global::Org.Simpleframework.Xml.Stream.Verbosity[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Simpleframework.Xml.Stream.Verbosity));
			} finally {
			}
		}

	}
}
