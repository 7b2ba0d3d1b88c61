using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Order']"
	[Register ("org/simpleframework/xml/Order", "", "Org.Simpleframework.Xml.IOrderInvoker")]
	public interface IOrder : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Order']/method[@name='attributes' and count(parameter)=0]"
		[Register ("attributes", "()[Ljava/lang/String;", "GetAttributesHandler:Org.Simpleframework.Xml.IOrderInvoker, simplexml")]
		string[] Attributes ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Order']/method[@name='elements' and count(parameter)=0]"
		[Register ("elements", "()[Ljava/lang/String;", "GetElementsHandler:Org.Simpleframework.Xml.IOrderInvoker, simplexml")]
		string[] Elements ();

	}
}
