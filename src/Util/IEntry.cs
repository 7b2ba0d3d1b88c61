/*
 * Declares the managed view of the Java Entry interface, with one read-only string property, Name,
 * mapped to getName.
 */
using Android.Runtime;
using Java.Lang;

namespace Org.Simpleframework.Xml.Util
{
    [global::Android.Runtime.Register("org/simpleframework/xml/util/Entry", "", "Org.Simpleframework.Xml.Util.IEntryInvoker")]
    public partial interface IEntry : global::Android.Runtime.IJavaObject
    {

        string Name
        {
            [global::Android.Runtime.Register("getName", "()Ljava/lang/String;", "GetGetNameHandler:Org.Simpleframework.Xml.Util.IEntryInvoker, simplexml")]
            get;
        }
    }
}
