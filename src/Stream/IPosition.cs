/*
 * Declares the managed view of the Java stream Position interface: an int Line property mapped to
 * getLine, plus ToString.
 */
using Android.Runtime;
using Java.Lang;

namespace Org.Simpleframework.Xml.Stream
{
    [global::Android.Runtime.Register("org/simpleframework/xml/stream/Position", "", "Org.Simpleframework.Xml.Stream.IPositionInvoker")]
    public partial interface IPosition : global::Android.Runtime.IJavaObject
    {
        int Line
        {
            [global::Android.Runtime.Register("getLine", "()I", "GetGetLineHandler:Org.Simpleframework.Xml.Stream.IPositionInvoker, simplexml")]
            get;
        }

        /// <summary>
        /// Maps Java toString() explicitly, so calls through this interface reach the Java
        /// implementation.
        /// </summary>
        [global::Android.Runtime.Register("toString", "()Ljava/lang/String;", "GetToStringHandler:Org.Simpleframework.Xml.Stream.IPositionInvoker, simplexml")]
        string ToString();
    }
}
