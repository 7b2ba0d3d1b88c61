/*
 * Wraps a Java object that implements the org/simpleframework/xml/ElementList annotation interface
 * so managed code can use it as IElementList and IAnnotation. Calls run from managed code to Java:
 * each public method looks up its Java method ID against class_ref on first use, invokes it
 * through JNIEnv and converts the result to a managed value. class_ref is the object's runtime
 * class, held as a global reference from the constructor until Dispose. The static n_ callbacks
 * run the other way: they turn a Java call into a call on the managed peer and convert its result
 * back into a JNI value. The Get...Handler methods create those callbacks as delegates and cache
 * them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Simpleframework.Xml
{
    /// <summary>
    /// DoNotGenerateAcw means no Java callable wrapper is emitted for this type; it binds to the
    /// existing Java interface named here.
    /// </summary>
    [global::Android.Runtime.Register("org/simpleframework/xml/ElementList", DoNotGenerateAcw = true)]
    internal class IElementListInvoker : global::Java.Lang.Object, global::Org.Simpleframework.Xml.IElementList, global::Java.Lang.Annotation.IAnnotation {
        /// <summary>
        /// Global reference to the concrete Java class of the wrapped object, which can differ from
        /// the interface class in java_class_ref. Every method ID lookup below resolves against it.
        /// </summary>
        private nint class_ref;

        /// <summary>
        /// Handle of the ElementList interface class as resolved through _members; Validate checks
        /// incoming objects against this class, not against class_ref.
        /// </summary>
        static nint java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the shared member table to the base Java.Lang.Object, so members resolve against
        /// org/simpleframework/xml/ElementList.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the per-instance runtime class, rather than the interface class, as the
        /// threshold class to the base type.
        /// </summary>
        protected override nint ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Reports the managed type registered in _members, which is IElementListInvoker itself.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Defers to the generic lookup, which returns the managed peer for the handle; transfer
        /// says whether the caller's reference is handed over.
        /// </summary>
        public static new global::Org.Simpleframework.Xml.IElementList GetObject (nint handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElementList> (handle, transfer);
        }

        /// <summary>
        /// Runs as the base-constructor argument, so a handle whose object is not an ElementList is
        /// rejected before the base class takes it. The exception message names the object's actual
        /// Java class.
        /// </summary>
        static nint Validate (nint handle)
        {
            if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.ElementList"));
            return handle;
        }

        /// <summary>
        /// Deletes the class global reference at most once: zeroing the field makes a second
        /// Dispose skip the delete. Then the base disposal runs.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Validate(handle) is evaluated before the base constructor stores the handle, so Handle
        /// below is always an ElementList instance.
        /// </summary>
        public IElementListInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only in the current JNI
            // frame. It is promoted to a global reference so the class stays usable in later
            // calls, and the local copy is deleted so it does not occupy the local reference
            // table.
            var value = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
            class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (value);
            global::Android.Runtime.JNIEnv.DeleteLocalRef (value);
        }

        /// <summary>
        /// Static cache for the Java-to-managed callback of data(); once built it is shared by all
        /// instances.
        /// </summary>
        static Delegate cb_data;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate on the first request only; later requests return the same object.
        /// </summary>
        static Delegate GetDataHandler ()
        {
            if (cb_data == null)
                cb_data = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, bool>) n_Data);
            return cb_data;
        }

        /// <summary>
        /// Runs when Java calls data() on an object backed by a managed peer. DoNotTransfer is used
        /// because the JNI caller still owns native__this.
        /// </summary>
        static bool n_Data (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Simpleframework.Xml.IElementList __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElementList> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Data ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for data(). It is zero until the first call and is cached per instance because
        /// it depends on this instance's class_ref.
        /// </summary>
        IntPtr id_data;
        public bool Data ()
        {
            // ()Z is the JNI descriptor for a method with no arguments that returns boolean.
            if (id_data == IntPtr.Zero)
                id_data = JNIEnv.GetMethodID (class_ref, "data", "()Z");
            return JNIEnv.CallBooleanMethod (Handle, id_data);
        }

        static Delegate cb_empty;
#pragma warning disable 0169
        static Delegate GetEmptyHandler ()
        {
            if (cb_empty == null)
                cb_empty = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, bool>) n_Empty);
            return cb_empty;
        }

        /// <summary>
        /// Same path as n_Data, for empty().
        /// </summary>
        static bool n_Empty (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Simpleframework.Xml.IElementList __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElementList> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Empty ();
        }
#pragma warning restore 0169

        IntPtr id_empty;
        public bool Empty ()
        {
            if (id_empty == IntPtr.Zero)
                id_empty = JNIEnv.GetMethodID (class_ref, "empty", "()Z");
            return JNIEnv.CallBooleanMethod (Handle, id_empty);
        }

        static Delegate cb_entry;
#pragma warning disable 0169
        static Delegate GetEntryHandler ()
        {
            if (cb_entry == null)
                cb_entry = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_Entry);
            return cb_entry;
        }

        /// <summary>
        /// The managed string result becomes a new Java string, which is returned to the JNI caller
        /// as a local reference.
        /// </summary>
        static IntPtr n_Entry (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Simpleframework.Xml.IElementList __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElementList> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Entry ());
        }
#pragma warning restore 0169

        IntPtr id_entry;
        public unsafe string Entry ()
        {
            if (id_entry == IntPtr.Zero)
                id_entry = JNIEnv.GetMethodID (class_ref, "entry", "()Ljava/lang/String;");
            // CallObjectMethod yields a local reference to a java.lang.String. TransferLocalRef
            // lets GetString take that reference over and release it after copying the text.
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_entry), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_inline;
#pragma warning disable 0169
        static Delegate GetInlineHandler ()
        {
            if (cb_inline == null)
                cb_inline = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, bool>) n_Inline);
            return cb_inline;
        }

        /// <summary>
        /// Same path as n_Data, for inline().
        /// </summary>
        static bool n_Inline (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Simpleframework.Xml.IElementList __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElementList> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Inline ();
        }
#pragma warning restore 0169

        IntPtr id_inline;
        public bool Inline ()
        {
            if (id_inline == IntPtr.Zero)
                id_inline = JNIEnv.GetMethodID (class_ref, "inline", "()Z");
            return JNIEnv.CallBooleanMethod (Handle, id_inline);
        }

        static Delegate cb_name;
#pragma warning disable 0169
        static Delegate GetNameHandler ()
        {
            if (cb_name == null)
                cb_name = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_Name);
            return cb_name;
        }

        /// <summary>
        /// Same conversion as n_Entry: the managed name becomes a new Java string for the caller.
        /// </summary>
        static IntPtr n_Name (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Simpleframework.Xml.IElementList __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElementList> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Name ());
        }
#pragma warning restore 0169

        IntPtr id_name;
        public unsafe string Name ()
        {
            if (id_name == IntPtr.Zero)
                id_name = JNIEnv.GetMethodID (class_ref, "name", "()Ljava/lang/String;");
            // Same ownership hand-off as Entry: the local string reference is consumed by
            // GetString.
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_name), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_required;
#pragma warning disable 0169
        static Delegate GetRequiredHandler ()
        {
            if (cb_required == null)
                cb_required = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, bool>) n_Required);
            return cb_required;
        }

        /// <summary>
        /// Same path as n_Data, for required().
        /// </summary>
        static bool n_Required (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Simpleframework.Xml.IElementList __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElementList> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Required ();
        }
#pragma warning restore 0169

        IntPtr id_required;
        public bool Required ()
        {
            if (id_required == IntPtr.Zero)
                id_required = JNIEnv.GetMethodID (class_ref, "required", "()Z");
            return JNIEnv.CallBooleanMethod (Handle, id_required);
        }

        static Delegate cb_type;
#pragma warning disable 0169
        static Delegate GetTypeHandler ()
        {
            if (cb_type == null)
                cb_type = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<IntPtr, IntPtr, IntPtr>) n_Type);
            return cb_type;
        }

        static IntPtr n_Type (IntPtr jnienv, IntPtr native__this)
        {
            global::Org.Simpleframework.Xml.IElementList __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElementList> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle turns the managed Class wrapper back into a local JNI reference for
            // the Java caller.
            return JNIEnv.ToLocalJniHandle (__this.Type ());
        }
#pragma warning restore 0169

        IntPtr id_type;
        public unsafe global::Java.Lang.Class Type ()
        {
            if (id_type == IntPtr.Zero)
                id_type = JNIEnv.GetMethodID (class_ref, "type", "()Ljava/lang/Class;");
            // The returned Java Class arrives as a local reference, and ownership of it passes to
            // the managed wrapper obtained through GetObject.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_type), JniHandleOwnership.TransferLocalRef);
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
            global::Org.Simpleframework.Xml.IElementList __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElementList> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The cast selects AnnotationType from IAnnotation, the interface that declares it,
            // rather than from IElementList.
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

        /// <summary>
        /// The argument is wrapped without taking ownership. The cast makes the call bind to the
        /// interface's Equals(Java.Lang.Object) instead of object.Equals(object).
        /// </summary>
        static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
        {
            var __this = global::Java.Lang.Object.GetObject<Org.Simpleframework.Xml.IElementList> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var obj = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_obj, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var __ret = ((global::Java.Lang.Annotation.IAnnotation) __this).Equals (obj);
            return __ret;
        }
#pragma warning restore 0169

        IntPtr id_equals_Ljava_lang_Object_;
        public unsafe bool Equals (global::Java.Lang.Object obj)
        {
            if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
                id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
            // A single stack slot holds the only argument. A null obj is passed as a zero handle,
            // which JNI receives as Java null.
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
            global::Org.Simpleframework.Xml.IElementList __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElementList> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The cast makes the call go through IAnnotation's member rather than
            // object.GetHashCode.
            return ((global::Java.Lang.Annotation.IAnnotation) __this).GetHashCode ();
        }
#pragma warning restore 0169

        IntPtr id_hashCode;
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
            global::Org.Simpleframework.Xml.IElementList __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.IElementList> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // The managed text becomes a new Java string returned as a local reference.
            return JNIEnv.NewString (((global::Java.Lang.Annotation.IAnnotation) __this).ToString ());
        }
#pragma warning restore 0169

        IntPtr id_toString;
        public unsafe string ToString ()
        {
            if (id_toString == IntPtr.Zero)
                id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
            // The local string reference from toString() is consumed by GetString, as in Entry.
            return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Binds the Java name org/simpleframework/xml/ElementList to this managed type.
        /// java_class_ref, JniPeerMembers and ThresholdType all read from it, and new hides the
        /// base class's field of the same name.
        /// </summary>
        internal new static readonly JniPeerMembers _members = new JniPeerMembers ("org/simpleframework/xml/ElementList", typeof (IElementListInvoker));
    }
}
