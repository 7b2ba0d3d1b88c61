/*
 * Lets managed code read a Java org.simpleframework.xml.ElementMap annotation. Its members cover
 * attribute, data, empty, entry, inline, key, keyType, name, required, value and valueType
 * settings. Boolean members use the ()Z descriptor and string members use ()Ljava/lang/String;,
 * while keyType and valueType return java.lang.Class objects. The invoker wraps an existing Java
 * instance after checking its type and keeps a global reference to the instance's runtime class.
 * It resolves each method ID once, storing it in a per-member field for reuse.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']"
	[Register ("org/simpleframework/xml/ElementMap", "", "Org.Simpleframework.Xml.IElementMapInvoker")]
	public interface IElementMap : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='attribute' and count(parameter)=0]"
		[Register ("attribute", "()Z", "GetAttributeHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		bool Attribute ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='data' and count(parameter)=0]"
		[Register ("data", "()Z", "GetDataHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		bool Data ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='empty' and count(parameter)=0]"
		[Register ("empty", "()Z", "GetEmptyHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		bool Empty ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='entry' and count(parameter)=0]"
		[Register ("entry", "()Ljava/lang/String;", "GetEntryHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		string Entry ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='inline' and count(parameter)=0]"
		[Register ("inline", "()Z", "GetInlineHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		bool Inline ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='key' and count(parameter)=0]"
		[Register ("key", "()Ljava/lang/String;", "GetKeyHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		string Key ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='keyType' and count(parameter)=0]"
		[Register ("keyType", "()Ljava/lang/Class;", "GetKeyTypeHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		global::Java.Lang.Class KeyType ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='name' and count(parameter)=0]"
		[Register ("name", "()Ljava/lang/String;", "GetNameHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		string Name ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='required' and count(parameter)=0]"
		[Register ("required", "()Z", "GetRequiredHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		bool Required ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		string Value ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='valueType' and count(parameter)=0]"
		[Register ("valueType", "()Ljava/lang/Class;", "GetValueTypeHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		global::Java.Lang.Class ValueType ();

	}

	[global::Android.Runtime.Register("org/simpleframework/xml/ElementMap", DoNotGenerateAcw = true)]
	internal class IElementMapInvoker : global::Java.Lang.Object, global::Org.Simpleframework.Xml.IElementMap, global::Java.Lang.Annotation.IAnnotation {
		private nint class_ref;

		/// <summary>
		/// Class of the annotation type, resolved from _members; Validate compares handles against
		/// it.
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
		/// Per-instance class reference, the same one all method lookups in this invoker use.
		/// </summary>
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Delegates to the generic Java.Lang.Object.GetObject, typed to IElementMap, with the
		/// caller's ownership choice passed through.
		/// </summary>
		public static new global::Org.Simpleframework.Xml.IElementMap GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElementMap> (handle, transfer);
		}

		static nint Validate (nint handle)
		{
			// Runs before the base constructor takes the handle. A non-ElementMap object raises
			// InvalidCastException, with the actual Java class name in the message, and no wrapper
			// is built.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.ElementMap"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the global class reference once; zeroing it keeps a second Dispose from
			// deleting it again.
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IElementMapInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference valid only during this call. It is promoted
			// with NewGlobalRef so later method lookups can use it, then the local copy is
			// deleted.
			var value = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (value);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (value);
		}

		IntPtr id_attribute;
		public bool Attribute ()
		{
			// Every member below follows this pattern: a zero ID triggers one GetMethodID on
			// class_ref, and the stored ID is reused on each later call.
			if (id_attribute == IntPtr.Zero)
				id_attribute = JNIEnv.GetMethodID (class_ref, "attribute", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_attribute);
		}

		IntPtr id_data;
		public bool Data ()
		{
			if (id_data == IntPtr.Zero)
				id_data = JNIEnv.GetMethodID (class_ref, "data", "()Z");
			// Boolean result straight from CallBooleanMethod.
			return JNIEnv.CallBooleanMethod (Handle, id_data);
		}

		IntPtr id_empty;
		public bool Empty ()
		{
			if (id_empty == IntPtr.Zero)
				id_empty = JNIEnv.GetMethodID (class_ref, "empty", "()Z");
			// Empty is a boolean member in this annotation, per the ()Z descriptor.
			return JNIEnv.CallBooleanMethod (Handle, id_empty);
		}

		IntPtr id_entry;
		public unsafe string Entry ()
		{
			if (id_entry == IntPtr.Zero)
				id_entry = JNIEnv.GetMethodID (class_ref, "entry", "()Ljava/lang/String;");
			// GetString converts the returned java.lang.String and, under TransferLocalRef, also
			// releases its local reference.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_entry), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_inline;
		public bool Inline ()
		{
			if (id_inline == IntPtr.Zero)
				id_inline = JNIEnv.GetMethodID (class_ref, "inline", "()Z");
			// Boolean, same as Data and Empty.
			return JNIEnv.CallBooleanMethod (Handle, id_inline);
		}

		IntPtr id_key;
		public unsafe string Key ()
		{
			if (id_key == IntPtr.Zero)
				id_key = JNIEnv.GetMethodID (class_ref, "key", "()Ljava/lang/String;");
			// String result, converted and released the same way as Entry.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_key), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_keyType;
		public unsafe global::Java.Lang.Class KeyType ()
		{
			if (id_keyType == IntPtr.Zero)
				id_keyType = JNIEnv.GetMethodID (class_ref, "keyType", "()Ljava/lang/Class;");
			// keyType returns a java.lang.Class. GetObject wraps it as Java.Lang.Class and takes
			// over the local reference.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_keyType), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_name;
		public unsafe string Name ()
		{
			if (id_name == IntPtr.Zero)
				id_name = JNIEnv.GetMethodID (class_ref, "name", "()Ljava/lang/String;");
			// Name is a string member, handled the same way as Entry.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_name), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_required;
		public bool Required ()
		{
			if (id_required == IntPtr.Zero)
				id_required = JNIEnv.GetMethodID (class_ref, "required", "()Z");
			// Boolean result via the cached ID.
			return JNIEnv.CallBooleanMethod (Handle, id_required);
		}

		IntPtr id_value;
		public unsafe string Value ()
		{
			if (id_value == IntPtr.Zero)
				id_value = JNIEnv.GetMethodID (class_ref, "value", "()Ljava/lang/String;");
			// Value here is a string member, unlike the array-valued Value of the union
			// annotations.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_value), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_valueType;
		public unsafe global::Java.Lang.Class ValueType ()
		{
			if (id_valueType == IntPtr.Zero)
				id_valueType = JNIEnv.GetMethodID (class_ref, "valueType", "()Ljava/lang/Class;");
			// Same Class conversion as KeyType, for the valueType member.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_valueType), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_annotationType;
		public unsafe global::Java.Lang.Class AnnotationType ()
		{
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			// annotationType comes from the Java Annotation interface and returns the annotation's
			// own Class.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Peer members keyed by the ElementMap annotation type name.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new JniPeerMembers ("org/simpleframework/xml/ElementMap", typeof (IElementMapInvoker));
	}
}
