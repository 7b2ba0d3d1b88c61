using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']"
	[Register ("org/simpleframework/xml/ElementMap", "", "Org.Simpleframework.Xml.IElementMapInvoker")]
	public interface IElementMap : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='attribute' and count(parameter)=0]"
		[Register ("attribute", "()Z", "GetAttributeHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		bool Attribute ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='data' and count(parameter)=0]"
		[Register ("data", "()Z", "GetDataHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		bool Data ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='empty' and count(parameter)=0]"
		[Register ("empty", "()Z", "GetEmptyHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		bool Empty ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='entry' and count(parameter)=0]"
		[Register ("entry", "()Ljava/lang/String;", "GetEntryHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		string Entry ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='inline' and count(parameter)=0]"
		[Register ("inline", "()Z", "GetInlineHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		bool Inline ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='key' and count(parameter)=0]"
		[Register ("key", "()Ljava/lang/String;", "GetKeyHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		string Key ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='keyType' and count(parameter)=0]"
		[Register ("keyType", "()Ljava/lang/Class;", "GetKeyTypeHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		global::Java.Lang.Class KeyType ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='name' and count(parameter)=0]"
		[Register ("name", "()Ljava/lang/String;", "GetNameHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		string Name ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='required' and count(parameter)=0]"
		[Register ("required", "()Z", "GetRequiredHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		bool Required ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		string Value ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='ElementMap']/method[@name='valueType' and count(parameter)=0]"
		[Register ("valueType", "()Ljava/lang/Class;", "GetValueTypeHandler:Org.Simpleframework.Xml.IElementMapInvoker, simplexml")]
		global::Java.Lang.Class ValueType ();

	}
}
