// Replaces the Java Gson library: com.google.gson.JsonObject, over a System.Text.Json object.
namespace com.google.gson;

public sealed class JsonObject
{
    internal readonly System.Text.Json.Nodes.JsonObject node;

    public JsonObject() : this(null) { }

    internal JsonObject(System.Text.Json.Nodes.JsonObject node) => this.node = node ?? new();

    /// <summary>
    /// Gson also accepts Boolean and Character values here; this stub does not.
    /// </summary>
    public void addProperty(string property, string value) => node[property] = value;

    public void addProperty(string property, double value) => node[property] = value;

    public bool has(string memberName) => node.ContainsKey(memberName);

    public override string ToString() => node.ToJsonString();
}
