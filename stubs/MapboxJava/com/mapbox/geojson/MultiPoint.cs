// Replaces the Java GeoJSON library: com.mapbox.geojson.MultiPoint.
using System.Collections.Generic;

namespace com.mapbox.geojson;

/// <summary>
/// Compared by reference, unlike Mapbox's MultiPoint.
/// </summary>
public sealed class MultiPoint : CoordinateContainer<List<Point>>
{
    readonly List<Point> points;
    readonly BoundingBox box;

    MultiPoint(List<Point> points, BoundingBox box) => (this.points, this.box) = (points, box);

    public static MultiPoint fromLngLats(List<Point> points) => new(points, null);

    public static MultiPoint fromLngLats(List<Point> points, BoundingBox bbox) => new(points, bbox);

    public static MultiPoint fromJson(string json) => (MultiPoint)GeoJsonNodes.Read(json);

    public List<Point> coordinates() => points;

    public string type() => "MultiPoint";

    public BoundingBox bbox() => box;

    public string toJson() => GeoJsonNodes.Write(this, "coordinates", GeoJsonNodes.Array(points, GeoJsonNodes.Coords));

    public override string ToString() => toJson();
}
