// Replaces the Java Turf library: com.mapbox.turf.TurfMeta (coordAll, getCoord).
using System.Collections.Generic;
using System.Linq;
using com.mapbox.geojson;

namespace com.mapbox.turf;

public class TurfMeta
{
    public static List<Point> coordAll(Point point) => all(point, false);
    public static List<Point> coordAll(MultiPoint multiPoint) => all(multiPoint, false);
    public static List<Point> coordAll(LineString lineString) => all(lineString, false);
    public static List<Point> coordAll(MultiLineString multiLineString) => all(multiLineString, false);
    public static List<Point> coordAll(Polygon polygon, bool excludeWrapCoord) => all(polygon, excludeWrapCoord);
    public static List<Point> coordAll(MultiPolygon multiPolygon, bool excludeWrapCoord) => all(multiPolygon, excludeWrapCoord);
    public static List<Point> coordAll(Feature feature, bool excludeWrapCoord) => all(feature, excludeWrapCoord);
    public static List<Point> coordAll(FeatureCollection featureCollection, bool excludeWrapCoord) => all(featureCollection, excludeWrapCoord);

    public static Point getCoord(Feature obj) => geometry<Point>(obj, "A Feature with a Point geometry is required.");

    internal static T geometry<T>(Feature feature, string message) where T : class =>
        feature.geometry() as T ?? throw new TurfException(message);

    internal static List<Point> all(GeoJson g, bool excludeWrapCoord) => g switch
    {
        Point p => [p],
        MultiPoint m => [.. m.coordinates()],
        LineString l => [.. l.coordinates()],
        MultiLineString m => [.. m.coordinates().SelectMany(c => c)],
        Polygon p => [.. rings(p.coordinates(), excludeWrapCoord)],
        MultiPolygon m => [.. m.coordinates().SelectMany(p => rings(p, excludeWrapCoord))],
        Feature f => f.geometry() == null ? [] : all(f.geometry(), excludeWrapCoord),
        FeatureCollection c => [.. c.features().SelectMany(f => all(f, excludeWrapCoord))],
        _ => throw new TurfException("Unknown Geometry Type"),
    };

    static IEnumerable<Point> rings(List<List<Point>> rings, bool excludeWrapCoord) =>
        rings.SelectMany(r => r.Take(r.Count - (excludeWrapCoord ? 1 : 0)));
}
