/*
 * Exposes the Java annotation type org/simpleframework/xml/Text as IText, with the members Data,
 * Empty and Required, and wraps Java instances of it in ITextInvoker. The invoker checks the
 * handle's Java type before wrapping it and keeps a global reference to the object's runtime
 * class. Each accessor resolves its JNI method ID against that class on first use, caches it in a
 * field, then calls through JNIEnv. Dispose deletes the class reference and then defers to the
 * base class.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Simpleframework.Xml
{
    [global::Android.Runtime.Register("org/simpleframework/xml/Text", "", "Org.Simpleframework.Xml.ITextInvoker")]
    public partial interface IText : global::Java.Lang.Annotation.IAnnotation
    {
        [global::Android.Runtime.Register("data", "()Z", "GetDataHandler:Org.Simpleframework.Xml.ITextInvoker, simplexml")]
        bool Data();

        [global::Android.Runtime.Register("empty", "()Ljava/lang/String;", "GetEmptyHandler:Org.Simpleframework.Xml.ITextInvoker, simplexml")]
        string Empty();

        [global::Android.Runtime.Register("required", "()Z", "GetRequiredHandler:Org.Simpleframework.Xml.ITextInvoker, simplexml")]
        bool Required();
    }

    [global::Android.Runtime.Register("org/simpleframework/xml/Text", DoNotGenerateAcw = true)]
    internal class ITextInvoker : global::Java.Lang.Object, global::Org.Simpleframework.Xml.IText, global::Java.Lang.Annotation.IAnnotation {
        /// <summary>
        /// Runtime class of the wrapped instance, held as a global reference. Each method-ID lookup
        /// depends on it, and Dispose releases it.
        /// </summary>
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

        public static new global::Org.Simpleframework.Xml.IText GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IText> (handle, transfer);
        }

        static nint Validate (nint handle)
        {
            // Wrong-type handles are rejected here, before the base constructor takes ownership,
            // with an InvalidCastException naming both class names.
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.Text"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Resetting class_ref to zero after deletion makes repeated Dispose calls harmless for
            // this reference.
            if (class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public ITextInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The local class reference is deleted as soon as a global one exists, so the
            // constructor leaves no local reference behind in the JNI frame.
            var value = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
            class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (value);
            global::Android.Runtime.JNIEnv.DeleteLocalRef (value);
        }

        IntPtr id_data;
        public bool Data ()
        {
            // The JNI signature ()Z marks a no-argument method returning a Java boolean, which
            // CallBooleanMethod converts to a managed bool.
            if (id_data == IntPtr.Zero)
                id_data = JNIEnv.GetMethodID (class_ref, "data", "()Z");
            return JNIEnv.CallBooleanMethod (Handle, id_data);
        }

        IntPtr id_empty;
        public unsafe string Empty ()
        {
            if (id_empty == IntPtr.Zero)
                id_empty = JNIEnv.GetMethodID (class_ref, "empty", "()Ljava/lang/String;");
            // GetString turns the returned Java string into a managed string; TransferLocalRef
            // lets it release the local reference afterward.
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_empty), JniHandleOwnership.TransferLocalRef);
        }

        IntPtr id_required;
        public bool Required ()
        {
            if (id_required == IntPtr.Zero)
                id_required = JNIEnv.GetMethodID (class_ref, "required", "()Z");
            return JNIEnv.CallBooleanMethod (Handle, id_required);
        }

        IntPtr id_annotationType;
        public unsafe global::Java.Lang.Class AnnotationType ()
        {
            if (id_annotationType == IntPtr.Zero)
                id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static peer metadata shared by every instance. java_class_ref, ThresholdType and
        /// JniPeerMembers all read from it, and it is built on the type's first use.
        /// </summary>
        internal new static readonly JniPeerMembers _members = new JniPeerMembers ("org/simpleframework/xml/Text", typeof (ITextInvoker));
    }
}
