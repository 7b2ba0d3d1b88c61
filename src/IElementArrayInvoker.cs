using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementArray']"
	[Register ("org/simpleframework/xml/ElementArray", "", "Org.Simpleframework.Xml.IElementArrayInvoker")]
	public interface IElementArray : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementArray']/method[@name='data' and count(parameter)=0]"
		[Register ("data", "()Z", "GetDataHandler:Org.Simpleframework.Xml.IElementArrayInvoker, simplexml")]
		bool Data ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementArray']/method[@name='empty' and count(parameter)=0]"
		[Register ("empty", "()Z", "GetEmptyHandler:Org.Simpleframework.Xml.IElementArrayInvoker, simplexml")]
		bool Empty ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementArray']/method[@name='entry' and count(parameter)=0]"
		[Register ("entry", "()Ljava/lang/String;", "GetEntryHandler:Org.Simpleframework.Xml.IElementArrayInvoker, simplexml")]
		string Entry ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementArray']/method[@name='name' and count(parameter)=0]"
		[Register ("name", "()Ljava/lang/String;", "GetNameHandler:Org.Simpleframework.Xml.IElementArrayInvoker, simplexml")]
		string Name ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementArray']/method[@name='required' and count(parameter)=0]"
		[Register ("required", "()Z", "GetRequiredHandler:Org.Simpleframework.Xml.IElementArrayInvoker, simplexml")]
		bool Required ();

	}
}
