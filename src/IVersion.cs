/*
 * Exposes the Java annotation type org/simpleframework/xml/Version as IVersion, with the members
 * Name, Required and Revision, and wraps Java instances of it in IVersionInvoker. The constructor
 * validates the handle's Java type and then pins the instance's runtime class with a global
 * reference. Each accessor looks up its method ID against that class once, stores it in its own
 * field and calls the matching typed JNIEnv method. Dispose drops the class reference before the
 * base object is disposed.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Simpleframework.Xml
{
    [global::Android.Runtime.Register("org/simpleframework/xml/Version", "", "Org.Simpleframework.Xml.IVersionInvoker")]
    public partial interface IVersion : global::Java.Lang.Annotation.IAnnotation
    {
        [global::Android.Runtime.Register("name", "()Ljava/lang/String;", "GetNameHandler:Org.Simpleframework.Xml.IVersionInvoker, simplexml")]
        string Name();

        [global::Android.Runtime.Register("required", "()Z", "GetRequiredHandler:Org.Simpleframework.Xml.IVersionInvoker, simplexml")]
        bool Required();

        [global::Android.Runtime.Register("revision", "()D", "GetRevisionHandler:Org.Simpleframework.Xml.IVersionInvoker, simplexml")]
        double Revision();
    }

    [global::Android.Runtime.Register("org/simpleframework/xml/Version", DoNotGenerateAcw = true)]
    internal class IVersionInvoker : global::Java.Lang.Object, global::Org.Simpleframework.Xml.IVersion, global::Java.Lang.Annotation.IAnnotation {
        /// <summary>
        /// Global reference to the instance's runtime class. Method IDs are resolved against this
        /// class, and Dispose is responsible for deleting it.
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

        public static new global::Org.Simpleframework.Xml.IVersion GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IVersion> (handle, transfer);
        }

        static nint Validate (nint handle)
        {
            // Because this check runs inside the base constructor call, a handle of another Java
            // type fails with InvalidCastException before the wrapper holds any class reference.
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.Version"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The zero guard and the reset that follows keep the global reference from being
            // deleted twice if Dispose runs again.
            if (class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IVersionInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The local reference from GetObjectClass lasts only for the current JNI frame. The
            // global copy outlives it, and the local one is freed right away.
            var value = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
            class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (value);
            global::Android.Runtime.JNIEnv.DeleteLocalRef (value);
        }

        IntPtr id_name;
        public unsafe string Name ()
        {
            if (id_name == IntPtr.Zero)
                id_name = JNIEnv.GetMethodID (class_ref, "name", "()Ljava/lang/String;");
            // The string result is converted to a managed string; TransferLocalRef gives the
            // conversion responsibility for freeing the local reference.
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_name), JniHandleOwnership.TransferLocalRef);
        }

        IntPtr id_required;
        public bool Required ()
        {
            if (id_required == IntPtr.Zero)
                id_required = JNIEnv.GetMethodID (class_ref, "required", "()Z");
            return JNIEnv.CallBooleanMethod (Handle, id_required);
        }

        IntPtr id_revision;
        public double Revision ()
        {
            // The JNI signature ()D is a no-argument method returning a Java double. The ID is
            // resolved on the first call only and reused afterward.
            if (id_revision == IntPtr.Zero)
                id_revision = JNIEnv.GetMethodID (class_ref, "revision", "()D");
            return JNIEnv.CallDoubleMethod (Handle, id_revision);
        }

        IntPtr id_annotationType;
        public unsafe global::Java.Lang.Class AnnotationType ()
        {
            if (id_annotationType == IntPtr.Zero)
                id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Static metadata naming the Java class and this managed type; the class handle and
        /// ThresholdType are both read from it.
        /// </summary>
        internal new static readonly JniPeerMembers _members = new JniPeerMembers ("org/simpleframework/xml/Version", typeof (IVersionInvoker));
    }
}
