/*
 * Declares the managed view of the Java NodeMap interface, an iterable of nodes keyed by name. The
 * type parameter T is bounded by Node, but the managed signatures of Get, Node, Put and Remove
 * return Java.Lang.Object, so their results must be cast to the node type.
 */
using Android.Runtime;
using Java.Lang;
using Java.Util;

namespace Org.Simpleframework.Xml.Stream
{
    [global::Android.Runtime.Register("org/simpleframework/xml/stream/NodeMap", "", "Org.Simpleframework.Xml.Stream.INodeMapInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T extends org.simpleframework.xml.stream.Node"})]
    public partial interface INodeMap : global::Java.Lang.IIterable
    {
        // Both the key argument and the result are nullable in the managed signature.
        [global::Android.Runtime.Register("get", "(Ljava/lang/String;)Lorg/simpleframework/xml/stream/Node;", "GetGet_Ljava_lang_String_Handler:Org.Simpleframework.Xml.Stream.INodeMapInvoker, simplexml")]
        Java.Lang.Object? Get(string? p0);

        string Name
        {
            [global::Android.Runtime.Register("getName", "()Ljava/lang/String;", "GetGetNameHandler:Org.Simpleframework.Xml.Stream.INodeMapInvoker, simplexml")]
            get;
        }

        Java.Lang.Object? Node
        {
            [global::Android.Runtime.Register("getNode", "()Lorg/simpleframework/xml/stream/Node;", "GetGetNodeHandler:Org.Simpleframework.Xml.Stream.INodeMapInvoker, simplexml")]
            get;
        }

        [global::Android.Runtime.Register("iterator", "()Ljava/util/Iterator;", "GetIteratorHandler:Org.Simpleframework.Xml.Stream.INodeMapInvoker, simplexml")]
        new global::Java.Util.IIterator Iterator();

        // Takes two nullable strings and returns a Node, which, unlike Get and Remove, is declared
        // non-nullable on the managed side.
        [global::Android.Runtime.Register("put", "(Ljava/lang/String;Ljava/lang/String;)Lorg/simpleframework/xml/stream/Node;", "GetPut_Ljava_lang_String_Ljava_lang_String_Handler:Org.Simpleframework.Xml.Stream.INodeMapInvoker, simplexml")]
        Java.Lang.Object Put(string? p0, string? p1);

        [global::Android.Runtime.Register("remove", "(Ljava/lang/String;)Lorg/simpleframework/xml/stream/Node;", "GetRemove_Ljava_lang_String_Handler:Org.Simpleframework.Xml.Stream.INodeMapInvoker, simplexml")]
        Java.Lang.Object? Remove(string? p0);
    }
}
