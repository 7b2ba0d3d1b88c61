/*
 * Declares the managed view of the Java strategy Value interface. IsReference, Length and Type are
 * read-only properties, each mapped to one Java getter.
 */
using Android.Runtime;
using Java.Lang;

namespace Org.Simpleframework.Xml.Strategy
{
    [global::Android.Runtime.Register("org/simpleframework/xml/strategy/Value", "", "Org.Simpleframework.Xml.Strategy.IValueInvoker")]
    public partial interface IValue : global::Android.Runtime.IJavaObject
    {
        bool IsReference
        {
            [global::Android.Runtime.Register("isReference", "()Z", "GetIsReferenceHandler:Org.Simpleframework.Xml.Strategy.IValueInvoker, simplexml")]
            get;
        }

        int Length
        {
            [global::Android.Runtime.Register("getLength", "()I", "GetGetLengthHandler:Org.Simpleframework.Xml.Strategy.IValueInvoker, simplexml")]
            get;
        }

        Class Type
        {
            [global::Android.Runtime.Register("getType", "()Ljava/lang/Class;", "GetGetTypeHandler:Org.Simpleframework.Xml.Strategy.IValueInvoker, simplexml")]
            get;
        }

        /// <summary>
        /// The only read-write member: the getter maps to getValue and the setter to setValue, and
        /// both sides allow null.
        /// </summary>
        Java.Lang.Object? Value {
            [global::Android.Runtime.Register ("getValue", "()Ljava/lang/Object;", "GetGetValueHandler:Org.Simpleframework.Xml.Strategy.IValueInvoker, simplexml")] get; [global::Android.Runtime.Register ("setValue", "(Ljava/lang/Object;)V", "GetSetValue_Ljava_lang_Object_Handler:Org.Simpleframework.Xml.Strategy.IValueInvoker, simplexml")] set;
        }
    }
}
