/*
 * Checks the C# bindings of the Turf measurement, conversion, meta, misc, joins and transformation
 * helpers against known results for two cities and small lon/lat shapes. Distances are in
 * kilometres unless a unit is named, as the Kyiv–Lviv figure of 467.5 and the 10 km circle show.
 * Shapes come from Pts and Holed. The last test changes the shared earth radius and restores it in
 * a finally block.
 */
using Mapbox.Geojson;
using Mapbox.Turf;
using Mapbox.Turf.Models;

namespace Turf.Tests;

// One class: EarthRadius is process-wide, so these tests must not run in parallel.
public class TurfTests
{
    static readonly Point Kyiv = Point.FromLngLat(30.5234, 50.4501), Lviv = Point.FromLngLat(24.0297, 49.8397);

    /// <summary>
    /// Reads the values as longitude, latitude pairs: Pts(0, 0, 10, 0) gives (0,0) and (10,0); an
    /// odd trailing value is dropped.
    /// </summary>
    static List<Point> Pts(params double[] v) => Enumerable.Range(0, v.Length / 2).Select(i => Point.FromLngLat(v[2 * i], v[2 * i + 1])).ToList();

    /// <summary>
    /// A 10 by 10 degree square with a 2 by 2 hole spanning 4 to 6; each ring is closed by
    /// repeating its first point, so each has five points.
    /// </summary>
    static Polygon Holed() => Polygon.FromLngLats(new List<IList<Point>> { Pts(0, 0, 10, 0, 10, 10, 0, 10, 0, 0), Pts(4, 4, 6, 4, 6, 6, 4, 6, 4, 4) });

    [Fact]
    public void Measurement_DistanceBearingMidpoint()
    {
        Assert.Equal(467.5, TurfMeasurement.Distance(Kyiv, Lviv), 1);
        Assert.Equal(-95.84, TurfMeasurement.Bearing(Kyiv, Lviv), 2);
        var mid = TurfMeasurement.Midpoint(Kyiv, Lviv);
        // The midpoint splits the route into two equal halves of 233.77 km.
        Assert.Equal(233.77, TurfMeasurement.Distance(Kyiv, mid), 2);
        Assert.Equal(233.77, TurfMeasurement.Distance(mid, Lviv), 2);
    }

    [Fact]
    public void Measurement_AreaOnTheSphereLessTheHole()
    {
        var square = Polygon.FromLngLats(new List<IList<Point>> { Pts(0, 0, 1, 0, 1, 1, 0, 1, 0, 0) });
        Assert.Equal(12363718145, TurfMeasurement.Area(Feature.FromGeometry(square)), 0);
        var outer = Polygon.FromLngLats(new List<IList<Point>> { Pts(0, 0, 10, 0, 10, 10, 0, 10, 0, 0) });
        var hole = Polygon.FromLngLats(new List<IList<Point>> { Pts(4, 4, 6, 4, 6, 6, 4, 6, 4, 4) });
        // The hole's area is subtracted from the outer ring's, so the holed polygon equals the
        // difference of the two single-ring polygons.
        Assert.Equal(TurfMeasurement.Area(outer) - TurfMeasurement.Area(hole), TurfMeasurement.Area(Holed()), 0);
    }

    [Theory]
    [InlineData(1, "miles", "feet", 5280)]
    [InlineData(1000, "metres", null, 1)]
    [InlineData(Math.PI, "radians", "degrees", 180)]
    public void Conversion_ConvertLengthByUnitName(double value, string from, string? to, double expected) =>
        Assert.Equal(expected, to == null ? TurfConversion.ConvertLength(value, from) : TurfConversion.ConvertLength(value, from, to), 6);

    [Fact]
    public void Conversion_UnknownUnitReachesCSharpAsTurfException()
    {
        var e = Assert.Throws<TurfException>(() => TurfMeasurement.Distance(Kyiv, Lviv, "furlongs"));
        Assert.Equal("furlongs units is invalid", e.Message);
    }

