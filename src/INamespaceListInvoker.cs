using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='NamespaceList']"
	[Register ("org/simpleframework/xml/NamespaceList", "", "Org.Simpleframework.Xml.INamespaceListInvoker")]
	public interface INamespaceList : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='NamespaceList']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()[Lorg/simpleframework/xml/Namespace;", "GetValueHandler:Org.Simpleframework.Xml.INamespaceListInvoker, simplexml")]
		global::Org.Simpleframework.Xml.INamespace[] Value ();

	}
}
