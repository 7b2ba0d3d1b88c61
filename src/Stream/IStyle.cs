/*
 * Declares the managed view of the Java Style interface. GetAttribute and GetElement each take one
 * string and return one string, mapping to getAttribute and getElement.
 */
using Android.Runtime;

namespace Org.Simpleframework.Xml.Stream
{
    [global::Android.Runtime.Register("org/simpleframework/xml/stream/Style", "", "Org.Simpleframework.Xml.Stream.IStyleInvoker")]
    public partial interface IStyle : global::Android.Runtime.IJavaObject
    {

        [global::Android.Runtime.Register("getAttribute", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetAttribute_Ljava_lang_String_Handler:Org.Simpleframework.Xml.Stream.IStyleInvoker, simplexml")]
        string GetAttribute(string p0);

        [global::Android.Runtime.Register("getElement", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetElement_Ljava_lang_String_Handler:Org.Simpleframework.Xml.Stream.IStyleInvoker, simplexml")]
        string GetElement(string p0);
    }
}
