// Replaces the Java GeoJSON library: com.mapbox.geojson.FeatureCollection.
using System.Collections.Generic;
using System.Linq;

namespace com.mapbox.geojson;

/// <summary>
/// Compared by reference, unlike Mapbox's FeatureCollection, which compares by value.
/// </summary>
public sealed class FeatureCollection : GeoJson
{
    readonly List<Feature> list;
    readonly BoundingBox box;

    FeatureCollection(List<Feature> list, BoundingBox box) => (this.list, this.box) = (list, box);

    public static FeatureCollection fromFeatures(List<Feature> features) => new(features, null);

    public static FeatureCollection fromFeatures(List<Feature> features, BoundingBox bbox) => new(features, bbox);

    public static FeatureCollection fromFeatures(Feature[] features) => new(features.ToList(), null);

    public static FeatureCollection fromJson(string json) => (FeatureCollection)GeoJsonNodes.Read(json);

    public List<Feature> features() => list;

    public string type() => "FeatureCollection";

    public BoundingBox bbox() => box;

    public string toJson() => GeoJsonNodes.Write(this, "features", GeoJsonNodes.Array(list, GeoJsonNodes.Node));

    public override string ToString() => toJson();
}
