/*
 * Wraps a Java object that implements the org/simpleframework/xml/ElementListUnion annotation
 * interface so managed code can use it as IElementListUnion and IAnnotation. It keeps the same
 * structure as the ElementList wrapper: the constructor validates the handle and pins the runtime
 * class as a global reference. Public methods look up method IDs against that class on first use
 * and call into Java. The n_ callbacks serve calls from Java into a managed peer. The distinct
 * member is Value, which moves a whole array of ElementList annotations across the JNI boundary.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Simpleframework.Xml
{
    [global::Android.Runtime.Register("org/simpleframework/xml/ElementListUnion", DoNotGenerateAcw = true)]
    internal class IElementListUnionInvoker : global::Java.Lang.Object, global::Org.Simpleframework.Xml.IElementListUnion, global::Java.Lang.Annotation.IAnnotation {
        /// <summary>
        /// Global reference to the wrapped object's concrete class; the constructor sets it,
        /// Dispose releases it, and all method ID lookups use it.
        /// </summary>
        private nint class_ref;

        /// <summary>
        /// The ElementListUnion interface class itself, used only by Validate.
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

        /// <summary>
        /// Returns the managed peer for the handle; transfer decides whether the caller's reference
        /// is handed over.
        /// </summary>
        public static new global::Org.Simpleframework.Xml.IElementListUnion GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElementListUnion> (handle, transfer);
        }

        /// <summary>
        /// Rejects any handle whose object is not an ElementListUnion with InvalidCastException,
        /// before the base constructor keeps it.
        /// </summary>
        static nint Validate (nint handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.ElementListUnion"));
            return handle;
        }

        /// <summary>
        /// Zeroing after the delete keeps a repeated Dispose from releasing the same global
        /// reference twice.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IElementListUnionInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Promotes the local class reference to a global one so it outlives this JNI frame,
            // then frees the local one.
            var value = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
            class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (value);
            global::Android.Runtime.JNIEnv.DeleteLocalRef (value);
        }

        static Delegate cb_value;
#pragma warning disable 0169
        /// <summary>
        /// Creates the value() callback delegate once and reuses it afterwards.
        /// </summary>
        static Delegate GetValueHandler ()
        {
            if (cb_value == null)
                cb_value = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_Value);
            return cb_value;
        }

        /// <summary>
        /// Runs when Java calls value() on a managed peer. NewArray builds a Java array from the
        /// managed IElementList[] and returns it as a JNI reference.
        /// </summary>
        static IntPtr n_Value (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Simpleframework.Xml.IElementListUnion __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElementListUnion> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.Value ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance cache for the value() method ID; zero means it has not been looked up yet.
        /// </summary>
        IntPtr id_value;
        public unsafe global::Org.Simpleframework.Xml.IElementList[] Value ()
        {
            // The descriptor ()[Lorg/simpleframework/xml/ElementList; declares a method with no
            // arguments that returns an array of ElementList.
            if (id_value == IntPtr.Zero)
                id_value = JNIEnv.GetMethodID (class_ref, "value", "()[Lorg/simpleframework/xml/ElementList;");
            // The returned array arrives as a local reference that GetArray takes over. GetArray
            // converts the elements to the IElementList type passed as its last argument, and the
            // result is cast to that array type.
            return (global::Org.Simpleframework.Xml.IElementList[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_value), JniHandleOwnership.TransferLocalRef, typeof (global::Org.Simpleframework.Xml.IElementList));
        }

        static Delegate cb_annotationType;
#pragma warning disable 0169
        static Delegate GetAnnotationTypeHandler ()
        {
            if (cb_annotationType == null)
                cb_annotationType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_AnnotationType);
            return cb_annotationType;
        }

        static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Simpleframework.Xml.IElementListUnion __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElementListUnion> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The cast binds AnnotationType to IAnnotation, which declares it.
            return JNIEnv.ToLocalJniHandle (((global::Java.Lang.Annotation.IAnnotation) __this).AnnotationType ());
        }
#pragma warning restore 0169

        IntPtr id_annotationType;
        public unsafe global::Java.Lang.Class AnnotationType ()
        {
            if (id_annotationType == IntPtr.Zero)
                id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetEquals_Ljava_lang_Object_Handler ()
        {
            if (cb_equals_Ljava_lang_Object_ == null)
                cb_equals_Ljava_lang_Object_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr, bool>) n_Equals_Ljava_lang_Object_);
            return cb_equals_Ljava_lang_Object_;
        }

        static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
        {
            // Both references stay owned by the JNI caller, so they are wrapped with
            // DoNotTransfer.
            var __this = global::Java.Lang.Object.GetObject<Org.Simpleframework.Xml.IElementListUnion> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var obj = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_obj, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The cast chooses the interface's Equals(Java.Lang.Object) over
            // object.Equals(object).
            var __ret = ((global::Java.Lang.Annotation.IAnnotation) __this).Equals (obj);
            return __ret;
        }
#pragma warning restore 0169

        IntPtr id_equals_Ljava_lang_Object_;
        public unsafe bool Equals (global::Java.Lang.Object obj)
        {
            if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
                id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
            // One stack slot holds the argument; a null obj becomes a zero handle, which is Java
            // null.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
            var __rm = JNIEnv.CallBooleanMethod (Handle, id_equals_Ljava_lang_Object_, __args);
            return __rm;
        }

        static Delegate cb_hashCode;
#pragma warning disable 0169
        static Delegate GetGetHashCodeHandler ()
        {
            if (cb_hashCode == null)
                cb_hashCode = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, int>) n_GetHashCode);
            return cb_hashCode;
        }

        static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Simpleframework.Xml.IElementListUnion __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElementListUnion> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return ((global::Java.Lang.Annotation.IAnnotation) __this).GetHashCode ();
        }
#pragma warning restore 0169

        IntPtr id_hashCode;
        /// <summary>
        /// Invokes Java hashCode() through the cached ID and returns its int result directly.
        /// </summary>
        public unsafe int GetHashCode ()
        {
            if (id_hashCode == IntPtr.Zero)
                id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
            return JNIEnv.CallIntMethod (Handle, id_hashCode);
        }

        static Delegate cb_toString;
#pragma warning disable 0169
        static Delegate GetToStringHandler ()
        {
            if (cb_toString == null)
                cb_toString = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_ToString);
            return cb_toString;
        }

        static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Simpleframework.Xml.IElementListUnion __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElementListUnion> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (((global::Java.Lang.Annotation.IAnnotation) __this).ToString ());
        }
#pragma warning restore 0169

        IntPtr id_toString;
        /// <summary>
        /// The local string reference from toString() is handed to GetString, which releases it
        /// after copying.
        /// </summary>
        public unsafe string ToString ()
        {
            if (id_toString == IntPtr.Zero)
                id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Ties the Java name org/simpleframework/xml/ElementListUnion to this managed type for
        /// java_class_ref, JniPeerMembers and ThresholdType.
        /// </summary>
        internal new static readonly JniPeerMembers _members = new JniPeerMembers ("org/simpleframework/xml/ElementListUnion", typeof (IElementListUnionInvoker));
    }
}
