/*
 * Registers six Java package prefixes with the Android type manager, each paired with a lookup
 * that maps Java class names in that package to managed types. The two arrays in RegisterPackages
 * are matched by index, so the prefix list and the lookup list must keep the same order and
 * length. Each lookup builds its package's mapping table on first use and stores it in a static
 * field for later calls. It then passes that table to the shared Lookup, which finds the managed
 * name and resolves it with Type.GetType.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		static string[] package_com_mapbox_geojson_mappings;
		static string[] package_com_mapbox_geojson_constants_mappings;
		static string[] package_com_mapbox_geojson_exception_mappings;
		static string[] package_com_mapbox_geojson_gson_mappings;
		static string[] package_com_mapbox_geojson_shifter_mappings;
		static string[] package_com_mapbox_geojson_utils_mappings;

		public static void RegisterPackages ()
		{
			// Only the delegates are registered here; no mapping table is built until the runtime
			// first asks about a class in that package.
			TypeManager.RegisterPackages (
					new string[]{"com/mapbox/geojson", "com/mapbox/geojson/constants", "com/mapbox/geojson/exception", "com/mapbox/geojson/gson", "com/mapbox/geojson/shifter", "com/mapbox/geojson/utils"},
					new Converter<string, Type>[]{lookup_com_mapbox_geojson_package, lookup_com_mapbox_geojson_constants_package, lookup_com_mapbox_geojson_exception_package, lookup_com_mapbox_geojson_gson_package, lookup_com_mapbox_geojson_shifter_package, lookup_com_mapbox_geojson_utils_package});
		}

		/// <summary>
		/// IL2057 is suppressed because Type.GetType receives a name known only at run time, which
		/// the trimmer cannot trace.
		/// </summary>
		[UnconditionalSuppressMessage ("Trimming", "IL2057")]
		static Type Lookup (string[] mappings, string javaType)
		{
			// The managed names carry no assembly name, so Type.GetType searches only the calling
			// assembly and the core library for them.
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null) {
				// An unmapped Java name yields null rather than throwing, leaving the caller to
				// treat the class as unknown.
				return null;
			}

			// Nested types use '/' in the managed names, as in the GeoJsonAdapterFactoryIml entry;
			// Type.GetType resolves only '+' there, so such an entry gives null.
			return Type.GetType (managedType);
		}

		static Type lookup_com_mapbox_geojson_package (string klass)
		{
			// Each entry pairs a Java name and a managed name around a colon; for example,
			// com/mapbox/geojson/Point pairs with Mapbox.Geojson.Point. The array is built on the
			// first lookup and reused afterwards.
			if (package_com_mapbox_geojson_mappings == null) {
				package_com_mapbox_geojson_mappings =  new string[] {
					"com/mapbox/geojson/BoundingBox:Mapbox.Geojson.BoundingBox",
					"com/mapbox/geojson/Feature:Mapbox.Geojson.Feature",
					"com/mapbox/geojson/FeatureCollection:Mapbox.Geojson.FeatureCollection",
					"com/mapbox/geojson/GeometryAdapterFactory:Mapbox.Geojson.GeometryAdapterFactory",
					"com/mapbox/geojson/GeometryCollection:Mapbox.Geojson.GeometryCollection",
					"com/mapbox/geojson/LineString:Mapbox.Geojson.LineString",
					"com/mapbox/geojson/MultiLineString:Mapbox.Geojson.MultiLineString",
					"com/mapbox/geojson/MultiPoint:Mapbox.Geojson.MultiPoint",
					"com/mapbox/geojson/MultiPolygon:Mapbox.Geojson.MultiPolygon",
					"com/mapbox/geojson/Point:Mapbox.Geojson.Point",
					"com/mapbox/geojson/PointAsCoordinatesTypeAdapter:Mapbox.Geojson.PointAsCoordinatesTypeAdapter",
					"com/mapbox/geojson/Polygon:Mapbox.Geojson.Polygon",
				};
			}
			return Lookup (package_com_mapbox_geojson_mappings, klass);
		}

		static Type lookup_com_mapbox_geojson_constants_package (string klass)
		{
			if (package_com_mapbox_geojson_constants_mappings == null) {
				package_com_mapbox_geojson_constants_mappings =  new string[] {
					"com/mapbox/geojson/constants/GeoJsonConstants:Mapbox.Geojson.Constants.GeoJsonConstants",
				};
			}
			return Lookup (package_com_mapbox_geojson_constants_mappings, klass);
		}

		static Type lookup_com_mapbox_geojson_exception_package (string klass)
		{
			if (package_com_mapbox_geojson_exception_mappings == null) {
				package_com_mapbox_geojson_exception_mappings =  new string[] {
					"com/mapbox/geojson/exception/GeoJsonException:Mapbox.Geojson.Exception.GeoJsonException",
				};
			}
			return Lookup (package_com_mapbox_geojson_exception_mappings, klass);
		}

		static Type lookup_com_mapbox_geojson_gson_package (string klass)
		{
			if (package_com_mapbox_geojson_gson_mappings == null) {
				// Java nested class names use '$', as in
				// GeoJsonAdapterFactory$GeoJsonAdapterFactoryIml, and the entry must spell the
				// Java side that way to match.
				package_com_mapbox_geojson_gson_mappings =  new string[] {
					"com/mapbox/geojson/gson/BoundingBoxTypeAdapter:Mapbox.Geojson.Gson.BoundingBoxTypeAdapter",
					"com/mapbox/geojson/gson/GeoJsonAdapterFactory:Mapbox.Geojson.Gson.GeoJsonAdapterFactory",
					"com/mapbox/geojson/gson/GeoJsonAdapterFactory$GeoJsonAdapterFactoryIml:Mapbox.Geojson.Gson.GeoJsonAdapterFactory/GeoJsonAdapterFactoryIml",
					"com/mapbox/geojson/gson/GeometryGeoJson:Mapbox.Geojson.Gson.GeometryGeoJson",
				};
			}
			return Lookup (package_com_mapbox_geojson_gson_mappings, klass);
		}

		static Type lookup_com_mapbox_geojson_shifter_package (string klass)
		{
			if (package_com_mapbox_geojson_shifter_mappings == null) {
				package_com_mapbox_geojson_shifter_mappings =  new string[] {
					"com/mapbox/geojson/shifter/CoordinateShifterManager:Mapbox.Geojson.Shifter.CoordinateShifterManager",
				};
			}
			return Lookup (package_com_mapbox_geojson_shifter_mappings, klass);
		}

		static Type lookup_com_mapbox_geojson_utils_package (string klass)
		{
			if (package_com_mapbox_geojson_utils_mappings == null) {
				package_com_mapbox_geojson_utils_mappings =  new string[] {
					"com/mapbox/geojson/utils/GeoJsonUtils:Mapbox.Geojson.Utils.GeoJsonUtils",
					"com/mapbox/geojson/utils/PolylineUtils:Mapbox.Geojson.Utils.PolylineUtils",
				};
			}
			return Lookup (package_com_mapbox_geojson_utils_mappings, klass);
		}
	}
}
