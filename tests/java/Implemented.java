// Test data: one Java class for the library's interfaces that the library has no public class of its own for.
import java.lang.annotation.Annotation;
import org.simpleframework.xml.strategy.Type;
import org.simpleframework.xml.strategy.Value;
import org.simpleframework.xml.util.Entry;
import org.simpleframework.xml.util.Match;

public class Implemented implements Type, Value, Entry, Match {
	private Object value;

	public Class getType () {
		return Annotated.class;
	}

	public <T extends Annotation> T getAnnotation (Class<T> type) {
		return Annotated.class.getAnnotation (type);
	}

	public Object getValue () {
		return value;
	}

	public void setValue (Object value) {
		this.value = value;
	}

	public int getLength () {
		return 3;
	}

	public boolean isReference () {
		return true;
	}

	public String getName () {
		return "implemented";
	}

	public String getPattern () {
		return "*.xml";
	}

	public String toString () {
		return "type of Annotated";
	}
}
