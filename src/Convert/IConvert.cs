using Android.Runtime;
using Java.Lang;

namespace Org.Simpleframework.Xml.Convert
{
    [global::Android.Runtime.Register("org/simpleframework/xml/convert/Convert", "", "Org.Simpleframework.Xml.Convert.IConvertInvoker")]
    public partial interface IConvert : global::Java.Lang.Annotation.IAnnotation
    {
        /// <summary>
        /// Returns a Java Class, not a .NET Type, so callers need a Java-side class handle.
        /// </summary>
        [global::Android.Runtime.Register("value", "()Ljava/lang/Class;", "GetValueHandler:Org.Simpleframework.Xml.Convert.IConvertInvoker, simplexml")]
        Class Value();
    }
}
