/*
 * Declares the managed view of the Java stream Node interface, with the read-only properties Name,
 * Parent and Value mapped to getName, getParent and getValue.
 */
using Android.Runtime;
using Java.Lang;

namespace Org.Simpleframework.Xml.Stream
{
    [global::Android.Runtime.Register("org/simpleframework/xml/stream/Node", "", "Org.Simpleframework.Xml.Stream.INodeInvoker")]
    public partial interface INode : global::Android.Runtime.IJavaObject
    {
        string Name
        {
            [global::Android.Runtime.Register("getName", "()Ljava/lang/String;", "GetGetNameHandler:Org.Simpleframework.Xml.Stream.INodeInvoker, simplexml")]
            get;
        }

        /// <summary>
        /// Parent returns INode itself, so a caller can walk upward from node to node through the
        /// same managed interface.
        /// </summary>
        INode Parent
        {
            [global::Android.Runtime.Register("getParent", "()Lorg/simpleframework/xml/stream/Node;", "GetGetParentHandler:Org.Simpleframework.Xml.Stream.INodeInvoker, simplexml")]
            get;
        }

        string Value
        {
            [global::Android.Runtime.Register("getValue", "()Ljava/lang/String;", "GetGetValueHandler:Org.Simpleframework.Xml.Stream.INodeInvoker, simplexml")]
            get;
        }
    }
}
