/*
 * Exposes a Java matcher class to .NET through JNI. Each public member marshals its arguments to
 * JNI handles and calls the Java method of the same name. Each static n_ method carries calls
 * coming from Java back into the managed virtual member. The shared _members object holds the Java
 * class reference and performs every call, so all members depend on it. Bind registers a type with
 * either a transform class or a transform instance, and Match looks one up; the Java object holds
 * that state, not this wrapper.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Simpleframework.Xml.Transform {
  // Metadata.xml XPath class reference: path="/api/package[@name='org.simpleframework.xml.transform']/class[@name='RegistryMatcher']"
  [global::Android.Runtime.Register ("org/simpleframework/xml/transform/RegistryMatcher", DoNotGenerateAcw=true)]
  public class RegistryMatcher : global::Java.Lang.Object, global::Org.Simpleframework.Xml.Transform.IMatcher {

    /// <summary>
    /// Raw JNI handle of the Java class, read from the shared _members rather than looked up again.
    /// </summary>
    internal static new IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    /// <summary>
    /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and managed
    /// type this wrapper stands for, so calls from a managed subclass can be told apart from calls
    /// on this type itself.
    /// </summary>
    protected override IntPtr ThresholdClass {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    protected override global::System.Type ThresholdType {
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Ties the Java class name to this managed type; every method call, constructor call and class
    /// handle in this class goes through this single instance.
    /// </summary>
    internal static readonly JniPeerMembers _members =  new XAPeerMembers ("org/simpleframework/xml/transform/RegistryMatcher", typeof (RegistryMatcher));

    /// <summary>
    /// Wraps an existing Java object; transfer says whether this wrapper takes ownership of the
    /// given reference.
    /// </summary>
    protected RegistryMatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    // Metadata.xml XPath constructor reference: path="/api/package[@name='org.simpleframework.xml.transform']/class[@name='RegistryMatcher']/constructor[@name='RegistryMatcher' and count(parameter)=0]"
    [Register (".ctor", "()V", "")]
    public unsafe RegistryMatcher () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{

		// A non-zero handle means a Java object is already attached to this wrapper, so creating a
		// second one is skipped.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// StartCreateInstance allocates the Java object, SetHandle takes over its local
			// reference, and FinishCreateInstance then runs the Java no-argument constructor on
			// it; the handle has to be set first so that last call has an object to run on.
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		} finally {
		}
	}

    /// <summary>
    /// Delegate for Java-to-managed calls of the class-and-class bind, built on first request and
    /// then reused.
    /// </summary>
    static Delegate cb_bind_Ljava_lang_Class_Ljava_lang_Class_;
    static Delegate GetBind_Ljava_lang_Class_Ljava_lang_Class_Handler ()
    {
      if (cb_bind_Ljava_lang_Class_Ljava_lang_Class_ == null)
        cb_bind_Ljava_lang_Class_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Bind_Ljava_lang_Class_Ljava_lang_Class_);
      return cb_bind_Ljava_lang_Class_Ljava_lang_Class_;
    }

    /// <summary>
    /// Runs when Java calls bind on an object with a managed peer: the raw handles are wrapped
    /// without taking ownership, since the Java side still owns them, and the virtual Bind is
    /// called so any managed override runs.
    /// </summary>
    static void n_Bind_Ljava_lang_Class_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type, IntPtr native_transform)
    {
      var __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Transform.RegistryMatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
      var type = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_type, JniHandleOwnership.DoNotTransfer);
      var transform = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_transform, JniHandleOwnership.DoNotTransfer);
      __this.Bind (type, transform);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml.transform']/class[@name='RegistryMatcher']/method[@name='bind' and count(parameter)=2 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='java.lang.Class']]"
    [Register ("bind", "(Ljava/lang/Class;Ljava/lang/Class;)V", "GetBind_Ljava_lang_Class_Ljava_lang_Class_Handler")]
    public virtual unsafe void Bind (global::Java.Lang.Class? type, global::Java.Lang.Class? transform)
    {
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [2];
        // A null argument is passed as a zero handle, which Java receives as null.
        __args [0] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
        __args [1] = new JniArgumentValue ((transform == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transform).Handle);
        // The JNI signature string selects this overload among the Java bind methods.
        _members.InstanceMethods.InvokeVirtualVoidMethod ("bind.(Ljava/lang/Class;Ljava/lang/Class;)V", this, __args);
      } finally {
        // Keeps the managed wrappers alive until the Java call returns, so their handles cannot be
        // released mid-call.
        GC.KeepAlive (type);
        GC.KeepAlive (transform);
      }
    }

    /// <summary>
    /// Same lazily built delegate, for the bind overload whose second argument is a transform
    /// object.
    /// </summary>
    static Delegate cb_bind_Ljava_lang_Class_Lorg_simpleframework_xml_transform_Transform_;
    static Delegate GetBind_Ljava_lang_Class_Lorg_simpleframework_xml_transform_Transform_Handler ()
    {
      if (cb_bind_Ljava_lang_Class_Lorg_simpleframework_xml_transform_Transform_ == null)
        cb_bind_Ljava_lang_Class_Lorg_simpleframework_xml_transform_Transform_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Bind_Ljava_lang_Class_Lorg_simpleframework_xml_transform_Transform_);
      return cb_bind_Ljava_lang_Class_Lorg_simpleframework_xml_transform_Transform_;
    }

    static void n_Bind_Ljava_lang_Class_Lorg_simpleframework_xml_transform_Transform_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type, IntPtr native_transform)
    {
      var __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Transform.RegistryMatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
      var type = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_type, JniHandleOwnership.DoNotTransfer);
      // The second argument is wrapped as the ITransform interface rather than as a Class,
      // matching this overload's Java signature.
      var transform = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Transform.ITransform> (native_transform, JniHandleOwnership.DoNotTransfer);
      __this.Bind (type, transform);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml.transform']/class[@name='RegistryMatcher']/method[@name='bind' and count(parameter)=2 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='org.simpleframework.xml.transform.Transform']]"
    [Register ("bind", "(Ljava/lang/Class;Lorg/simpleframework/xml/transform/Transform;)V", "GetBind_Ljava_lang_Class_Lorg_simpleframework_xml_transform_Transform_Handler")]
    public virtual unsafe void Bind (global::Java.Lang.Class type, global::Org.Simpleframework.Xml.Transform.ITransform transform)
    {
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [2];
        // Same marshaling as the other Bind; only the Java type of the second parameter differs.
        __args [0] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
        __args [1] = new JniArgumentValue ((transform == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transform).Handle);
        _members.InstanceMethods.InvokeVirtualVoidMethod ("bind.(Ljava/lang/Class;Lorg/simpleframework/xml/transform/Transform;)V", this, __args);
      } finally {
        GC.KeepAlive (type);
        GC.KeepAlive (transform);
      }
    }

    /// <summary>
    /// Lazily built delegate for Java calls of match.
    /// </summary>
    static Delegate cb_match_Ljava_lang_Class_;
    static Delegate GetMatch_Ljava_lang_Class_Handler ()
    {
      if (cb_match_Ljava_lang_Class_ == null)
        cb_match_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Match_Ljava_lang_Class_);
      return cb_match_Ljava_lang_Class_;
    }

    static IntPtr n_Match_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
    {
      var __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Transform.RegistryMatcher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
      var type = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_type, JniHandleOwnership.DoNotTransfer);
      // The managed result is turned into a new local reference that can be handed back to Java.
      IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Match (type));
      return __ret;
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml.transform']/class[@name='RegistryMatcher']/method[@name='match' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
    [Register ("match", "(Ljava/lang/Class;)Lorg/simpleframework/xml/transform/Transform;", "GetMatch_Ljava_lang_Class_Handler")]
    public virtual unsafe global::Org.Simpleframework.Xml.Transform.ITransform? Match (global::Java.Lang.Class type)
    {
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
        // match returns an object reference; TransferLocalRef gives the new wrapper ownership of
        // that local reference so it is released with the wrapper, and the nullable return type
        // allows for Java returning null.
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("match.(Ljava/lang/Class;)Lorg/simpleframework/xml/transform/Transform;", this, __args);
          return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Transform.ITransform> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      } finally {
        // Only type needs keeping alive here; the returned wrapper already owns its own reference.
        GC.KeepAlive (type);
      }
    }

  }
}
