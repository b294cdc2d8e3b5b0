// Replaces the Java Turf library: com.mapbox.turf.models.LineIntersectsResult and its Builder.
namespace com.mapbox.turf.models;

public class LineIntersectsResult
{
    double? h, v;
    bool on1, on2;

    public static Builder builder() => new Builder().onLine1(false).onLine2(false);
    public double? horizontalIntersection() => h;
    public double? verticalIntersection() => v;
    public bool onLine1() => on1;
    public bool onLine2() => on2;
    public Builder toBuilder() => new Builder().horizontalIntersection(h).verticalIntersection(v).onLine1(on1).onLine2(on2);

    public class Builder
    {
        readonly LineIntersectsResult r = new();
        public Builder horizontalIntersection(double? value) { r.h = value; return this; }
        public Builder verticalIntersection(double? value) { r.v = value; return this; }
        public Builder onLine1(bool value) { r.on1 = value; return this; }
        public Builder onLine2(bool value) { r.on2 = value; return this; }
        public LineIntersectsResult build() => new() { h = r.h, v = r.v, on1 = r.on1, on2 = r.on2 };
    }
}
