using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Path']"
	[Register ("org/simpleframework/xml/Path", "", "Org.Simpleframework.Xml.IPathInvoker")]
	public interface IPath : global::Java.Lang.Annotation.IAnnotation {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.simpleframework.xml']/interface[@name='Path']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:Org.Simpleframework.Xml.IPathInvoker, simplexml")]
		string Value ();

	}
}
