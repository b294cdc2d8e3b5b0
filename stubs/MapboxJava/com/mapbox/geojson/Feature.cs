// Replaces the Java GeoJSON library: com.mapbox.geojson.Feature.
using System.Text.Json.Nodes;

namespace com.mapbox.geojson;

public sealed class Feature : GeoJson
{
    readonly Geometry geo;
    readonly com.google.gson.JsonObject props;
    readonly string featureId;
    readonly BoundingBox box;

    Feature(Geometry geo, com.google.gson.JsonObject props, string id, BoundingBox box) =>
        (this.geo, this.props, featureId, this.box) = (geo, props ?? new(), id, box);

    public static Feature fromGeometry(Geometry geometry) => new(geometry, null, null, null);

    public static Feature fromGeometry(Geometry geometry, com.google.gson.JsonObject properties) => new(geometry, properties, null, null);

    public static Feature fromGeometry(Geometry geometry, com.google.gson.JsonObject properties, string id) => new(geometry, properties, id, null);

    public static Feature fromGeometry(Geometry geometry, com.google.gson.JsonObject properties, string id, BoundingBox bbox) =>
        new(geometry, properties, id, bbox);

    public static Feature fromJson(string json) => (Feature)GeoJsonNodes.Read(json);

    public Geometry geometry() => geo;

    public com.google.gson.JsonObject properties() => props;

    public string id() => featureId;

    public void addStringProperty(string key, string value) => props.addProperty(key, value);

    public void addNumberProperty(string key, double value) => props.addProperty(key, value);

    public string getStringProperty(string key) => (string)props.node[key];

    /// <summary>
    /// Returns double where the Java class returns Number, and an absent key makes this cast throw.
    /// </summary>
    public double getNumberProperty(string key) => (double)props.node[key];

    public bool hasProperty(string key) => props.has(key);

    public string type() => "Feature";

    public BoundingBox bbox() => box;

    public string toJson()
    {
        var o = new JsonObject { ["type"] = "Feature" };
        if (featureId != null) o["id"] = featureId;
        if (box != null) o["bbox"] = JsonNode.Parse(box.toJson());
        o["geometry"] = GeoJsonNodes.Node(geo);
        o["properties"] = props.node.DeepClone();
        return o.ToJsonString();
    }

    public override string ToString() => toJson();
}
