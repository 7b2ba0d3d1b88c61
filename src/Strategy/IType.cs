/*
 * Declares the managed view of the Java strategy Type interface. It has a Type property mapped to
 * getType, a GetAnnotation lookup keyed by annotation class, and ToString.
 */
using Android.Runtime;
using Java.Lang;

namespace Org.Simpleframework.Xml.Strategy
{
    [global::Android.Runtime.Register("org/simpleframework/xml/strategy/Type", "", "Org.Simpleframework.Xml.Strategy.ITypeInvoker")]
    public partial interface IType : global::Android.Runtime.IJavaObject
    {
        Class Type
        {
            [global::Android.Runtime.Register("getType", "()Ljava/lang/Class;", "GetGetTypeHandler:Org.Simpleframework.Xml.Strategy.ITypeInvoker, simplexml")]
            get;
        }

        /// <summary>
        /// The Java method is generic, with T bounded by Annotation, but the managed signature
        /// returns Java.Lang.Object, so callers cast the result to the annotation type whose class
        /// they pass.
        /// </summary>
        [global::Android.Runtime.Register("getAnnotation", "(Ljava/lang/Class;)Ljava/lang/annotation/Annotation;", "GetGetAnnotation_Ljava_lang_Class_Handler:Org.Simpleframework.Xml.Strategy.ITypeInvoker, simplexml")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"T extends java.lang.annotation.Annotation"})]
        Java.Lang.Object GetAnnotation(Class p0);

        [global::Android.Runtime.Register("toString", "()Ljava/lang/String;", "GetToStringHandler:Org.Simpleframework.Xml.Strategy.ITypeInvoker, simplexml")]
        string ToString();
    }
}
