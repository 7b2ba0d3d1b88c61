using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Attribute']"
	[Register ("org/simpleframework/xml/Attribute", "", "Org.Simpleframework.Xml.IAttributeInvoker")]
	public interface IAttribute : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Attribute']/method[@name='empty' and count(parameter)=0]"
		[Register ("empty", "()Ljava/lang/String;", "GetEmptyHandler:Org.Simpleframework.Xml.IAttributeInvoker, simplexml")]
		string Empty ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Attribute']/method[@name='name' and count(parameter)=0]"
		[Register ("name", "()Ljava/lang/String;", "GetNameHandler:Org.Simpleframework.Xml.IAttributeInvoker, simplexml")]
		string Name ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Attribute']/method[@name='required' and count(parameter)=0]"
		[Register ("required", "()Z", "GetRequiredHandler:Org.Simpleframework.Xml.IAttributeInvoker, simplexml")]
		bool Required ();

	}
}
