/*
 * Declares the managed view of the Java Filter interface, whose one method Replace maps the Java
 * replace(String) call that takes a string and returns a string.
 */
using Android.Runtime;

namespace Org.Simpleframework.Xml.Filter
{
    [global::Android.Runtime.Register("org/simpleframework/xml/filter/Filter", "", "Org.Simpleframework.Xml.Filter.IFilterInvoker")]
    public partial interface IFilter : global::Android.Runtime.IJavaObject
    {

        [global::Android.Runtime.Register("replace", "(Ljava/lang/String;)Ljava/lang/String;", "GetReplace_Ljava_lang_String_Handler:Org.Simpleframework.Xml.Filter.IFilterInvoker, simplexml")]
        string Replace(string p0);
    }
}
