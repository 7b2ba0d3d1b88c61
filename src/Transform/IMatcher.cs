/*
 * Declares the managed view of the Java Matcher interface, whose Match method takes a Java Class
 * and returns the ITransform bound for it.
 */
using Android.Runtime;
using Java.Lang;

namespace Org.Simpleframework.Xml.Transform
{
    [global::Android.Runtime.Register("org/simpleframework/xml/transform/Matcher", "", "Org.Simpleframework.Xml.Transform.IMatcherInvoker")]
    public partial interface IMatcher : global::Android.Runtime.IJavaObject
    {

        [global::Android.Runtime.Register("match", "(Ljava/lang/Class;)Lorg/simpleframework/xml/transform/Transform;", "GetMatch_Ljava_lang_Class_Handler:Org.Simpleframework.Xml.Transform.IMatcherInvoker, simplexml")]
        ITransform Match(Class p0);
    }
}
