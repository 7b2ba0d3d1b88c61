/*
 * Lets .NET code build a Java exception of this class, a subtype of PersistenceException, from
 * message text plus a list of values passed to the Java constructor. Each constructor converts its
 * arguments to JNI local references and creates the Java object through the shared _members. It
 * releases the temporary references afterwards. The two constructors differ only in the optional
 * cause placed first.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Simpleframework.Xml.Transform {
  // Metadata.xml XPath class reference: path="/api/package[@name='org.simpleframework.xml.transform']/class[@name='TransformException']"
  [global::Android.Runtime.Register ("org/simpleframework/xml/transform/TransformException", DoNotGenerateAcw=true)]
  public class TransformException : global::Org.Simpleframework.Xml.Core.PersistenceException {

    internal static new IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    protected override IntPtr ThresholdClass {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    protected override global::System.Type ThresholdType {
      get { return _members.ManagedPeerType; }
    }

    internal static readonly JniPeerMembers _members =  new XAPeerMembers ("org/simpleframework/xml/transform/TransformException", typeof (TransformException));

    /// <summary>
    /// Wraps an existing Java exception object instead of creating a new one.
    /// </summary>
    protected TransformException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    // Metadata.xml XPath constructor reference: path="/api/package[@name='org.simpleframework.xml.transform']/class[@name='TransformException']/constructor[@name='TransformException' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object...']]"
    [Register (".ctor", "(Ljava/lang/String;[Ljava/lang/Object;)V", "")]
    public unsafe TransformException (string? text, params global::Java.Lang.Object?[]? list) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{

		// Skips construction when a Java object is already attached to this wrapper.
		if (Handle != IntPtr.Zero)
			return;

		// text and list are copied into new Java string and array local references, which are
		// deleted once the constructor has run.
		IntPtr native_text = JNIEnv.NewString (text);
		IntPtr native_list = JNIEnv.NewArray (list);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_text);
			__args [1] = new JniArgumentValue (native_list);
			// Same three-step creation as the other bound constructors: allocate, take ownership
			// of the handle, then run the Java constructor with the same arguments.
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;[Ljava/lang/Object;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
		} finally {
			// The string reference is always freed. The array is first copied back into list, so
			// any element changes made on the Java side reach the caller, and it is freed only
			// when a list was supplied.
			JNIEnv.DeleteLocalRef (native_text);
			if (list != null) {
				JNIEnv.CopyArray (native_list, list);
				JNIEnv.DeleteLocalRef (native_list);
			}
		}
    }


    // Metadata.xml XPath constructor reference: path="/api/package[@name='org.simpleframework.xml.transform']/class[@name='TransformException']/constructor[@name='TransformException' and count(parameter)=3 and parameter[1][@type='java.lang.Throwable'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object...']]"
    [Register (".ctor", "(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", "")]
    public unsafe TransformException (global::Java.Lang.Throwable? cause, string? text, params global::Java.Lang.Object?[]? list) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{

		if (Handle != IntPtr.Zero)
			return;

		IntPtr native_text = JNIEnv.NewString (text);
		IntPtr native_list = JNIEnv.NewArray (list);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null cause is sent as a zero handle, so the Java exception is built with a null
			// cause.
			__args [0] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : cause.Handle);
			__args [1] = new JniArgumentValue (native_text);
			__args [2] = new JniArgumentValue (native_list);
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Throwable;Ljava/lang/String;[Ljava/lang/Object;)V", this, __args);
		} finally {
			// Same cleanup as the two-argument constructor.
			JNIEnv.DeleteLocalRef (native_text);
			if (list != null) {
				JNIEnv.CopyArray (native_list, list);
				JNIEnv.DeleteLocalRef (native_list);
			}
		}
    }

  }
}
