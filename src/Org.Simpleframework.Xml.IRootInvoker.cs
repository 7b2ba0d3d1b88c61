using System;
using Android.Runtime;
using Java.Lang;

namespace Org.Simpleframework.Xml
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='IRoot']"
	[Register ("org/simpleframework/xml/Root", "", "Org.Simpleframework.Xml.IRootInvoker")]
	public interface IRoot : global::Java.Lang.Annotation.IAnnotation
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='IRoot']/method[@name='name' and count(parameter)=0]"
		[Register ("name", "()Ljava/lang/String;", "GetNameHandler:Org.Simpleframework.Xml.IRootInvoker, simplexml")]
		string Name ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='IRoot']/method[@name='strict' and count(parameter)=0]"
		[Register ("strict", "()Z", "GetStrictHandler:Org.Simpleframework.Xml.IRootInvoker, simplexml")]
		bool Strict ();

	}
}
