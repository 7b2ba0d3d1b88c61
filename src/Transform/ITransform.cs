/*
 * Declares the managed view of the Java Transform interface, which has a type parameter T. Read
 * maps a string to an object and Write maps an object back to a string.
 */
using Android.Runtime;

namespace Org.Simpleframework.Xml.Transform
{
    [global::Android.Runtime.Register("org/simpleframework/xml/transform/Transform", "", "Org.Simpleframework.Xml.Transform.ITransformInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
    public partial interface ITransform : global::Android.Runtime.IJavaObject
    {
        // The generic return type T arrives as a nullable Java.Lang.Object, so callers cast it to
        // the type the transform handles.
        [global::Android.Runtime.Register("read", "(Ljava/lang/String;)Ljava/lang/Object;", "GetRead_Ljava_lang_String_Handler:Org.Simpleframework.Xml.Transform.ITransformInvoker, simplexml")]
        global::Java.Lang.Object? Read(string p0);

        [global::Android.Runtime.Register("write", "(Ljava/lang/Object;)Ljava/lang/String;", "GetWrite_Ljava_lang_Object_Handler:Org.Simpleframework.Xml.Transform.ITransformInvoker, simplexml")]
        string Write(global::Java.Lang.Object p0);
    }
}
