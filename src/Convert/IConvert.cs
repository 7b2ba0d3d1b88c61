/*
 * Exposes the Java annotation type org/simpleframework/xml/convert/Convert to managed code as
 * IConvert, and wraps Java instances of it in IConvertInvoker. The invoker's constructor passes
 * the handle through Validate before the base class takes it. It then keeps a global reference to
 * the instance's runtime class, which Value and AnnotationType use to look up their JNI method IDs
 * on first call and cache them. Dispose releases that class reference before the base object is
 * disposed.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Simpleframework.Xml.Convert
{
    [global::Android.Runtime.Register("org/simpleframework/xml/convert/Convert", "", "Org.Simpleframework.Xml.Convert.IConvertInvoker")]
    public partial interface IConvert : global::Java.Lang.Annotation.IAnnotation
    {
        [global::Android.Runtime.Register("value", "()Ljava/lang/Class;", "GetValueHandler:Org.Simpleframework.Xml.Convert.IConvertInvoker, simplexml")]
        Class Value();
    }

    [global::Android.Runtime.Register("org/simpleframework/xml/convert/Convert", DoNotGenerateAcw = true)]
    internal class IConvertInvoker : global::Java.Lang.Object, global::Org.Simpleframework.Xml.Convert.IConvert, global::Java.Lang.Annotation.IAnnotation {
        /// <summary>
        /// Global reference to the wrapped object's runtime class, not to the annotation interface.
        /// Every method ID is resolved against it, so it must stay valid until Dispose deletes it.
        /// </summary>
        private nint class_ref;

        /// <summary>
        /// Handle of the interface class itself, taken from the static peer metadata; Validate uses
        /// it for the instance check.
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

        public static new global::Org.Simpleframework.Xml.Convert.IConvert GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Convert.IConvert> (handle, transfer);
        }

        /// <summary>
        /// Runs as the argument to the base constructor, so a handle of the wrong Java type throws
        /// InvalidCastException before the base class takes the handle or any class reference is
        /// made.
        /// </summary>
        static nint Validate (nint handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.convert.Convert"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The zero check, followed by the reset to zero, lets a second Dispose skip
            // DeleteGlobalRef instead of deleting the same reference twice.
            if (class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IConvertInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only in the current JNI
            // frame. Promoting it to a global reference and then deleting the local one keeps the
            // class usable across later calls.
            var value = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
            class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (value);
            global::Android.Runtime.JNIEnv.DeleteLocalRef (value);
        }

        IntPtr id_value;
        public unsafe Class Value ()
        {
            // A zero field means the ID is not yet resolved, so the lookup runs once per invoker
            // and later calls reuse the cached value.
            if (id_value == IntPtr.Zero)
                id_value = JNIEnv.GetMethodID (class_ref, "value", "()Ljava/lang/Class;");
            // TransferLocalRef hands the returned local reference to the managed wrapper, so this
            // method does not delete it.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_value), JniHandleOwnership.TransferLocalRef);
        }

        IntPtr id_annotationType;
        public unsafe global::Java.Lang.Class AnnotationType ()
        {
            if (id_annotationType == IntPtr.Zero)
                id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
        }

        internal new static readonly JniPeerMembers _members = new JniPeerMembers ("org/simpleframework/xml/convert/Convert", typeof (IConvertInvoker));
    }
}
