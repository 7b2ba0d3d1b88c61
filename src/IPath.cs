/*
 * Exposes the Java annotation org.simpleframework.xml.Path, whose single value member is a string.
 * The invoker checks that a handle belongs to the annotation type and keeps a global reference to
 * its runtime class. It resolves the method ID for value on the first call and reuses it
 * afterwards.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Path']"
	[Register ("org/simpleframework/xml/Path", "", "Org.Simpleframework.Xml.IPathInvoker")]
	public interface IPath : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Path']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:Org.Simpleframework.Xml.IPathInvoker, simplexml")]
		string Value ();

	}

	[global::Android.Runtime.Register("org/simpleframework/xml/Path", DoNotGenerateAcw = true)]
	internal class IPathInvoker : global::Java.Lang.Object, global::Org.Simpleframework.Xml.IPath, global::Java.Lang.Annotation.IAnnotation {
		private nint class_ref;

		/// <summary>
		/// Annotation-type class from _members, used only by Validate.
		/// </summary>
		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new global::Org.Simpleframework.Xml.IPath GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IPath> (handle, transfer);
		}

		static nint Validate (nint handle)
		{
			// Throws InvalidCastException for a handle of another Java type before the base
			// constructor keeps it.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.Path"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Released once; the reset keeps a repeated Dispose from deleting it twice.
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPathInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A global reference to the object's own class stays valid for later lookups; the
			// local reference is freed at once.
			var value = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (value);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (value);
		}

		IntPtr id_value;
		public unsafe string Value ()
		{
			if (id_value == IntPtr.Zero)
				id_value = JNIEnv.GetMethodID (class_ref, "value", "()Ljava/lang/String;");
			// GetString converts the returned Java string and releases its local reference under
			// TransferLocalRef.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_value), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_annotationType;
		public unsafe global::Java.Lang.Class AnnotationType ()
		{
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Peer members keyed by the Path annotation type name.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new JniPeerMembers ("org/simpleframework/xml/Path", typeof (IPathInvoker));
	}
}
