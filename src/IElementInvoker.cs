using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Element']"
	[Register ("org/simpleframework/xml/Element", "", "Org.Simpleframework.Xml.IElementInvoker")]
	public interface IElement : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Element']/method[@name='data' and count(parameter)=0]"
		[Register ("data", "()Z", "GetDataHandler:Org.Simpleframework.Xml.IElementInvoker, simplexml")]
		bool Data ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Element']/method[@name='name' and count(parameter)=0]"
		[Register ("name", "()Ljava/lang/String;", "GetNameHandler:Org.Simpleframework.Xml.IElementInvoker, simplexml")]
		string Name ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Element']/method[@name='required' and count(parameter)=0]"
		[Register ("required", "()Z", "GetRequiredHandler:Org.Simpleframework.Xml.IElementInvoker, simplexml")]
		bool Required ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Element']/method[@name='type' and count(parameter)=0]"
		[Register ("type", "()Ljava/lang/Class;", "GetTypeHandler:Org.Simpleframework.Xml.IElementInvoker, simplexml")]
		global::Java.Lang.Class Type ();

	}
}
