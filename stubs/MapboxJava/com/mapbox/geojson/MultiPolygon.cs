// Replaces the Java GeoJSON library: com.mapbox.geojson.MultiPolygon.
using System.Collections.Generic;
using System.Linq;

namespace com.mapbox.geojson;

/// <summary>
/// Compared by reference, unlike Mapbox's MultiPolygon.
/// </summary>
public sealed class MultiPolygon : CoordinateContainer<List<List<List<Point>>>>
{
    readonly List<List<List<Point>>> polys;
    readonly BoundingBox box;

    MultiPolygon(List<List<List<Point>>> polys, BoundingBox box) => (this.polys, this.box) = (polys, box);

    public static MultiPolygon fromLngLats(List<List<List<Point>>> points) => new(points, null);

    public static MultiPolygon fromLngLats(List<List<List<Point>>> points, BoundingBox bbox) => new(points, bbox);

    public static MultiPolygon fromPolygons(List<Polygon> polygons) => new(polygons.Select(p => p.coordinates()).ToList(), null);

    public static MultiPolygon fromJson(string json) => (MultiPolygon)GeoJsonNodes.Read(json);

    public List<Polygon> polygons() => polys.Select(Polygon.fromLngLats).ToList();

    public List<List<List<Point>>> coordinates() => polys;

    public string type() => "MultiPolygon";

    public BoundingBox bbox() => box;

    public string toJson() => GeoJsonNodes.Write(this, "coordinates",
        GeoJsonNodes.Array(polys, p => GeoJsonNodes.Array(p, r => GeoJsonNodes.Array(r, GeoJsonNodes.Coords))));

    public override string ToString() => toJson();
}
