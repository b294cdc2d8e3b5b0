// Replaces the Java class library: java.lang.RuntimeException and IllegalArgumentException.
namespace java.lang;

public class RuntimeException : System.Exception
{
    public RuntimeException(string message) : base(message) { }
}

public class IllegalArgumentException : RuntimeException
{
    public IllegalArgumentException(string message) : base(message) { }
}