    [Fact]
    public void Conversion_PolygonWithHoleToMultiLineString() =>
        Assert.IsType<MultiLineString>(TurfConversion.PolygonToLine(Holed())!.Geometry());

    [Fact]
    public void Meta_CoordAllExcludesWrapCoordinate()
    {
        // Ten points come from the two closed rings of five; excluding the wrap coordinate drops
        // the closing point of each ring, leaving eight.
        Assert.Equal(10, TurfMeta.CoordAll(Holed(), false).Count);
        Assert.Equal(8, TurfMeta.CoordAll(Holed(), true).Count);
        Assert.Throws<TurfException>(() => TurfMeta.GetCoord(Feature.FromGeometry(Holed())));
    }

    [Fact]
    public void Misc_NearestPointOnLine()
    {
        var pt = Point.FromLngLat(1.5, 0.5);
        // The point (1.5, 0.5) drops straight onto the second segment, (1,0) to (2,0), hence index
        // 1; location is the distance along the line from its start to (1.5, 0).
        var nearest = TurfMisc.NearestPointOnLine(pt, Pts(0, 0, 1, 0, 2, 0));
        var p = Assert.IsType<Point>(nearest.Geometry());
        Assert.Equal((1.5, 0), (Math.Round(p.Longitude(), 6), Math.Round(p.Latitude(), 6)));
        Assert.Equal(TurfMeasurement.Distance(pt, p), nearest.GetNumberProperty("dist").DoubleValue(), 9);
        Assert.Equal(1, nearest.GetNumberProperty("index").DoubleValue());
        Assert.Equal(TurfMeasurement.Distance(Point.FromLngLat(0, 0), Point.FromLngLat(1.5, 0)), nearest.GetNumberProperty("location").DoubleValue(), 6);
    }

    [Fact]
    public void Joins_PointInHoleIsOutside()
    {
        Assert.True(TurfJoins.Inside(Point.FromLngLat(2, 2), Holed()));
        Assert.False(TurfJoins.Inside(Point.FromLngLat(5, 5), Holed()));
    }

    [Fact]
    public void Transformation_CircleHas64StepsInKilometres()
    {
        var ring = TurfMeta.CoordAll(TurfTransformation.Circle(Kyiv, 10), false);
        // 64 steps plus the repeated first point that closes the ring give 65 coordinates, each 10
        // km from the centre.
        Assert.Equal(65, ring.Count);
        Assert.All(ring, p => Assert.Equal(10, TurfMeasurement.Distance(Kyiv, p), 6));
    }

    [Fact]
    public void LineIntersectsResult_BuilderAndToBuilder()
    {
        var r = LineIntersectsResult.InvokeBuilder().HorizontalIntersection(new Java.Lang.Double(1.5)).OnLine1(true).Build();
        // ToBuilder copies r's values into a new builder; setting OnLine2 there leaves r
        // unchanged, as the last assert checks.
        var copy = r.ToBuilder().OnLine2(true).Build();
        Assert.Equal(1.5, copy.HorizontalIntersection()!.DoubleValue());
        Assert.Null(copy.VerticalIntersection());
        Assert.True(copy.OnLine1() && copy.OnLine2() && !r.OnLine2());
    }

    [Fact]
    public void EarthRadius_WrittenReadBackAndUsedByDistance()
    {
        var radius = TurfMeasurement.EarthRadius;
        try
        {
            Assert.Equal(6371008.8, radius);
            TurfMeasurement.EarthRadius = radius / 2;
            Assert.Equal(radius / 2, TurfMeasurement.EarthRadius);
            Assert.Equal(467.5 / 2, TurfMeasurement.Distance(Kyiv, Lviv), 1);
        }
        finally
        {
            // Restores the shared radius even when an assert fails, so later tests see the
            // default.
            TurfMeasurement.EarthRadius = radius;
        }
    }
}
