using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementUnion']"
	[Register ("org/simpleframework/xml/ElementUnion", "", "Org.Simpleframework.Xml.IElementUnionInvoker")]
	public interface IElementUnion : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementUnion']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()[Lorg/simpleframework/xml/Element;", "GetValueHandler:Org.Simpleframework.Xml.IElementUnionInvoker, simplexml")]
		global::Org.Simpleframework.Xml.IElement[] Value ();

	}
}
