// Replaces the Java GeoJSON library: com.mapbox.geojson.BoundingBox.
using System.Text.Json.Nodes;

namespace com.mapbox.geojson;

public sealed class BoundingBox
{
    /// <summary>
    /// Holds four values only: unlike the Java class, this stub keeps no altitudes.
    /// </summary>
    readonly double w, s, e, n;

    BoundingBox(double w, double s, double e, double n) => (this.w, this.s, this.e, this.n) = (w, s, e, n);

    public static BoundingBox fromLngLats(double west, double south, double east, double north) => new(west, south, east, north);

    public static BoundingBox fromPoints(Point southwest, Point northeast) =>
        new(southwest.longitude(), southwest.latitude(), northeast.longitude(), northeast.latitude());

    public Point southwest() => Point.fromLngLat(w, s);

    public Point northeast() => Point.fromLngLat(e, n);

    public double west() => w;

    public double south() => s;

    public double east() => e;

    public double north() => n;

    public string toJson() => new JsonArray(w, s, e, n).ToJsonString();

    public override string ToString() => toJson();
}
