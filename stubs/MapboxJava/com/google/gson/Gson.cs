// Replaces the Java Gson library: com.google.gson Gson, TypeAdapter, TypeAdapterFactory and JsonParseException.
namespace com.google.gson;

public class Gson { }

public abstract class TypeAdapter
{
    public abstract string toJson(object value);

    public abstract object fromJson(string json);
}

public interface TypeAdapterFactory
{
    TypeAdapter create(Gson gson, reflect.TypeToken type);
}

public class JsonParseException : java.lang.RuntimeException
{
    public JsonParseException(string message) : base(message) { }
}
