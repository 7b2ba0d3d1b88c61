/*
 * Checks that each Format constructor keeps the indent, prolog, style and verbosity it was given
 * and defaults the rest, and that HyphenStyle hyphenates names unless a name was set by hand.
 */
using Org.Simpleframework.Xml.Stream;
using Xunit;

public class FormatTests
{
	[Fact]
	public void EveryConstructorKeepsItsSettings ()
	{
		var style = new HyphenStyle ();
		var low = Verbosity.Low;
		// Each row gives the expected settings: with no argument the indent is 3, the prolog null,
		// the style not hyphenated and the verbosity HIGH.
		var cases = new (Format Format, int Indent, string? Prolog, bool Hyphen, string Verbosity)[] {
			(new Format (), 3, null, false, "HIGH"),
			(new Format (2), 2, null, false, "HIGH"),
			(new Format (2, "<?xml?>"), 2, "<?xml?>", false, "HIGH"),
			(new Format (2, "<?xml?>", style), 2, "<?xml?>", true, "HIGH"),
			(new Format (2, "<?xml?>", style, low), 2, "<?xml?>", true, "LOW"),
			(new Format (2, style), 2, null, true, "HIGH"),
			(new Format (2, style, low), 2, null, true, "LOW"),
			(new Format (2, low), 2, null, false, "LOW"),
			(new Format ("<?xml?>"), 3, "<?xml?>", false, "HIGH"),
			(new Format (style), 3, null, true, "HIGH"),
			(new Format (style, low), 3, null, true, "LOW"),
			(new Format (low), 3, null, false, "LOW"),
		};
		foreach (var c in cases) {
			Assert.Equal (c.Indent, c.Format.Indent);
			Assert.Equal (c.Prolog, c.Format.Prolog);
			Assert.Equal (c.Verbosity, c.Format.Verbosity!.ToString ());
			// The style that Java holds comes back as a C# object: HyphenStyle, or an invoker for Java's own style.
			Assert.Equal (c.Hyphen, c.Format.Style is HyphenStyle);
			// Hyphenation turns lastName into last-name, while the default style returns the name
			// unchanged.
			Assert.Equal (c.Hyphen ? "last-name" : "lastName", c.Format.Style!.GetElement ("lastName"));
		}
	}

	[Fact]
	public void HyphenStyleHyphenatesAndKeepsOverrides ()
	{
		var style = new HyphenStyle ();
		Assert.Equal ("last-name", style.GetElement ("lastName"));
		Assert.Equal ("home-address-line", style.GetAttribute ("homeAddressLine"));
		// Names that were set explicitly win over hyphenation, and element names and attribute
		// names are kept apart.
		style.SetElement ("lastName", "surname");
		style.SetAttribute ("lastName", "family");
		Assert.Equal ("surname", style.GetElement ("lastName"));
		Assert.Equal ("family", style.GetAttribute ("lastName"));
	}
}
