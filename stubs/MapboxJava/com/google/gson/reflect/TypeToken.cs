// Replaces the Java Gson library: com.google.gson.reflect.TypeToken (a java.lang.Class is a System.Type here).
using System;

namespace com.google.gson.reflect;

public sealed class TypeToken
{
    readonly Type raw;

    TypeToken(Type raw) => this.raw = raw;

    public static TypeToken get(Type type) => new(type);

    public Type getRawType() => raw;
}
