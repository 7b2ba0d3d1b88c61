/*
 * Looks up the Java class Annotated, reads each Simple XML annotation on that class and its fields
 * through the binding's annotation interfaces, and checks every member's value. It also checks
 * that an annotation cannot be cast to an interface it does not implement. OnClass and OnField
 * fetch the Java annotation object, and JavaCast gives it the binding interface that the
 * assertions call.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Lang;
using Org.Simpleframework.Xml;
using Org.Simpleframework.Xml.Convert;
using Xunit;

public class AnnotationTests
{
	/// <summary>
	/// The class is found once, when the test class is first used, and is shared by every fact and
	/// both helpers.
	/// </summary>
	static readonly Class Annotated = Class.ForName ("Annotated");

	/// <summary>
	/// GetAnnotation gives null when the annotation is absent, so the null-forgiving operator
	/// assumes that the annotation is present on Annotated.
	/// </summary>
	static T OnClass<T> (string annotation) where T : class, IJavaObject
		=> Annotated.GetAnnotation (Class.ForName (annotation))!.JavaCast<T> ();

	/// <summary>
	/// GetDeclaredField finds only fields declared on Annotated itself, not inherited ones, and it
	/// looks them up by their Java name.
	/// </summary>
	static T OnField<T> (string field, string annotation) where T : class, IJavaObject
		=> Annotated.GetDeclaredField (field).GetAnnotation (Class.ForName (annotation))!.JavaCast<T> ();

	[Fact]
	public void ReadsEveryMemberOfEveryAnnotation ()
	{
		var root = OnClass<IRoot> ("org.simpleframework.xml.Root");
		// Comparing tuples checks several members in one assertion; a mismatch reports the whole
		// tuple.
		Assert.Equal (("annotated", false), (root.Name (), root.Strict ()));
		// Java's Class.toString puts "interface " before an interface's name and "class " before a
		// class's name, which is why the annotation type reads "interface
		// org.simpleframework.xml.Root".
		Assert.Equal ("interface org.simpleframework.xml.Root", root.AnnotationType ().ToString ());

		var order = OnClass<IOrder> ("org.simpleframework.xml.Order");
		Assert.Equal (new[] { "first", "second" }, order.Elements ());
		Assert.Equal (new[] { "id" }, order.Attributes ());

		var ns = OnClass<INamespace> ("org.simpleframework.xml.Namespace");
		Assert.Equal (("p", "urn:p"), (ns.Prefix (), ns.Reference ()));
		var list = OnClass<INamespaceList> ("org.simpleframework.xml.NamespaceList").Value ();
		Assert.Equal (new[] { "a=urn:a", "b=urn:b" }, list.Select (n => n.Prefix () + "=" + n.Reference ()));

		var deflt = OnClass<IDefault> ("org.simpleframework.xml.Default");
		// Value gives a Java enum constant, and its ToString is Java's toString, which returns the
		// constant's name, here PROPERTY.
		Assert.Equal (("PROPERTY", false), (deflt.Value ().ToString (), deflt.Required ()));
		// The constant arrives as the bound DefaultType class, not as a plain Java.Lang.Object.
		Assert.IsType<DefaultType> (deflt.Value ());

		// Java names a nested class Outer$Inner, so the converter class nested in Annotated prints
		// as Annotated$Conversion.
		Assert.Equal ("class Annotated$Conversion", OnClass<IConvert> ("org.simpleframework.xml.convert.Convert").Value ().ToString ());

		var element = OnField<IElement> ("element", "org.simpleframework.xml.Element");
		Assert.Equal (("first", true, false, "class java.lang.String"), (element.Name (), element.Data (), element.Required (), element.Type ().ToString ()));

		var attribute = OnField<IAttribute> ("attribute", "org.simpleframework.xml.Attribute");
		Assert.Equal (("id", "none", false), (attribute.Name (), attribute.Empty (), attribute.Required ()));

		var elementList = OnField<IElementList> ("list", "org.simpleframework.xml.ElementList");
		Assert.Equal (("list", "entry", "class java.lang.String", true, false, true, false),
			(elementList.Name (), elementList.Entry (), elementList.Type ().ToString (), elementList.Data (), elementList.Empty (), elementList.Inline (), elementList.Required ()));

		var array = OnField<IElementArray> ("array", "org.simpleframework.xml.ElementArray");
		Assert.Equal (("items", "item", true, false, false), (array.Name (), array.Entry (), array.Data (), array.Empty (), array.Required ()));

		var map = OnField<IElementMap> ("map", "org.simpleframework.xml.ElementMap");
		Assert.Equal (("map", "pair", "k", "v", "class java.lang.String", "class java.lang.Integer"),
			(map.Name (), map.Entry (), map.Key (), map.Value (), map.KeyType ().ToString (), map.ValueType ().ToString ()));
		Assert.Equal ((true, true, false, true, false), (map.Attribute (), map.Data (), map.Empty (), map.Inline (), map.Required ()));

		var text = OnField<IText> ("text", "org.simpleframework.xml.Text");
		Assert.Equal (("blank", true, false), (text.Empty (), text.Data (), text.Required ()));

		var version = OnField<IVersion> ("version", "org.simpleframework.xml.Version");
		// Revision is a double, so the expected tuple holds 2.5 and not a string.
		Assert.Equal (("ver", 2.5, true), (version.Name (), version.Revision (), version.Required ()));

		Assert.Equal ("a/b", OnField<IPath> ("path", "org.simpleframework.xml.Path").Value ());

		// An annotation member of array type arrives as a C# array of annotation interfaces, so
		// LINQ can walk it.
		var union = OnField<IElementUnion> ("union", "org.simpleframework.xml.ElementUnion").Value ();
		Assert.Equal (new[] { "x", "y" }, union.Select (e => e.Name ()));
		var listUnion = OnField<IElementListUnion> ("listUnion", "org.simpleframework.xml.ElementListUnion").Value ();
		// Single also asserts that the union holds exactly one list entry, since it throws on zero
		// or several.
		Assert.Equal (("i", "class java.lang.Integer"), (listUnion.Single ().Entry (), listUnion.Single ().Type ().ToString ()));
		var mapUnion = OnField<IElementMapUnion> ("mapUnion", "org.simpleframework.xml.ElementMapUnion").Value ();
		Assert.Equal (("e", "key"), (mapUnion.Single ().Entry (), mapUnion.Single ().Key ()));
	}

	[Fact]
	public void CastToAnotherAnnotationIsRefused ()
	{
		var root = Annotated.GetAnnotation (Class.ForName ("org.simpleframework.xml.Root"))!;
		// JavaCast checks the Java object's real interfaces, so a Root annotation cannot pass as
		// IElement and throws InvalidCastException.
		Assert.Throws<InvalidCastException> (() => root.JavaCast<IElement> ());
	}
}
