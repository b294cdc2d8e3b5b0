// Replaces the Java GeoJSON library: com.mapbox.geojson.internal.typeadapters.RuntimeTypeAdapterFactory, which writes and reads GeoJSON subtypes by a label in a type field.
using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using com.google.gson;
using com.google.gson.reflect;
using java.lang;

namespace com.mapbox.geojson.@internal.typeadapters;

public sealed class RuntimeTypeAdapterFactory : TypeAdapterFactory
{
    readonly Type baseType;
    readonly string typeFieldName;
    readonly bool maintainType;
    readonly Dictionary<string, Type> labelToSubtype = new();
    readonly Dictionary<Type, string> subtypeToLabel = new();

    RuntimeTypeAdapterFactory(Type baseType, string typeFieldName, bool maintainType) =>
        (this.baseType, this.typeFieldName, this.maintainType) = (baseType, typeFieldName, maintainType);

    public static RuntimeTypeAdapterFactory of(Type baseType) => new(baseType, "type", false);

    public static RuntimeTypeAdapterFactory of(Type baseType, string typeFieldName) => new(baseType, typeFieldName, false);

    public static RuntimeTypeAdapterFactory of(Type baseType, string typeFieldName, bool maintainType) => new(baseType, typeFieldName, maintainType);

    public RuntimeTypeAdapterFactory registerSubtype(Type type) => registerSubtype(type, type.Name);

    public RuntimeTypeAdapterFactory registerSubtype(Type type, string label)
    {
        if (subtypeToLabel.ContainsKey(type) || labelToSubtype.ContainsKey(label))
            throw new IllegalArgumentException("types and labels must be unique");
        labelToSubtype[label] = type;
        subtypeToLabel[type] = label;
        return this;
    }

    public TypeAdapter create(Gson gson, TypeToken type) => type.getRawType() == baseType ? new Adapter(this) : null;

    sealed class Adapter : TypeAdapter
    {
        readonly RuntimeTypeAdapterFactory f;

        internal Adapter(RuntimeTypeAdapterFactory f) => this.f = f;

        public override string toJson(object value)
        {
            var type = value.GetType();
            if (!f.subtypeToLabel.TryGetValue(type, out var label))
                throw new JsonParseException("cannot serialize " + type.Name + "; did you forget to register a subtype?");
            var node = JsonNode.Parse(((GeoJson)value).toJson()).AsObject();
            if (f.maintainType)
                return node.ToJsonString();
            var o = new System.Text.Json.Nodes.JsonObject { [f.typeFieldName] = label };
            // A type field already present is replaced here; Mapbox's factory throws for it
            // instead.
            foreach (var (k, v) in node)
                if (k != f.typeFieldName)
                    o[k] = v?.DeepClone();
            return o.ToJsonString();
        }

        public override object fromJson(string json)
        {
            var node = JsonNode.Parse(json);
            var label = (string)node[f.typeFieldName]
                ?? throw new JsonParseException("cannot deserialize " + f.baseType.Name + " because it does not define a field named " + f.typeFieldName);
            if (!f.labelToSubtype.TryGetValue(label, out var subtype))
                throw new JsonParseException("cannot deserialize " + f.baseType.Name + " subtype named " + label + "; did you forget to register a subtype?");
            // Reads by class name here, not through the subtype's own adapter as Mapbox's factory
            // does.
            return GeoJsonNodes.Read(node, subtype.Name);
        }
    }
}
