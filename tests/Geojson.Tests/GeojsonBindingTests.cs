/*
 * Tests the C# bindings over GeoJSON types and the runtime type adapter factory. Features keep the
 * concrete type of their geometry. The factory built by GeometryFactory writes a type label next
 * to the coordinates and reads it back to choose the subtype. Each test builds its own factory, so
 * registrations made in one test never reach another.
 */
using Com.Mapbox.Geojson.Internal.Typeadapters;
using GoogleGson;
using GoogleGson.Reflect;
using Java.Lang;
using Mapbox.Geojson;

namespace Geojson.Tests;

public class GeojsonBindingTests
{
    /// <summary>
    /// Turns a C# type into the Java Class object that the factory and TypeToken take.
    /// </summary>
    static Class Of<T>() => Class.FromType(typeof(T));

    /// <summary>
    /// Point is registered under its default label, which the round-trip test shows to be "Point";
    /// LineString gets the explicit label "Line", so its JSON carries "Line" rather than the type
    /// name.
    /// </summary>
    static RuntimeTypeAdapterFactory GeometryFactory() =>
        RuntimeTypeAdapterFactory.Of(Of<IGeometry>()).RegisterSubtype(Of<Point>()).RegisterSubtype(Of<LineString>(), "Line");

    [Fact]
    public void FeatureFromPointGivesBackPoint()
    {
        var point = Assert.IsType<Point>(Feature.FromGeometry(Point.FromLngLat(30.52, 50.45)).Geometry());

        Assert.Equal((30.52, 50.45), (point.Longitude(), point.Latitude()));
    }

    [Fact]
    public void FactoryRoundTripsRegisteredSubtypes()
    {
        var adapter = GeometryFactory().Create(new Gson(), TypeToken.Get(Of<IGeometry>()));

        var pointJson = adapter.ToJson(Point.FromLngLat(1, 2));
        var lineJson = adapter.ToJson(LineString.FromLngLats(new List<Point> { Point.FromLngLat(1, 2), Point.FromLngLat(3, 4.5) }));

        Assert.Equal("""{"type":"Point","coordinates":[1,2]}""", pointJson);
        Assert.Equal("""{"type":"Line","coordinates":[[1,2],[3,4.5]]}""", lineJson);
        Assert.Equal(2, Assert.IsType<Point>(adapter.FromJson(pointJson)).Latitude());
        Assert.Equal(4.5, Assert.IsType<LineString>(adapter.FromJson(lineJson)).Coordinates()[1].Latitude());
        // A label with no registered subtype fails on reading, and the error message names that
        // label.
        Assert.Contains("Polygon", Assert.Throws<RuntimeException>(() => adapter.FromJson("""{"type":"Polygon","coordinates":[]}""")).Message);
    }

    [Fact]
    public void FactoryGivesNullForAnotherType()
    {
        // Asked for a type other than the base it was built for, the factory declines by returning
        // null.
        Assert.Null(GeometryFactory().Create(new Gson(), TypeToken.Get(Of<Feature>())));
    }

    [Fact]
    public void FactoryRefusesDuplicateLabelOrType()
    {
        var factory = GeometryFactory();

        // "Line" is already taken by LineString, and Point is already registered, so registration
        // is refused whether the label or the type repeats.
        Assert.Throws<IllegalArgumentException>(() => factory.RegisterSubtype(Of<MultiPoint>(), "Line"));
        Assert.Throws<IllegalArgumentException>(() => factory.RegisterSubtype(Of<Point>(), "Spot"));
    }

    [Fact]
    public void FeatureCollectionGivesBackFeatures()
    {
        var ring = new List<Point> { Point.FromLngLat(0, 0), Point.FromLngLat(1, 0), Point.FromLngLat(1, 1), Point.FromLngLat(0, 0) };
        var collection = FeatureCollection.FromFeatures(new List<Feature> {
            Feature.FromGeometry(Point.FromLngLat(1, 2)),
            Feature.FromGeometry(Polygon.FromLngLats(new List<IList<Point>> { ring })),
        });

        var features = collection.Features();

        Assert.All(features, f => Assert.IsType<Feature>(f));
        Assert.IsType<Polygon>(features[1].Geometry());
    }
}
