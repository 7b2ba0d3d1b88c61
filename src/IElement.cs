/*
 * Binds the Java annotation org.simpleframework.xml.Element for managed callers, exposing its
 * data, name, required and type members. The invoker wraps an existing Java instance. Construction
 * checks that the instance belongs to the annotation type and stores a global reference to its
 * runtime class. Each member call fetches its JNI method ID once, then invokes the Java method on
 * the wrapped handle.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Element']"
	[Register ("org/simpleframework/xml/Element", "", "Org.Simpleframework.Xml.IElementInvoker")]
	public interface IElement : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Element']/method[@name='data' and count(parameter)=0]"
		[Register ("data", "()Z", "GetDataHandler:Org.Simpleframework.Xml.IElementInvoker, simplexml")]
		bool Data ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Element']/method[@name='name' and count(parameter)=0]"
		[Register ("name", "()Ljava/lang/String;", "GetNameHandler:Org.Simpleframework.Xml.IElementInvoker, simplexml")]
		string Name ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Element']/method[@name='required' and count(parameter)=0]"
		[Register ("required", "()Z", "GetRequiredHandler:Org.Simpleframework.Xml.IElementInvoker, simplexml")]
		bool Required ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Element']/method[@name='type' and count(parameter)=0]"
		[Register ("type", "()Ljava/lang/Class;", "GetTypeHandler:Org.Simpleframework.Xml.IElementInvoker, simplexml")]
		global::Java.Lang.Class Type ();

	}

	[global::Android.Runtime.Register("org/simpleframework/xml/Element", DoNotGenerateAcw = true)]
	internal class IElementInvoker : global::Java.Lang.Object, global::Org.Simpleframework.Xml.IElement, global::Java.Lang.Annotation.IAnnotation {
		private nint class_ref;

		/// <summary>
		/// Resolves the annotation type's class from _members for the instance check in Validate.
		/// </summary>
		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the instance's runtime class, the same one used for method lookups.
		/// </summary>
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new global::Org.Simpleframework.Xml.IElement GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElement> (handle, transfer);
		}

		static nint Validate (nint handle)
		{
			// Fails with InvalidCastException, naming the actual Java class, when the handle does
			// not implement the annotation type.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.Element"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Guarded and then zeroed so Dispose can run more than once without a double delete.
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IElementInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Holds a global reference to the concrete class, because a local reference would not
			// stay valid after the constructor returns.
			var value = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (value);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (value);
		}

		IntPtr id_data;
		public bool Data ()
		{
			// ()Z maps to a Java boolean; the method ID is cached after the first lookup.
			if (id_data == IntPtr.Zero)
				id_data = JNIEnv.GetMethodID (class_ref, "data", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_data);
		}

		IntPtr id_name;
		public unsafe string Name ()
		{
			if (id_name == IntPtr.Zero)
				id_name = JNIEnv.GetMethodID (class_ref, "name", "()Ljava/lang/String;");
			// GetString builds a managed string from the returned java.lang.String and releases
			// the local reference it was given.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_name), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_required;
		public bool Required ()
		{
			if (id_required == IntPtr.Zero)
				id_required = JNIEnv.GetMethodID (class_ref, "required", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_required);
		}

		IntPtr id_type;
		public unsafe global::Java.Lang.Class Type ()
		{
			if (id_type == IntPtr.Zero)
				id_type = JNIEnv.GetMethodID (class_ref, "type", "()Ljava/lang/Class;");
			// Type returns a java.lang.Class; TransferLocalRef hands the local reference to the
			// new Java.Lang.Class wrapper.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_type), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_annotationType;
		public unsafe global::Java.Lang.Class AnnotationType ()
		{
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			// Same lookup-once pattern, for the annotation's own type.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Peer-member table keyed by the Java annotation type name.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new JniPeerMembers ("org/simpleframework/xml/Element", typeof (IElementInvoker));
	}
}
