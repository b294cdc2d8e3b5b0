// Replaces the Java GeoJSON library: com.mapbox.geojson.LineString.
using System.Collections.Generic;

namespace com.mapbox.geojson;

/// <summary>
/// Compared by reference, unlike Mapbox's LineString.
/// </summary>
public sealed class LineString : CoordinateContainer<List<Point>>
{
    readonly List<Point> points;
    readonly BoundingBox box;

    LineString(List<Point> points, BoundingBox box) => (this.points, this.box) = (points, box);

    public static LineString fromLngLats(List<Point> points) => new(points, null);

    public static LineString fromLngLats(List<Point> points, BoundingBox bbox) => new(points, bbox);

    public static LineString fromJson(string json) => (LineString)GeoJsonNodes.Read(json);

    public List<Point> coordinates() => points;

    public string type() => "LineString";

    public BoundingBox bbox() => box;

    public string toJson() => GeoJsonNodes.Write(this, "coordinates", GeoJsonNodes.Array(points, GeoJsonNodes.Coords));

    public override string ToString() => toJson();
}
