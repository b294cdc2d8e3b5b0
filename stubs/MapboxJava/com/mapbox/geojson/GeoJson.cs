// Replaces the Java GeoJSON library: the GeoJson, Geometry and CoordinateContainer interfaces and the JSON reading they share.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace com.mapbox.geojson;

public interface GeoJson
{
    string type();
    BoundingBox bbox();
    string toJson();
}

public interface Geometry : GeoJson { }

public interface CoordinateContainer<T> : Geometry
{
    T coordinates();
}

internal static class GeoJsonNodes
{
    internal static string Write(GeoJson g, string key, JsonNode value)
    {
        var o = new JsonObject { ["type"] = g.type() };
        if (g.bbox() != null) o["bbox"] = JsonNode.Parse(g.bbox().toJson());
        o[key] = value;
        return o.ToJsonString();
    }

    internal static JsonNode Node(GeoJson g) => g == null ? null : JsonNode.Parse(g.toJson());

    internal static JsonArray Array<T>(IEnumerable<T> items, Func<T, JsonNode> f) => new(items.Select(f).ToArray());

    internal static JsonArray Coords(Point p) => new(p.longitude(), p.latitude());

    static List<T> List<T>(JsonNode a, Func<JsonNode, T> f) => a.AsArray().Select(f).ToList();

    /// <summary>
    /// Reads only the first two coordinates, so an altitude is dropped, whereas the Java library
    /// keeps it as a third value.
    /// </summary>
    static Point Pt(JsonNode a) => Point.fromLngLat((double)a[0], (double)a[1]);

    static List<Point> Pts(JsonNode a) => List(a, Pt);

    static List<List<Point>> Rings(JsonNode a) => List(a, Pts);

    internal static GeoJson Read(string json) => Read(JsonNode.Parse(json), null);

    internal static GeoJson Read(JsonNode n, string type)
    {
        if (n == null) return null;
        var b = n["bbox"];
        var box = b == null ? null : BoundingBox.fromLngLats((double)b[0], (double)b[1], (double)b[2], (double)b[3]);
        var c = n["coordinates"];
        // The Java library also reads GeometryCollection, but this stub has no case for it and
        // throws JsonParseException.
        return (type ?? (string)n["type"]) switch
        {
            "Point" => Point.fromLngLat((double)c[0], (double)c[1], box),
            "LineString" => LineString.fromLngLats(Pts(c), box),
            "Polygon" => Polygon.fromLngLats(Rings(c), box),
            "MultiPoint" => MultiPoint.fromLngLats(Pts(c), box),
            "MultiLineString" => MultiLineString.fromLngLats(Rings(c), box),
            "MultiPolygon" => MultiPolygon.fromLngLats(List(c, Rings), box),
            "Feature" => Feature.fromGeometry((Geometry)Read(n["geometry"], null),
                new com.google.gson.JsonObject((JsonObject)n["properties"]?.DeepClone()), n["id"]?.ToString(), box),
            "FeatureCollection" => FeatureCollection.fromFeatures(List(n["features"], f => (Feature)Read(f, null)), box),
            var t => throw new com.google.gson.JsonParseException("unknown GeoJSON type " + t)
        };
    }
}
