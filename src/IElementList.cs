using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementList']"
	[Register ("org/simpleframework/xml/ElementList", "", "Org.Simpleframework.Xml.IElementListInvoker")]
	public interface IElementList : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementList']/method[@name='data' and count(parameter)=0]"
		[Register ("data", "()Z", "GetDataHandler:Org.Simpleframework.Xml.IElementListInvoker, simplexml")]
		bool Data ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementList']/method[@name='empty' and count(parameter)=0]"
		[Register ("empty", "()Z", "GetEmptyHandler:Org.Simpleframework.Xml.IElementListInvoker, simplexml")]
		bool Empty ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementList']/method[@name='entry' and count(parameter)=0]"
		[Register ("entry", "()Ljava/lang/String;", "GetEntryHandler:Org.Simpleframework.Xml.IElementListInvoker, simplexml")]
		string Entry ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementList']/method[@name='inline' and count(parameter)=0]"
		[Register ("inline", "()Z", "GetInlineHandler:Org.Simpleframework.Xml.IElementListInvoker, simplexml")]
		bool Inline ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementList']/method[@name='name' and count(parameter)=0]"
		[Register ("name", "()Ljava/lang/String;", "GetNameHandler:Org.Simpleframework.Xml.IElementListInvoker, simplexml")]
		string Name ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementList']/method[@name='required' and count(parameter)=0]"
		[Register ("required", "()Z", "GetRequiredHandler:Org.Simpleframework.Xml.IElementListInvoker, simplexml")]
		bool Required ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementList']/method[@name='type' and count(parameter)=0]"
		[Register ("type", "()Ljava/lang/Class;", "GetTypeHandler:Org.Simpleframework.Xml.IElementListInvoker, simplexml")]
		global::Java.Lang.Class Type ();

	}
}
