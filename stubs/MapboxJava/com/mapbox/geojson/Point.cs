// Replaces the Java GeoJSON library: com.mapbox.geojson.Point.
using System;
using System.Collections.Generic;

namespace com.mapbox.geojson;

/// <summary>
/// Holds no altitude, unlike Mapbox's Point.
/// </summary>
public sealed class Point : CoordinateContainer<List<double>>
{
    readonly double lng, lat;
    readonly BoundingBox box;

    Point(double lng, double lat, BoundingBox box) => (this.lng, this.lat, this.box) = (lng, lat, box);

    public static Point fromLngLat(double longitude, double latitude) => new(longitude, latitude, null);

    public static Point fromLngLat(double longitude, double latitude, BoundingBox bbox) => new(longitude, latitude, bbox);

    public static Point fromJson(string json) => (Point)GeoJsonNodes.Read(json);

    public double longitude() => lng;

    public double latitude() => lat;

    public List<double> coordinates() => new() { lng, lat };

    public string type() => "Point";

    public BoundingBox bbox() => box;

    public string toJson() => GeoJsonNodes.Write(this, "coordinates", GeoJsonNodes.Coords(this));

    public override bool Equals(object o) => o is Point p && p.lng == lng && p.lat == lat;

    public override int GetHashCode() => HashCode.Combine(lng, lat);

    public override string ToString() => toJson();
}
