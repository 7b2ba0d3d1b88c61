/*
 * Lets managed code read a Java annotation of type org.simpleframework.xml.Attribute. The
 * interface mirrors the annotation's members, and the internal invoker wraps a live Java instance
 * and answers each call through JNI. The invoker checks the handle's Java type before adopting it
 * and keeps a global reference to the instance's runtime class. It looks up each method ID against
 * that class the first time the member is called.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Attribute']"
	[Register ("org/simpleframework/xml/Attribute", "", "Org.Simpleframework.Xml.IAttributeInvoker")]
	public interface IAttribute : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Attribute']/method[@name='empty' and count(parameter)=0]"
		[Register ("empty", "()Ljava/lang/String;", "GetEmptyHandler:Org.Simpleframework.Xml.IAttributeInvoker, simplexml")]
		string Empty ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Attribute']/method[@name='name' and count(parameter)=0]"
		[Register ("name", "()Ljava/lang/String;", "GetNameHandler:Org.Simpleframework.Xml.IAttributeInvoker, simplexml")]
		string Name ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Attribute']/method[@name='required' and count(parameter)=0]"
		[Register ("required", "()Z", "GetRequiredHandler:Org.Simpleframework.Xml.IAttributeInvoker, simplexml")]
		bool Required ();

	}

	[global::Android.Runtime.Register("org/simpleframework/xml/Attribute", DoNotGenerateAcw = true)]
	internal class IAttributeInvoker : global::Java.Lang.Object, global::Org.Simpleframework.Xml.IAttribute, global::Java.Lang.Annotation.IAnnotation {
		private nint class_ref;

		/// <summary>
		/// Class of the Java annotation type itself, resolved through _members and used only by
		/// Validate.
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

		public static new global::Org.Simpleframework.Xml.IAttribute GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IAttribute> (handle, transfer);
		}

		static nint Validate (nint handle)
		{
			// Validate runs as the base-constructor argument, so a handle whose object is not an
			// instance of the annotation type throws InvalidCastException before the wrapper takes
			// it over.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.Attribute"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing the field makes a repeated Dispose skip the delete instead of freeing the
			// same global reference twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAttributeInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Uses the object's runtime class rather than the annotation type, so method lookups
			// resolve on the concrete implementation. The local reference is promoted to a global
			// one that outlives this call, then freed.
			var value = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (value);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (value);
		}

		IntPtr id_empty;
		public unsafe string Empty ()
		{
			// The ID starts at zero and is fetched once per wrapper. GetString converts the
			// returned Java string and, through TransferLocalRef, takes over its local reference.
			if (id_empty == IntPtr.Zero)
				id_empty = JNIEnv.GetMethodID (class_ref, "empty", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_empty), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_name;
		public unsafe string Name ()
		{
			if (id_name == IntPtr.Zero)
				id_name = JNIEnv.GetMethodID (class_ref, "name", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_name), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_required;
		public bool Required ()
		{
			// The ()Z descriptor gives a boolean result, so no reference needs releasing.
			if (id_required == IntPtr.Zero)
				id_required = JNIEnv.GetMethodID (class_ref, "required", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_required);
		}

		IntPtr id_annotationType;
		public unsafe global::Java.Lang.Class AnnotationType ()
		{
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			// The returned Class reference is handed to the new wrapper under TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Single source for the Java type name behind java_class_ref, JniPeerMembers and
		/// ThresholdType.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new JniPeerMembers ("org/simpleframework/xml/Attribute", typeof (IAttributeInvoker));
	}
}
