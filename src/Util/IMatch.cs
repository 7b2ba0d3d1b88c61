/*
 * Declares the managed view of the Java Match interface, with one read-only string property,
 * Pattern, mapped to getPattern.
 */
using Android.Runtime;
using Java.Lang;

namespace Org.Simpleframework.Xml.Util
{
    [global::Android.Runtime.Register("org/simpleframework/xml/util/Match", "", "Org.Simpleframework.Xml.Util.IMatchInvoker")]
    public partial interface IMatch : global::Android.Runtime.IJavaObject
    {

        string Pattern
        {
            [global::Android.Runtime.Register("getPattern", "()Ljava/lang/String;", "GetGetPatternHandler:Org.Simpleframework.Xml.Util.IMatchInvoker, simplexml")]
            get;
        }
    }
}
