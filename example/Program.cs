/*
 * Walks through the Simple XML bindings from C#: it prints an output Format, maps camel-case names
 * through HyphenStyle, lists the constants of three Java enums, round-trips text through a
 * Transformer for several java.lang types, binds a C# ITransform for Mode, and prints two library
 * exceptions and a NodeBuilder. The two try blocks let expected Java failures print their messages
 * instead of ending the run.
 */
using System;
using System.Linq;
using Java.Lang;
using Org.Simpleframework.Xml;
using Org.Simpleframework.Xml.Core;
using Org.Simpleframework.Xml.Strategy;
using Org.Simpleframework.Xml.Stream;
using Org.Simpleframework.Xml.Transform;

// 1. Output format
var format = new Format (4, "<?xml version=\"1.0\"?>", new HyphenStyle (), Verbosity.Low);
Console.WriteLine ($"Format: indent {format.Indent}, prolog {format.Prolog}, style {format.Style?.GetType ().Name}, verbosity {format.Verbosity}");

// 2. Hyphenated names
var style = new HyphenStyle ();
foreach (string name in new[] { "lastName", "firstName", "homeAddressLine" })
	Console.WriteLine ($"HyphenStyle: {name} -> element {style.GetElement (name)}, attribute {style.GetAttribute (name)}");

// 3. Constants
Console.WriteLine ($"Mode: {string.Join (", ", Mode.Values ().Select (m => m.ToString ()))}; Verbosity: {string.Join (", ", Verbosity.Values ().Select (v => v.ToString ()))}; DefaultType: {string.Join (", ", DefaultType.Values ().Select (d => d.ToString ()))}");
// NONE is expected to match no Mode constant, so the Java valueOf throws and the error is caught
// as a Java.Lang.Exception.
try {
	Mode.ValueOf ("NONE");
} catch (Java.Lang.Exception e) {
	Console.WriteLine ($"Mode.ValueOf (\"NONE\"): {e.Message}");
}

// 4. Text to value and back
var transformer = new Transformer (new RegistryMatcher ());
foreach (var (type, text) in new[] { ("java.lang.Integer", "42"), ("java.lang.Boolean", "true"), ("java.lang.Double", "2.50"), ("java.lang.Long", "-7") }) {
	var cls = Class.ForName (type);
	var value = transformer.Read (text, cls);
	Console.WriteLine ($"Transformer: \"{text}\" as {type} -> {value} -> \"{transformer.Write (value, cls)}\"");
}
try {
	// Asks for a class the transformer is expected not to handle, so the failure is printed as a
	// TransformException.
	transformer.Read ("x", Class.ForName ("java.lang.Thread"));
} catch (TransformException e) {
	Console.WriteLine ($"TransformException: {e.Message}");
}

// 5. A transform written in C#
var mode = Class.ForName ("org.simpleframework.xml.stream.Mode");
var matcher = new RegistryMatcher ();
// After Bind, the custom transformer handles Mode through LowerCaseMode: "escape" is upper-cased
// to "ESCAPE" before Mode.ValueOf, and written constants are lower-cased.
matcher.Bind (mode, new LowerCaseMode ());
var custom = new Transformer (matcher);
Console.WriteLine ($"C# transform: \"escape\" -> {custom.Read ("escape", mode)}, DATA -> \"{custom.Write (Mode.Data, mode)}\"");

// 6. The library's exceptions
Console.WriteLine ($"PersistenceException: {new PersistenceException ("%s is not %s", Mode.Data, Verbosity.High).Message}");
Console.WriteLine ($"CycleException: {new CycleException (new NodeException ("broken"), "cycle at %s", Mode.Escape).Message}");

// 7. NodeBuilder
Console.WriteLine ($"NodeBuilder: {new NodeBuilder ()}");

/// <summary>
/// Deriving from Java.Lang.Object gives the class a Java peer, so Bind can accept it as an
/// ITransform.
/// </summary>
class LowerCaseMode : Java.Lang.Object, ITransform
{
	public Java.Lang.Object? Read (string value) => Mode.ValueOf (value.ToUpperInvariant ());

	public string Write (Java.Lang.Object value) => value.ToString ()!.ToLowerInvariant ();
}
