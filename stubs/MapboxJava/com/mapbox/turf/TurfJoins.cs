// Replaces the Java Turf library: com.mapbox.turf.TurfJoins (point in polygon).
using System.Collections.Generic;
using System.Linq;
using com.mapbox.geojson;

namespace com.mapbox.turf;

public class TurfJoins
{
    public static bool inside(Point point, Polygon polygon) => inPolygon(point, polygon.coordinates());
    public static bool inside(Point point, MultiPolygon multiPolygon) => multiPolygon.coordinates().Any(p => inPolygon(point, p));

    public static FeatureCollection pointsWithinPolygon(FeatureCollection points, FeatureCollection polygons) =>
        FeatureCollection.fromFeatures(points.features().Where(f => f.geometry() is Point p && polygons.features().Any(g => g.geometry() switch
        {
            Polygon poly => inside(p, poly),
            MultiPolygon multi => inside(p, multi),
            _ => false,
        })).ToList());

    static bool inPolygon(Point pt, List<List<Point>> rings) => inRing(pt, rings[0]) && !rings.Skip(1).Any(hole => inRing(pt, hole));

    static bool inRing(Point pt, List<Point> ring)
    {
        bool isInside = false;
        for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
        {
            double xi = ring[i].longitude(), yi = ring[i].latitude(), xj = ring[j].longitude(), yj = ring[j].latitude();
            if ((yi > pt.latitude()) != (yj > pt.latitude()) && pt.longitude() < (xj - xi) * (pt.latitude() - yi) / (yj - yi) + xi)
                isInside = !isInside;
        }
        return isInside;
    }
}
