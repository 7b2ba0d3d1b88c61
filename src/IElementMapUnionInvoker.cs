using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMapUnion']"
	[Register ("org/simpleframework/xml/ElementMapUnion", "", "Org.Simpleframework.Xml.IElementMapUnionInvoker")]
	public interface IElementMapUnion : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMapUnion']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()[Lorg/simpleframework/xml/ElementMap;", "GetValueHandler:Org.Simpleframework.Xml.IElementMapUnionInvoker, simplexml")]
		global::Org.Simpleframework.Xml.IElementMap[] Value ();

	}
}
