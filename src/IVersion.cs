using Android.Runtime;
using Java.Lang;

namespace Org.Simpleframework.Xml
{
    [global::Android.Runtime.Register("org/simpleframework/xml/Version", "", "Org.Simpleframework.Xml.IVersionInvoker")]
    public partial interface IVersion : global::Java.Lang.Annotation.IAnnotation
    {
        /// <summary>
        /// The Register name and signature must match the Java annotation member exactly, or the
        /// handler cannot bind.
        /// </summary>
        [global::Android.Runtime.Register("name", "()Ljava/lang/String;", "GetNameHandler:Org.Simpleframework.Xml.IVersionInvoker, simplexml")]
        string Name();

        /// <summary>
        /// Boolean member exposed to C# through the IVersionInvoker handler.
        /// </summary>
        [global::Android.Runtime.Register("required", "()Z", "GetRequiredHandler:Org.Simpleframework.Xml.IVersionInvoker, simplexml")]
        bool Required();

        /// <summary>
        /// Signature "()D" means a Java double, so Revision returns a C# double with no conversion.
        /// </summary>
        [global::Android.Runtime.Register("revision", "()D", "GetRevisionHandler:Org.Simpleframework.Xml.IVersionInvoker, simplexml")]
        double Revision();
    }
}
