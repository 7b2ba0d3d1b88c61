using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Simpleframework.Xml
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Root']"
	[Register ("org/simpleframework/xml/Root", "", "Org.Simpleframework.Xml.IRootInvoker")]
	public interface IRoot : global::Java.Lang.Annotation.IAnnotation
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Root']/method[@name='name' and count(parameter)=0]"
		[Register ("name", "()Ljava/lang/String;", "GetNameHandler:Org.Simpleframework.Xml.IRootInvoker, simplexml")]
		string Name ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Root']/method[@name='strict' and count(parameter)=0]"
		[Register ("strict", "()Z", "GetStrictHandler:Org.Simpleframework.Xml.IRootInvoker, simplexml")]
		bool Strict ();

	}

	/// <summary>
	/// Wraps a Java Root annotation instance as IRoot. No Java-side wrapper class is generated for
	/// it.
	/// </summary>
	[global::Android.Runtime.Register("org/simpleframework/xml/Root", DoNotGenerateAcw = true)]
	internal class IRootInvoker : global::Java.Lang.Object, global::Org.Simpleframework.Xml.IRoot, global::Java.Lang.Annotation.IAnnotation {
		private nint class_ref;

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

		public static new global::Org.Simpleframework.Xml.IRoot GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IRoot> (handle, transfer);
		}

		static nint Validate (nint handle)
		{
			// Runs as the base constructor argument, rejecting handles of other types with
			// InvalidCastException before ownership passes to the base object.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.Root"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleted before base disposal and then cleared, so a later Dispose skips the delete.
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRootInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference, which is promoted to global so that method
			// lookups after construction still have a valid class.
			var value = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (value);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (value);
		}

		IntPtr id_name;
		public unsafe string Name ()
		{
			// Each method ID is cached in its own field after the first lookup on class_ref.
			if (id_name == IntPtr.Zero)
				id_name = JNIEnv.GetMethodID (class_ref, "name", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_name), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_strict;
		public bool Strict ()
		{
			if (id_strict == IntPtr.Zero)
				id_strict = JNIEnv.GetMethodID (class_ref, "strict", "()Z");
			// "()Z" denotes a Java boolean method, so CallBooleanMethod is the matching call.
			return JNIEnv.CallBooleanMethod (Handle, id_strict);
		}

		IntPtr id_annotationType;
		public unsafe global::Java.Lang.Class AnnotationType ()
		{
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			// Required by IAnnotation. The Class wrapper takes ownership of the returned local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
		}

		internal new static readonly JniPeerMembers _members = new JniPeerMembers ("org/simpleframework/xml/Root", typeof (IRootInvoker));
	}
}
