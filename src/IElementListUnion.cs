using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementListUnion']"
	[Register ("org/simpleframework/xml/ElementListUnion", "", "Org.Simpleframework.Xml.IElementListUnionInvoker")]
	public interface IElementListUnion : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementListUnion']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()[Lorg/simpleframework/xml/ElementList;", "GetValueHandler:Org.Simpleframework.Xml.IElementListUnionInvoker, simplexml")]
		global::Org.Simpleframework.Xml.IElementList[] Value ();

	}
}
