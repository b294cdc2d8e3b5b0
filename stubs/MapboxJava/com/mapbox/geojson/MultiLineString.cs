// Replaces the Java GeoJSON library: com.mapbox.geojson.MultiLineString.
using System.Collections.Generic;
using System.Linq;

namespace com.mapbox.geojson;

/// <summary>
/// Compared by reference, unlike Mapbox's MultiLineString.
/// </summary>
public sealed class MultiLineString : CoordinateContainer<List<List<Point>>>
{
    readonly List<List<Point>> lines;
    readonly BoundingBox box;

    MultiLineString(List<List<Point>> lines, BoundingBox box) => (this.lines, this.box) = (lines, box);

    public static MultiLineString fromLngLats(List<List<Point>> points) => new(points, null);

    public static MultiLineString fromLngLats(List<List<Point>> points, BoundingBox bbox) => new(points, bbox);

    public static MultiLineString fromLineStrings(List<LineString> lineStrings) => new(lineStrings.Select(l => l.coordinates()).ToList(), null);

    public static MultiLineString fromJson(string json) => (MultiLineString)GeoJsonNodes.Read(json);

    public List<LineString> lineStrings() => lines.Select(LineString.fromLngLats).ToList();

    public List<List<Point>> coordinates() => lines;

    public string type() => "MultiLineString";

    public BoundingBox bbox() => box;

    public string toJson() => GeoJsonNodes.Write(this, "coordinates",
        GeoJsonNodes.Array(lines, l => GeoJsonNodes.Array(l, GeoJsonNodes.Coords)));

    public override string ToString() => toJson();
}
