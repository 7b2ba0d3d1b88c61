/*
 * Builds the library's exceptions from C#, whose messages Java formats, and throws them from a C#
 * transform to check that each arrives back as its own bound class. It also checks that
 * NodeBuilder can be created and disposed.
 */
using Java.Lang;
using Org.Simpleframework.Xml.Core;
using Org.Simpleframework.Xml.Strategy;
using Org.Simpleframework.Xml.Stream;
using Org.Simpleframework.Xml.Transform;
using Xunit;

public class ExceptionTests
{
	[Fact]
	public void ExceptionsFormatTheirTextInJava ()
	{
		var integer = Class.ForName ("java.lang.Integer");
		var cause = new NodeException ("broken node");
		Assert.Equal ("broken node", cause.Message);
		// Java formats "%s" with each argument's toString, so the Integer class prints as "class
		// java.lang.Integer".
		Assert.Equal ("DATA of class java.lang.Integer", new PersistenceException ("%s of %s", Mode.Data, integer).Message);
		Assert.Equal ("at LOW", new PersistenceException (cause, "at %s", Verbosity.Low).Message);
		Assert.Equal ("cycle at DATA", new CycleException ("cycle at %s", Mode.Data).Message);
		Assert.Equal ("cycle at HIGH", new CycleException (cause, "cycle at %s", Verbosity.High).Message);
		Assert.Equal ("no class java.lang.Integer", new TransformException ("no %s", integer).Message);
		// With no format arguments, the text is kept as given.
		Assert.Equal ("plain", new TransformException (cause, "plain").Message);
	}

	[Fact]
	public void ExceptionsThrownInJavaArriveAsTheirOwnClass ()
	{
		var mode = Class.ForName ("org.simpleframework.xml.stream.Mode");
		Throwable[] thrown = { new NodeException ("node"), new CycleException ("cycle"), new TransformException ("transform"), new PersistenceException ("persistence") };
		foreach (var exception in thrown) {
			var matcher = new RegistryMatcher ();
			// Each round uses a fresh matcher, so the Failing transform bound in an earlier round
			// cannot answer.
			matcher.Bind (mode, new Failing (exception));
			// Read calls Failing.Read through its Java proxy. ManagedPeers.Call passes a
			// Throwable's own handle back to Java, so the caller gets the same Java object, and
			// the exact-type check proves it keeps its class.
			var caught = Assert.Throws (exception.GetType (), () => new Transformer (matcher).Read ("x", mode));
			Assert.Equal (exception.Message, caught.Message);
		}
	}

	[Fact]
	public void NodeBuilderCanBeCreated ()
	{
		using var builder = new NodeBuilder ();
		// ToString calls Java's Object.toString, which is the class name, '@' and a hash code, so
		// only the prefix is fixed.
		Assert.StartsWith ("org.simpleframework.xml.stream.NodeBuilder@", builder.ToString ());
	}

	/// <summary>
	/// A C# transform that throws the exception it was given from both methods.
	/// </summary>
	class Failing : Object, ITransform
	{
		readonly Throwable exception;

		public Failing (Throwable exception) => this.exception = exception;

		public Object? Read (string value) => throw exception;
		public string Write (Object value) => throw exception;
	}
}
