/*
 * Exposes the Java enum DefaultType to C#. The Field and Property getters read the Java static
 * fields of the same names, and ValueOf and Values call the enum's static methods. Each result
 * comes back as a JNI local reference and is turned into a managed DefaultType. All lookups go
 * through the shared _members table, keyed by the JNI class name.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.simpleframework.xml']/class[@name='DefaultType']"
	[global::Android.Runtime.Register ("org/simpleframework/xml/DefaultType", DoNotGenerateAcw=true)]
	public sealed class DefaultType : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.simpleframework.xml']/class[@name='DefaultType']/field[@name='FIELD']"
		[Register ("FIELD")]
		public static global::Org.Simpleframework.Xml.DefaultType Field {
			get {
				// The key joins the field name and its JNI type signature. TransferLocalRef hands
				// the returned local reference to the wrapper, which releases it.
				return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.DefaultType> (_members.StaticFields.GetObjectValue ("FIELD.Lorg/simpleframework/xml/DefaultType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='org.simpleframework.xml']/class[@name='DefaultType']/field[@name='PROPERTY']"
		[Register ("PROPERTY")]
		public static global::Org.Simpleframework.Xml.DefaultType Property {
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.DefaultType> (_members.StaticFields.GetObjectValue ("PROPERTY.Lorg/simpleframework/xml/DefaultType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/simpleframework/xml/DefaultType", typeof (DefaultType));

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
		/// Wraps a Java reference to an existing constant, with transfer deciding who owns the
		/// handle.
		/// </summary>
		internal DefaultType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/class[@name='DefaultType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lorg/simpleframework/xml/DefaultType;", "")]
		public static unsafe global::Org.Simpleframework.Xml.DefaultType ValueOf (string name)
		{
			// The name becomes a Java string for the call. It is released in finally, even if
			// valueOf throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// A Java enum's valueOf throws when the name matches no constant, so an unknown
				// name ends here with a Java exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lorg/simpleframework/xml/DefaultType;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.DefaultType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/class[@name='DefaultType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lorg/simpleframework/xml/DefaultType;", "")]
		public static unsafe global::Org.Simpleframework.Xml.DefaultType[] Values ()
		{
			try {
				// The arguments are null because values takes no parameters.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lorg/simpleframework/xml/DefaultType;", null);
				// GetArray builds a managed array from the returned Java array and converts each
				// element to DefaultType.
				return (global::Org.Simpleframework.Xml.DefaultType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Simpleframework.Xml.DefaultType));
			} finally {
			}
		}

	}
}
