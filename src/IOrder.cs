/*
 * Reads a Java org.simpleframework.xml.Order annotation from managed code. Its attributes and
 * elements members each return a Java String array, which the invoker turns into a managed string
 * array. The invoker validates the handle against the annotation type and holds a global reference
 * to the object's runtime class. It caches each method ID after its first lookup.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Order']"
	[Register ("org/simpleframework/xml/Order", "", "Org.Simpleframework.Xml.IOrderInvoker")]
	public interface IOrder : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Order']/method[@name='attributes' and count(parameter)=0]"
		[Register ("attributes", "()[Ljava/lang/String;", "GetAttributesHandler:Org.Simpleframework.Xml.IOrderInvoker, simplexml")]
		string[] Attributes ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Order']/method[@name='elements' and count(parameter)=0]"
		[Register ("elements", "()[Ljava/lang/String;", "GetElementsHandler:Org.Simpleframework.Xml.IOrderInvoker, simplexml")]
		string[] Elements ();

	}

	[global::Android.Runtime.Register("org/simpleframework/xml/Order", DoNotGenerateAcw = true)]
	internal class IOrderInvoker : global::Java.Lang.Object, global::Org.Simpleframework.Xml.IOrder, global::Java.Lang.Annotation.IAnnotation {
		private nint class_ref;

		/// <summary>
		/// Annotation-type class from _members; Validate compares handles against it.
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

		public static new global::Org.Simpleframework.Xml.IOrder GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IOrder> (handle, transfer);
		}

		static nint Validate (nint handle)
		{
			// A handle whose object is not an Order instance throws InvalidCastException before
			// the wrapper is built.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.Order"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleted once and zeroed so that Dispose may safely run again.
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOrderInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The concrete class is promoted to a global reference that later GetMethodID calls
			// rely on. The local copy is released straight away.
			var value = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (value);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (value);
		}

		IntPtr id_attributes;
		public unsafe string[] Attributes ()
		{
			if (id_attributes == IntPtr.Zero)
				id_attributes = JNIEnv.GetMethodID (class_ref, "attributes", "()[Ljava/lang/String;");
			// ()[Ljava/lang/String; is a String array. GetArray with typeof(string) produces the
			// managed string[] and takes over the returned local reference.
			return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_attributes), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		IntPtr id_elements;
		public unsafe string[] Elements ()
		{
			if (id_elements == IntPtr.Zero)
				id_elements = JNIEnv.GetMethodID (class_ref, "elements", "()[Ljava/lang/String;");
			// Same array conversion as Attributes, for the elements member.
			return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_elements), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		IntPtr id_annotationType;
		public unsafe global::Java.Lang.Class AnnotationType ()
		{
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			// Returns the annotation's Class, with ownership transferred to the wrapper.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Peer members keyed by the Order annotation type name.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new JniPeerMembers ("org/simpleframework/xml/Order", typeof (IOrderInvoker));
	}
}
