using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Default']"
	[Register ("org/simpleframework/xml/Default", "", "Org.Simpleframework.Xml.IDefaultInvoker")]
	public interface IDefault : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Default']/method[@name='required' and count(parameter)=0]"
		[Register ("required", "()Z", "GetRequiredHandler:Org.Simpleframework.Xml.IDefaultInvoker, simplexml")]
		bool Required ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Default']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Lorg/simpleframework/xml/DefaultType;", "GetValueHandler:Org.Simpleframework.Xml.IDefaultInvoker, simplexml")]
		global::Org.Simpleframework.Xml.DefaultType Value ();

	}
}
