// Replaces the Java Turf library: com.mapbox.turf.TurfConversion (units, conversions, combine, explode, polygonToLine).
using System;
using System.Collections.Generic;
using System.Linq;
using com.google.gson;
using com.mapbox.geojson;

namespace com.mapbox.turf;

public class TurfConversion
{
    static double factor(string units)
    {
        double r = TurfMeasurement.EARTH_RADIUS;
        return (units ?? "kilometers") switch
        {
            "meters" or "metres" => r,
            "kilometers" or "kilometres" => r / 1000,
            "miles" => r / 1609.344,
            "nauticalmiles" => r / 1852,
            "inches" => r / 0.0254,
            "yards" => r / 0.9144,
            "feet" => r / 0.3048,
            "centimeters" or "centimetres" => r * 100,
            "millimeters" or "millimetres" => r * 1000,
            "degrees" => 180 / Math.PI,
            "radians" => 1,
            _ => throw new TurfException(units + " units is invalid"),
        };
    }

    public static double convertLength(double distance, string originalUnit) => convertLength(distance, originalUnit, null);
    public static double convertLength(double distance, string originalUnit, string finalUnit) => radiansToLength(lengthToRadians(distance, originalUnit), finalUnit);
    public static double degreesToRadians(double degrees) => degrees % 360 * Math.PI / 180;
    public static double radiansToDegrees(double radians) => radians % (2 * Math.PI) * 180 / Math.PI;
    public static double lengthToDegrees(double distance, string units) => radiansToDegrees(lengthToRadians(distance, units));
    public static double lengthToRadians(double distance) => lengthToRadians(distance, null);
    public static double lengthToRadians(double distance, string units) => distance / factor(units);
    public static double radiansToLength(double radians) => radiansToLength(radians, null);
    public static double radiansToLength(double radians, string units) => radians * factor(units);

    /// <summary>
    /// An empty collection gives an empty FeatureCollection in this stub, unlike the Java Turf
    /// combine, which throws a TurfException when the collection has no features.
    /// </summary>
    public static FeatureCollection combine(FeatureCollection originalFeatureCollection)
    {
        var points = new List<Point>();
        var lines = new List<List<Point>>();
        var polygons = new List<List<List<Point>>>();
        foreach (var f in originalFeatureCollection.features())
            switch (f.geometry())
            {
                case Point p: points.Add(p); break;
                case MultiPoint m: points.AddRange(m.coordinates()); break;
                case LineString l: lines.Add(l.coordinates()); break;
                case MultiLineString m: lines.AddRange(m.coordinates()); break;
                case Polygon p: polygons.Add(p.coordinates()); break;
                case MultiPolygon m: polygons.AddRange(m.coordinates()); break;
            }
        var result = new List<Feature>();
        if (points.Count > 0) result.Add(Feature.fromGeometry(MultiPoint.fromLngLats(points), null, null));
        if (lines.Count > 0) result.Add(Feature.fromGeometry(MultiLineString.fromLngLats(lines), null, null));
        if (polygons.Count > 0) result.Add(Feature.fromGeometry(MultiPolygon.fromLngLats(polygons), null, null));
        return FeatureCollection.fromFeatures(result);
    }

    public static FeatureCollection explode(Feature feature) => explodeAll(feature);
    public static FeatureCollection explode(FeatureCollection featureCollection) => explodeAll(featureCollection);
    static FeatureCollection explodeAll(GeoJson g) =>
        FeatureCollection.fromFeatures(TurfMeta.all(g, true).Select(p => Feature.fromGeometry(p, null, null)).ToList());

    public static Feature polygonToLine(Feature feature) => polygonToLine(feature, null);
    public static Feature polygonToLine(Feature feature, JsonObject properties) =>
        polygonToLine(TurfMeta.geometry<Polygon>(feature, "Feature's geometry must be Polygon"), properties ?? feature.properties());
    public static Feature polygonToLine(Polygon polygon) => polygonToLine(polygon, null);
    public static Feature polygonToLine(Polygon polygon, JsonObject properties) => toLine(polygon.coordinates(), properties);
    public static FeatureCollection polygonToLine(MultiPolygon multiPolygon) => polygonToLine(multiPolygon, null);
    public static FeatureCollection polygonToLine(MultiPolygon multiPolygon, JsonObject properties) =>
        FeatureCollection.fromFeatures(multiPolygon.coordinates().Select(p => toLine(p, properties)).ToList());
    public static FeatureCollection multiPolygonToLine(Feature feature) => multiPolygonToLine(feature, null);
    public static FeatureCollection multiPolygonToLine(Feature feature, JsonObject properties) =>
        polygonToLine(TurfMeta.geometry<MultiPolygon>(feature, "Feature's geometry must be MultiPolygon"), properties ?? feature.properties());

    static Feature toLine(List<List<Point>> rings, JsonObject properties) => rings.Count switch
    {
        0 => null,
        1 => Feature.fromGeometry(LineString.fromLngLats(rings[0]), properties, null),
        _ => Feature.fromGeometry(MultiLineString.fromLngLats(rings), properties, null),
    };
}
