// Test data: every annotation of the library, each with values other than its defaults.
import java.util.List;
import java.util.Map;
import org.simpleframework.xml.*;
import org.simpleframework.xml.convert.Convert;
import org.simpleframework.xml.convert.Converter;

@Root(name = "annotated", strict = false)
@Order(elements = {"first", "second"}, attributes = {"id"})
@Namespace(prefix = "p", reference = "urn:p")
@NamespaceList({@Namespace(prefix = "a", reference = "urn:a"), @Namespace(prefix = "b", reference = "urn:b")})
@Default(value = DefaultType.PROPERTY, required = false)
@Convert(Annotated.Conversion.class)
public class Annotated {
	abstract static class Conversion implements Converter<Annotated> {
	}

	@Element(name = "first", data = true, required = false, type = String.class)
	public Object element;

	@Attribute(name = "id", empty = "none", required = false)
	public String attribute;

	@ElementList(name = "list", entry = "entry", type = String.class, data = true, empty = false, inline = true, required = false)
	public List<String> list;

	@ElementArray(name = "items", entry = "item", data = true, empty = false, required = false)
	public String[] array;

	@ElementMap(name = "map", entry = "pair", key = "k", value = "v", keyType = String.class, valueType = Integer.class,
		attribute = true, data = true, empty = false, inline = true, required = false)
	public Map<String, Integer> map;

	@Text(empty = "blank", data = true, required = false)
	public String text;

	@Version(name = "ver", revision = 2.5, required = true)
	public double version;

	@Path("a/b")
	public String path;

	@ElementUnion({@Element(name = "x", type = Integer.class), @Element(name = "y", type = String.class)})
	public Object union;

	@ElementListUnion({@ElementList(entry = "i", type = Integer.class, inline = true)})
	public List<Object> listUnion;

	@ElementMapUnion({@ElementMap(entry = "e", key = "key", inline = true)})
	public Map<String, String> mapUnion;
}
