// Replaces the Java Turf library: com.mapbox.turf.TurfTransformation (circle).
using System.Collections.Generic;
using System.Linq;
using com.mapbox.geojson;

namespace com.mapbox.turf;

public class TurfTransformation
{
    public static Polygon circle(Point center, double radius) => circle(center, radius, 64, null);
    public static Polygon circle(Point center, double radius, string units) => circle(center, radius, 64, units);

    public static Polygon circle(Point center, double radius, int steps, string units)
    {
        var ring = Enumerable.Range(0, steps).Select(i => TurfMeasurement.destination(center, radius, i * 360d / steps, units)).ToList();
        if (ring.Count > 0) ring.Add(ring[0]);
        return Polygon.fromLngLats(new List<List<Point>> { ring });
    }
}
