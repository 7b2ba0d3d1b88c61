/*
 * Drives Simple XML's Java interfaces in two directions. Library and test Java classes are called
 * through the binding's interfaces, and C# classes that implement those interfaces are called by
 * Java through their proxy peers. It also uses raw JNI calls, through JniPeerMembers and JNIEnv,
 * where no C# method is bound.
 */
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Simpleframework.Xml;
using Org.Simpleframework.Xml.Filter;
using Org.Simpleframework.Xml.Strategy;
using Org.Simpleframework.Xml.Stream;
using Org.Simpleframework.Xml.Util;
using Xunit;

public unsafe class InterfaceTests
{
	/// <summary>
	/// JNI method ids for Java's OutputNode interface. Get invokes its members on node objects that
	/// the binding only knows as INode.
	/// </summary>
	static readonly JniInstanceMethods OutputNode = new JniPeerMembers ("org/simpleframework/xml/stream/OutputNode", typeof (INode)).InstanceMethods;

	/// <summary>
	/// Java's Class.newInstance needs a public no-argument constructor, and JavaCast then checks
	/// that the instance implements T.
	/// </summary>
	static T Make<T> (string className) where T : class, IJavaObject => Class.ForName (className).NewInstance ().JavaCast<T> ();

	/// <summary>
	/// The returned local reference is handed to GetObject, which owns it from then on.
	/// </summary>
	static T Get<T> (string member, IJavaObject self, JniArgumentValue* args = null) where T : class, IJavaObject
		=> Object.GetObject<T> (OutputNode.InvokeVirtualObjectMethod (member, self, args).Handle, JniHandleOwnership.TransferLocalRef)!;

	/// <summary>
	/// Drains the iterator into a list of toString texts, which leaves it used up.
	/// </summary>
	static List<string> Walk (Java.Util.IIterator iterator)
	{
		var items = new List<string> ();
		while (iterator.HasNext ())
			items.Add (iterator.Next ()!.ToString ()!);
		return items;
	}

	[Fact]
	public void FilterAndCacheOfTheLibrary ()
	{
		var filter = Make<IFilter> ("org.simpleframework.xml.filter.SystemFilter");
		Assert.Equal (":", filter.Replace ("path.separator"));
		// SystemFilter reads Java system properties: the expected ":" assumes a Unix-like path
		// separator, and an unset property gives null.
		Assert.Null (filter.Replace ("no.such.property"));

		var cache = Make<ICache> ("org.simpleframework.xml.util.ConcurrentCache");
		var key = Class.ForName ("java.lang.String");
		Assert.True (cache.IsEmpty);
		cache.Cache (key, Class.ForName ("java.lang.Integer"));
		Assert.True (cache.Contains (key));
		Assert.Equal ("class java.lang.Integer", cache.Fetch (key)!.ToString ());
		// Take returns the cached value and removes it, so the cache is empty again afterwards.
		Assert.Equal ("class java.lang.Integer", cache.Take (key)!.ToString ());
		Assert.False (cache.Contains (key));
		Assert.True (cache.IsEmpty);
	}

	[Fact]
	public void TypeValueEntryAndMatchOfAJavaClass ()
	{
		// The test class Implemented implements several library interfaces at once, and each
		// JavaCast below views the same Java object through one of them.
		var implemented = Class.ForName ("Implemented").NewInstance ();
		var type = implemented.JavaCast<IType> ();
		Assert.Equal ("class Annotated", type.Type.ToString ());
		Assert.Equal ("annotated", type.GetAnnotation (Class.ForName ("org.simpleframework.xml.Root")).JavaCast<IRoot> ().Name ());
		Assert.Equal ("type of Annotated", type.ToString ());

		var value = implemented.JavaCast<IValue> ();
		Assert.Null (value.Value);
		value.Value = Class.ForName ("java.lang.Integer");
		Assert.Equal ("class java.lang.Integer", value.Value!.ToString ());
		// Length is 3 and IsReference is true, which come from Implemented's Java code.
		Assert.Equal ((3, true, "class Annotated"), (value.Length, value.IsReference, value.Type.ToString ()));

		Assert.Equal ("implemented", implemented.JavaCast<IEntry> ().Name);
		Assert.Equal ("*.xml", implemented.JavaCast<IMatch> ().Pattern);
	}

