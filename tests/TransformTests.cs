/*
 * Drives Simple XML's Transformer and RegistryMatcher with Java's built-in transforms and with
 * transforms, a matcher and a style written in C#. It checks the values, the error messages and
 * the exception types that reach the caller.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Lang;
using Org.Simpleframework.Xml.Stream;
using Org.Simpleframework.Xml.Transform;
using Xunit;

public class TransformTests
{
	static readonly Class ModeClass = Class.ForName ("org.simpleframework.xml.stream.Mode");

	[Fact]
	public void ReadsWritesAndValidatesJavaTypes ()
	{
		var transformer = new Transformer (new RegistryMatcher ());
		// Each pair is read from text into a Java value and written back, and writing must give
		// the same text.
		foreach (var (type, text) in new[] { ("java.lang.Integer", "42"), ("java.lang.Boolean", "true"), ("java.lang.Double", "2.5"), ("java.lang.String", "text") }) {
			var cls = Class.ForName (type);
			Assert.True (transformer.Valid (cls));
			var value = transformer.Read (text, cls);
			// The value read has exactly the requested Java class, e.g. "42" gives a
			// java.lang.Integer.
			Assert.Equal (type, JNIEnv.GetClassNameFromInstance (value.Handle));
			Assert.Equal (text, transformer.Write (value, cls));
		}
	}

	[Fact]
	public void UnsupportedTypeRaisesTransformException ()
	{
		var transformer = new Transformer (new RegistryMatcher ());
		var thread = Class.ForName ("java.lang.Thread");
		Assert.False (transformer.Valid (thread));
		var e = Assert.Throws<TransformException> (() => transformer.Read ("x", thread));
		// The text is the library's own message for a type it has no transform for.
		Assert.Equal ("Transform of class java.lang.Thread not supported", e.Message);
	}

	[Fact]
	public void TextThatIsNoNumberRaisesJavasError ()
	{
		var transformer = new Transformer (new RegistryMatcher ());
		var e = Assert.Throws<Java.Lang.Exception> (() => transformer.Read ("abc", Class.ForName ("java.lang.Integer")));
		// The message is Java's NumberFormatException text, which arrives as a plain
		// Java.Lang.Exception because Assert.Throws checks the exact type.
		Assert.Equal ("For input string: \"abc\"", e.Message);
	}

	[Fact]
	public void JavaTransformClassBoundToAType ()
	{
		var matcher = new RegistryMatcher ();
		var integer = Class.ForName ("java.lang.Integer");
		// The transform is bound by its Java class, and Match then gives the library's transform
		// for Integer.
		matcher.Bind (integer, Class.ForName ("org.simpleframework.xml.transform.IntegerTransform"));
		var transform = matcher.Match (integer)!;
		var value = transform.Read ("7")!;
		Assert.Equal ("java.lang.Integer", JNIEnv.GetClassNameFromInstance (value.Handle));
		Assert.Equal ("7", transform.Write (value));
	}

	[Fact]
	public void TransformMatcherAndStyleWrittenInCSharpReachJava ()
	{
		var matcher = new RegistryMatcher ();
		matcher.Bind (ModeClass, new LowerCaseMode ());
		var transformer = new Transformer (matcher);
		// Read goes from Java to LowerCaseMode through its proxy: "escape" becomes "ESCAPE", and
		// Mode.ValueOf returns the Mode constant.
		Assert.IsType<Mode> (transformer.Read ("escape", ModeClass));
		Assert.Equal ("ESCAPE", transformer.Read ("escape", ModeClass).ToString ());
		Assert.Equal ("data", transformer.Write (Mode.Data, ModeClass));

		var own = new Transformer (new ModeMatcher ());
		// ModeMatcher answers only for Mode, and for Thread it returns null, so Valid is false.
		Assert.Equal ("inherit", own.Write (Mode.Inherit, ModeClass));
		Assert.False (own.Valid (Class.ForName ("java.lang.Thread")));

		var style = new UpperCaseStyle ();
		// Style must give back the very C# object that was passed in, not a new wrapper around its
		// proxy.
		Assert.Same (style, new Format (style).Style);
	}

	[Fact]
	public void ExceptionInCSharpTransformReachesTheCaller ()
	{
		var matcher = new RegistryMatcher ();
		matcher.Bind (ModeClass, new LowerCaseMode ());
		var transformer = new Transformer (matcher);
		// The emoji is a surrogate pair with no letter, so Read throws ArgumentException.
		// ManagedPeers.Call turns it into a Java RuntimeException that carries the same message.
		var managed = Assert.Throws<Java.Lang.Exception> (() => transformer.Read ("\U0001F600", ModeClass));
		Assert.Equal ("no mode in \"\U0001F600\"", managed.Message);

		var disposed = new LowerCaseMode ();
		var bound = new RegistryMatcher ();
		bound.Bind (ModeClass, disposed);
		// A transform disposed after binding is still bound in Java. ManagedPeers.Call throws
		// ObjectDisposedException, whose standard .NET message contains "disposed".
		disposed.Dispose ();
		Assert.Contains ("disposed", Assert.Throws<Java.Lang.Exception> (() => new Transformer (bound).Read ("data", ModeClass)).Message);
	}

	class LowerCaseMode : Java.Lang.Object, ITransform
	{
		public Java.Lang.Object? Read (string value)
			=> value.Any (char.IsLetter) ? Mode.ValueOf (value.ToUpperInvariant ()) : throw new ArgumentException ($"no mode in \"{value}\"");

		public string Write (Java.Lang.Object value) => value.ToString ()!.ToLowerInvariant ();
	}

	class ModeMatcher : Java.Lang.Object, IMatcher
	{
		/// <summary>
		/// The classes are matched by their toString text, e.g. "class
		/// org.simpleframework.xml.stream.Mode", and any other type gets null, meaning no
		/// transform.
		/// </summary>
		public ITransform Match (Class type) => type.ToString () == ModeClass.ToString () ? new LowerCaseMode () : null!;
	}

	class UpperCaseStyle : Java.Lang.Object, IStyle
	{
		public string GetAttribute (string name) => name.ToUpperInvariant ();
		public string GetElement (string name) => name.ToUpperInvariant ();
	}
}
