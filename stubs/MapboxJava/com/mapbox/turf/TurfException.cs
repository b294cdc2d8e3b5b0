// Replaces the Java Turf library: com.mapbox.turf.TurfException.
namespace com.mapbox.turf;

public class TurfException : java.lang.RuntimeException
{
    public TurfException(string message) : base(message) { }
}
