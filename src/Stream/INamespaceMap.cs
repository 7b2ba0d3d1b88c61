/*
 * Declares the managed view of the Java NamespaceMap interface, an iterable whose members read and
 * set prefix and reference strings. Java overloads that share a name are told apart by their JNI
 * signatures.
 */
using Android.Runtime;
using Java.Lang;
using Java.Util;

namespace Org.Simpleframework.Xml.Stream
{
    [global::Android.Runtime.Register("org/simpleframework/xml/stream/NamespaceMap", "", "Org.Simpleframework.Xml.Stream.INamespaceMapInvoker")]
    public partial interface INamespaceMap : global::Java.Lang.IIterable
    {
        /// <summary>
        /// The Prefix property and the GetPrefix method both map to Java getPrefix. The no-argument
        /// signature goes to the property, and the one-String signature goes to the method.
        /// </summary>
        string Prefix
        {
            [global::Android.Runtime.Register("getPrefix", "()Ljava/lang/String;", "GetGetPrefixHandler:Org.Simpleframework.Xml.Stream.INamespaceMapInvoker, simplexml")]
            get;
        }

        [global::Android.Runtime.Register("getPrefix", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetPrefix_Ljava_lang_String_Handler:Org.Simpleframework.Xml.Stream.INamespaceMapInvoker, simplexml")]
        string GetPrefix(string p0);

        [global::Android.Runtime.Register("getReference", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetReference_Ljava_lang_String_Handler:Org.Simpleframework.Xml.Stream.INamespaceMapInvoker, simplexml")]
        string GetReference(string p0);

        /// <summary>
        /// Declared with new so this String-returning iterator mapping hides the inherited iterable
        /// member while still binding Java iterator().
        /// </summary>
        [global::Android.Runtime.Register("iterator", "()Ljava/util/Iterator;", "GetIteratorHandler:Org.Simpleframework.Xml.Stream.INamespaceMapInvoker, simplexml")]
        new global::Java.Util.IIterator Iterator();

        /// <summary>
        /// Both SetReference overloads map to Java setReference and return a String; they differ
        /// only in taking one or two String arguments.
        /// </summary>
        [global::Android.Runtime.Register("setReference", "(Ljava/lang/String;)Ljava/lang/String;", "GetSetReference_Ljava_lang_String_Handler:Org.Simpleframework.Xml.Stream.INamespaceMapInvoker, simplexml")]
        string SetReference(string p0);

        [global::Android.Runtime.Register("setReference", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetSetReference_Ljava_lang_String_Ljava_lang_String_Handler:Org.Simpleframework.Xml.Stream.INamespaceMapInvoker, simplexml")]
        string SetReference(string p0, string p1);
    }
}
