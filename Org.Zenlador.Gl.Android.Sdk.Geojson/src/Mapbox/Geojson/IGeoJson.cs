using Android.Runtime;

namespace Mapbox.Geojson {
	[Register ("com/mapbox/geojson/GeoJson", "", "Mapbox.Geojson.IGeoJsonInvoker")]
	public partial interface IGeoJson : IJavaObject {
	}

	[Register ("com/mapbox/geojson/Geometry", "", "Mapbox.Geojson.IGeometryInvoker")]
	public partial interface IGeometry : IGeoJson {
	}
}