	[Fact]
	public void NodeNodeMapAndNamespaceMapThatTheLibraryWrites ()
	{
		JniArgumentValue* args = stackalloc JniArgumentValue [1];
		args [0] = new JniArgumentValue (Class.ForName ("java.io.StringWriter").NewInstance ().Handle);
		// NodeBuilder.write is static and is called by raw JNI; it wraps a new StringWriter and
		// returns the document's root output node.
		var document = Object.GetObject<INode> (new JniPeerMembers ("org/simpleframework/xml/stream/NodeBuilder", typeof (NodeBuilder)).StaticMethods
			.InvokeObjectMethod ("write.(Ljava/io/Writer;)Lorg/simpleframework/xml/stream/OutputNode;", args).Handle, JniHandleOwnership.TransferLocalRef)!;
		args [0] = new JniArgumentValue (JNIEnv.NewString ("invoice"));
		var invoice = Get<INode> ("getChild.(Ljava/lang/String;)Lorg/simpleframework/xml/stream/OutputNode;", document, args);
		Assert.Equal ("invoice", invoice.Name);
		Assert.Null (invoice.Value);
		// The document root has no name, so the invoice's parent reports null.
		Assert.Null (invoice.Parent.Name);

		var attributes = Get<INodeMap> ("getAttributes.()Lorg/simpleframework/xml/stream/NodeMap;", invoice);
		// Put returns the attribute node that it stored, and its Value is the "7" just given.
		Assert.Equal ("7", attributes.Put ("id", "7").JavaCast<INode> ().Value);
		attributes.Put ("currency", "EUR");
		Assert.Equal (("invoice", "invoice"), (attributes.Name, attributes.Node!.JavaCast<INode> ().Name));
		// The attributes come back in the order they were put.
		Assert.Equal (new[] { "id", "currency" }, Walk (attributes.Iterator ()));
		Assert.Equal ("EUR", attributes.Remove ("currency")!.JavaCast<INode> ().Value);
		Assert.Null (attributes.Get ("currency"));
		Assert.Equal ("id", attributes.Get ("id")!.JavaCast<INode> ().Name);

		var namespaces = Get<INamespaceMap> ("getNamespaces.()Lorg/simpleframework/xml/stream/NamespaceMap;", invoice);
		namespaces.SetReference ("urn:invoice", "inv");
		// The overload without a prefix registers a reference that has no prefix.
		namespaces.SetReference ("urn:plain");
		Assert.Equal (("inv", "urn:invoice"), (namespaces.GetPrefix ("urn:invoice"), namespaces.GetReference ("inv")));
		Assert.Equal (new[] { "urn:invoice", "urn:plain" }, Walk (namespaces.Iterator ()));
		// Registering references does not give the invoice node itself a prefix, so Prefix stays
		// null.
		Assert.Null (namespaces.Prefix);
	}

	/// <summary>
	/// Implements three Java interfaces, so the proxy that ManagedPeers.Create makes for it
	/// implements all three, and Java can call each one.
	/// </summary>
	class InvoiceLine : Object, IPosition, IFilter, IValue
	{
		public int Line => 17;
		public override string ToString () => "line 17 of invoice.xml";
		public string Replace (string p0) => p0.ToUpperInvariant ();
		public bool IsReference => true;
		public int Length => 1;
		public Class Type => Class.ForName ("java.lang.String");
		public Object? Value { get; set; }
	}

	/// <summary>
	/// Its ToString calls base.ToString, which calls Java's toString non-virtually, so Java calling
	/// the proxy's toString does not loop back into C#.
	/// </summary>
	class UnnamedLine : Object, IPosition
	{
		public int Line => 1;
		public override string ToString () => "unnamed " + base.ToString ();
	}

	[Fact]
	public void JavaCallsCSharpImplementationsThroughTheirPeers ()
	{
		var line = new InvoiceLine ();
		var position = new JniPeerMembers ("org/simpleframework/xml/stream/Position", typeof (IPosition)).InstanceMethods;
		// Java calls getLine on the proxy, ManagedPeers.Call runs the C# property, and the int 17
		// travels back boxed as an Integer.
		Assert.Equal (17, position.InvokeVirtualInt32Method ("getLine.()I", line, null));
		Assert.Equal ("line 17 of invoice.xml", JNIEnv.GetString (position.InvokeVirtualObjectMethod ("toString.()Ljava/lang/String;", line, null).Handle, JniHandleOwnership.TransferLocalRef));

		JniArgumentValue* args = stackalloc JniArgumentValue [1];
		args [0] = new JniArgumentValue (JNIEnv.NewString ("total"));
		var filter = new JniPeerMembers ("org/simpleframework/xml/filter/Filter", typeof (IFilter)).InstanceMethods;
		// "total" goes through the C# Replace and comes back as "TOTAL".
		Assert.Equal ("TOTAL", JNIEnv.GetString (filter.InvokeVirtualObjectMethod ("replace.(Ljava/lang/String;)Ljava/lang/String;", line, args).Handle, JniHandleOwnership.TransferLocalRef));

		var value = new JniPeerMembers ("org/simpleframework/xml/strategy/Value", typeof (IValue)).InstanceMethods;
		Assert.True (value.InvokeVirtualBooleanMethod ("isReference.()Z", line, null));
		args [0] = new JniArgumentValue (Class.ForName ("java.lang.Integer").Handle);
		// Java's setValue reaches the C# setter, so the value shows up on the C# object.
		value.InvokeVirtualVoidMethod ("setValue.(Ljava/lang/Object;)V", line, args);
		Assert.Equal ("class java.lang.Integer", line.Value!.ToString ());

		var unnamed = new UnnamedLine ();
		// The C# text and the text Java gets through the proxy must match, which shows the call
		// does not recurse.
		Assert.Equal (unnamed.ToString (), JNIEnv.GetString (position.InvokeVirtualObjectMethod ("toString.()Ljava/lang/String;", unnamed, null).Handle, JniHandleOwnership.TransferLocalRef));

		var integer = Class.ForName ("java.lang.Integer");
		// Once line has released its handle, ManagedPeers.Find ignores it, so another Java object
		// that Java gives the same handle value is not mistaken for line.
		line.Dispose ();
		integer.JavaCast<Object> ();
		// The Integer class must still print Java's own text, not line's ToString.
		Assert.Equal ("class java.lang.Integer", integer.JavaCast<Object> ().ToString ());
	}
}
