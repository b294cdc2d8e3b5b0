// Replaces the Java GeoJSON library: com.mapbox.geojson.Polygon.
using System.Collections.Generic;
using System.Linq;

namespace com.mapbox.geojson;

public sealed class Polygon : CoordinateContainer<List<List<Point>>>
{
    readonly List<List<Point>> rings;
    readonly BoundingBox box;

    Polygon(List<List<Point>> rings, BoundingBox box) => (this.rings, this.box) = (rings, box);

    public static Polygon fromLngLats(List<List<Point>> coordinates) => new(coordinates, null);

    public static Polygon fromLngLats(List<List<Point>> coordinates, BoundingBox bbox) => new(coordinates, bbox);

    /// <summary>
    /// Rings go unchecked here; Mapbox's fromOuterInner throws on unclosed or short rings.
    /// </summary>
    public static Polygon fromOuterInner(LineString outer, List<LineString> inner) =>
        new(new[] { outer }.Concat(inner ?? new()).Select(l => l.coordinates()).ToList(), null);

    public static Polygon fromJson(string json) => (Polygon)GeoJsonNodes.Read(json);

    public LineString outer() => rings.Count == 0 ? null : LineString.fromLngLats(rings[0]);

    public List<LineString> inner() => rings.Skip(1).Select(LineString.fromLngLats).ToList();

    public List<List<Point>> coordinates() => rings;

    public string type() => "Polygon";

    public BoundingBox bbox() => box;

    public string toJson() => GeoJsonNodes.Write(this, "coordinates",
        GeoJsonNodes.Array(rings, r => GeoJsonNodes.Array(r, GeoJsonNodes.Coords)));

    public override string ToString() => toJson();
}
