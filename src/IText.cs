using Android.Runtime;
using Java.Lang;

namespace Org.Simpleframework.Xml
{
    [global::Android.Runtime.Register("org/simpleframework/xml/Text", "", "Org.Simpleframework.Xml.ITextInvoker")]
    public partial interface IText : global::Java.Lang.Annotation.IAnnotation
    {
        /// <summary>
        /// Annotation members are read through the invoker handler named here; renaming the Java
        /// method or changing the signature "()Z" breaks the lookup.
        /// </summary>
        [global::Android.Runtime.Register("data", "()Z", "GetDataHandler:Org.Simpleframework.Xml.ITextInvoker, simplexml")]
        bool Data();

        /// <summary>
        /// Returns a Java string; the JNI signature must stay "()Ljava/lang/String;" to match.
        /// </summary>
        [global::Android.Runtime.Register("empty", "()Ljava/lang/String;", "GetEmptyHandler:Org.Simpleframework.Xml.ITextInvoker, simplexml")]
        string Empty();

        /// <summary>
        /// Maps the annotation's required member, a boolean read through JNI.
        /// </summary>
        [global::Android.Runtime.Register("required", "()Z", "GetRequiredHandler:Org.Simpleframework.Xml.ITextInvoker, simplexml")]
        bool Required();
    }
}
