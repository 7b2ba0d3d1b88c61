/*
 * Checks that the bound Java enums Mode, Verbosity and DefaultType get their constants, Values and
 * ValueOf from Java, and that Java's error for an unknown name reaches C#.
 */
using System.Collections.Generic;
using System.Linq;
using Org.Simpleframework.Xml;
using Org.Simpleframework.Xml.Stream;
using Xunit;

public class ConstantTests
{
	[Fact]
	public void ConstantsValueOfAndValuesComeFromJava ()
	{
		Assert.Equal (new[] { "DATA", "ESCAPE", "INHERIT" }, Mode.Values ().Select (m => m.ToString ()));
		Assert.Equal (new[] { "HIGH", "LOW" }, Verbosity.Values ().Select (v => v.ToString ()));
		Assert.Equal (new[] { "FIELD", "PROPERTY" }, DefaultType.Values ().Select (d => d.ToString ()));
		Assert.Equal (new[] { "DATA", "ESCAPE", "INHERIT", "HIGH", "LOW", "FIELD", "PROPERTY" },
			new Java.Lang.Object[] { Mode.Data, Mode.Escape, Mode.Inherit, Verbosity.High, Verbosity.Low, DefaultType.Field, DefaultType.Property }.Select (c => c.ToString ()));
		Assert.IsType<Mode> (Mode.ValueOf ("ESCAPE"));
		// HashSet uses Equals and GetHashCode, which Java.Lang.Object forwards to Java, so two C#
		// peers of the same constant count as one entry.
		Assert.Single (new HashSet<Java.Lang.Object> { Mode.Data, Mode.ValueOf ("DATA") });
		Assert.Equal ("LOW", Verbosity.ValueOf ("LOW").ToString ());
		Assert.Equal ("PROPERTY", DefaultType.ValueOf ("PROPERTY").ToString ());
	}

	[Fact]
	public void UnknownNameRaisesJavasError ()
	{
		// Assert.Throws needs the exact type, so Java's error must surface as Java.Lang.Exception
		// itself and not as a subclass.
		var e = Assert.Throws<Java.Lang.Exception> (() => Verbosity.ValueOf ("MEDIUM"));
		Assert.Equal ("No enum constant org.simpleframework.xml.stream.Verbosity.MEDIUM", e.Message);
	}
}
