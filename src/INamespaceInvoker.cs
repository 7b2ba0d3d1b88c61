using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Namespace']"
	[Register ("org/simpleframework/xml/Namespace", "", "Org.Simpleframework.Xml.INamespaceInvoker")]
	public interface INamespace : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Namespace']/method[@name='prefix' and count(parameter)=0]"
		[Register ("prefix", "()Ljava/lang/String;", "GetPrefixHandler:Org.Simpleframework.Xml.INamespaceInvoker, simplexml")]
		string Prefix ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Namespace']/method[@name='reference' and count(parameter)=0]"
		[Register ("reference", "()Ljava/lang/String;", "GetReferenceHandler:Org.Simpleframework.Xml.INamespaceInvoker, simplexml")]
		string Reference ();

	}
}
