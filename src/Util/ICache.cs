/*
 * Declares the managed view of the Java Cache interface, which has a type parameter T. Keys and
 * values both pass as Java.Lang.Object.
 */
using Android.Runtime;

namespace Org.Simpleframework.Xml.Util
{
    [global::Android.Runtime.Register("org/simpleframework/xml/util/Cache", "", "Org.Simpleframework.Xml.Util.ICacheInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
    public partial interface ICache : global::Android.Runtime.IJavaObject
    {
        bool IsEmpty
        {
            [global::Android.Runtime.Register("isEmpty", "()Z", "GetIsEmptyHandler:Org.Simpleframework.Xml.Util.ICacheInvoker, simplexml")]
            get;
        }

        // Maps the void Java method cache(Object, Object); its two arguments are the key and the
        // value passed to Java, in that order.
        [global::Android.Runtime.Register("cache", "(Ljava/lang/Object;Ljava/lang/Object;)V", "GetCache_Ljava_lang_Object_Ljava_lang_Object_Handler:Org.Simpleframework.Xml.Util.ICacheInvoker, simplexml")]
        void Cache(global::Java.Lang.Object p0, global::Java.Lang.Object p1);

        [global::Android.Runtime.Register("contains", "(Ljava/lang/Object;)Z", "GetContains_Ljava_lang_Object_Handler:Org.Simpleframework.Xml.Util.ICacheInvoker, simplexml")]
        bool Contains(global::Java.Lang.Object p0);

        // Fetch and Take share the same signature, one Object in and one Object out, and both
        // return a nullable result.
        [global::Android.Runtime.Register("fetch", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetFetch_Ljava_lang_Object_Handler:Org.Simpleframework.Xml.Util.ICacheInvoker, simplexml")]
        global::Java.Lang.Object? Fetch(global::Java.Lang.Object p0);

        [global::Android.Runtime.Register("take", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetTake_Ljava_lang_Object_Handler:Org.Simpleframework.Xml.Util.ICacheInvoker, simplexml")]
        global::Java.Lang.Object? Take(global::Java.Lang.Object p0);
    }
}
