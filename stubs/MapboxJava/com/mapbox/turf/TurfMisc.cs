// Replaces the Java Turf library: com.mapbox.turf.TurfMisc (lineSlice, lineSliceAlong, nearestPointOnLine).
using System;
using System.Collections.Generic;
using System.Linq;
using com.mapbox.geojson;
using com.mapbox.turf.models;
using static com.mapbox.turf.TurfMeasurement;

namespace com.mapbox.turf;

public class TurfMisc
{
    const string LineRequired = "input must be a LineString Feature or Geometry";

    public static LineString lineSlice(Point startPt, Point stopPt, Feature line) => lineSlice(startPt, stopPt, TurfMeta.geometry<LineString>(line, LineRequired));

    public static LineString lineSlice(Point startPt, Point stopPt, LineString line)
    {
        var coords = line.coordinates();
        var a = nearest(startPt, coords, null);
        var b = nearest(stopPt, coords, null);
        if (a.index > b.index) (a, b) = (b, a);
        return LineString.fromLngLats([a.point, .. coords.Skip(a.index + 1).Take(b.index - a.index), b.point]);
    }

    public static LineString lineSliceAlong(Feature line, double startDist, double stopDist, string units) =>
        lineSliceAlong(TurfMeta.geometry<LineString>(line, LineRequired), startDist, stopDist, units);

    public static LineString lineSliceAlong(LineString line, double startDist, double stopDist, string units)
    {
        var coords = line.coordinates();
        var points = new List<Point> { along(coords, startDist, units) };
        double travelled = 0;
        for (int i = 1; i < coords.Count; i++)
        {
            travelled += distance(coords[i - 1], coords[i], units);
            if (travelled > startDist && travelled < stopDist) points.Add(coords[i]);
        }
        points.Add(along(coords, stopDist, units));
        return LineString.fromLngLats(points);
    }

    public static Feature nearestPointOnLine(Point pt, List<Point> coords) => nearestPointOnLine(pt, coords, null);

    public static Feature nearestPointOnLine(Point pt, List<Point> coords, string units)
    {
        var n = nearest(pt, coords, units);
        var feature = Feature.fromGeometry(n.point, null, null);
        feature.addNumberProperty("dist", n.dist);
        feature.addNumberProperty("index", n.index);
        feature.addNumberProperty("location", n.location);
        return feature;
    }

    static (Point point, double dist, int index, double location) nearest(Point pt, List<Point> coords, string units)
    {
        if (coords.Count < 2) throw new TurfException("Turf nearestPointOnLine requires a List of Points made up of at least 2 coordinates.");
        (Point point, double dist, int index, double location) best = (null, double.PositiveInfinity, -1, 0);
        double travelled = 0;
        for (int i = 0; i < coords.Count - 1; i++)
        {
            Point start = coords[i], stop = coords[i + 1];
            double startDist = distance(pt, start, units), stopDist = distance(pt, stop, units), section = distance(start, stop, units);
            double height = Math.Max(startDist, stopDist), direction = bearing(start, stop);
            var cross = intersect(destination(pt, height, direction + 90, units), destination(pt, height, direction - 90, units), start, stop);
            if (startDist < best.dist) best = (start, startDist, i, travelled);
            if (stopDist < best.dist) best = (stop, stopDist, i, travelled + section);
            if (cross != null)
            {
                var p = Point.fromLngLat(cross.horizontalIntersection().Value, cross.verticalIntersection().Value);
                double d = distance(pt, p, units);
                if (d < best.dist) best = (p, d, i, travelled + distance(start, p, units));
            }
            travelled += section;
        }
        return best;
    }

    static LineIntersectsResult intersect(Point a1, Point a2, Point b1, Point b2)
    {
        double ax = a2.longitude() - a1.longitude(), ay = a2.latitude() - a1.latitude();
        double bx = b2.longitude() - b1.longitude(), by = b2.latitude() - b1.latitude();
        double den = by * ax - bx * ay;
        if (den == 0) return null;
        double y = a1.latitude() - b1.latitude(), x = a1.longitude() - b1.longitude();
        double ua = (bx * y - by * x) / den, ub = (ax * y - ay * x) / den;
        var result = LineIntersectsResult.builder()
            .horizontalIntersection(a1.longitude() + ua * ax).verticalIntersection(a1.latitude() + ua * ay)
            .onLine1(ua > 0 && ua < 1).onLine2(ub > 0 && ub < 1).build();
        return result.onLine1() && result.onLine2() ? result : null;
    }
}
