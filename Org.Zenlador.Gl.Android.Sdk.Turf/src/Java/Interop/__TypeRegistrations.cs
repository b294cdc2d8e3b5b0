/*
 * Maps Java class names in two Java packages to the managed types that wrap them. RegisterPackages
 * hands TypeManager two arrays: package prefixes and lookup functions, paired by position, so a
 * prefix and its function must share an index. Each lookup function builds its table of
 * "javaName:managedName" entries on its first call. It then passes that table and the requested
 * name to Lookup, which turns the matched managed name into a Type.
 */
using System;
using System.Linq;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (
				new[] {
					"com/mapbox/turf/models",
					"com/mapbox/turf",
				},
				new Converter<string, Type?>[] {
					lookup_com_mapbox_turf_models_package,
					lookup_com_mapbox_turf_package,
				});
		}
		/// <summary>
		/// Type.GetType gets a name computed at run time, which the trimmer cannot follow, so this
		/// warning is silenced. A mapped type removed by trimming would then resolve to null here.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2057")]
		static Type? Lookup (string[] mappings, string javaType)
		{
			// For example, com/mapbox/turf/TurfMeta matches the entry that pairs it with
			// Mapbox.Turf.TurfMeta. A name with no entry gives null, and the result is then null
			// without calling Type.GetType.
			var managedType = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			return managedType == null
				? null
				: Type.GetType (managedType);
		}

		static Type? lookup_com_mapbox_turf_models_package (string klass)
		{
			// The table is built without a lock. Concurrent first calls may each build an array;
			// the last assignment wins, and every copy holds the same entries.
			if (package_com_mapbox_turf_models_mappings == null) {
				package_com_mapbox_turf_models_mappings = new[] {
					"com/mapbox/turf/models/LineIntersectsResult:Mapbox.Turf.Models.LineIntersectsResult",
					"com/mapbox/turf/models/LineIntersectsResult$Builder:Mapbox.Turf.Models.LineIntersectsResult/Builder",
				};
			}
			return Lookup (package_com_mapbox_turf_models_mappings, klass);
		}
		static string[]? package_com_mapbox_turf_models_mappings;

		static Type? lookup_com_mapbox_turf_package (string klass)
		{
			if (package_com_mapbox_turf_mappings == null) {
				package_com_mapbox_turf_mappings = new[] {
					"com/mapbox/turf/TurfAssertions:Mapbox.Turf.TurfAssertions",
					"com/mapbox/turf/TurfClassification:Mapbox.Turf.TurfClassification",
					"com/mapbox/turf/TurfConstants:Mapbox.Turf.TurfConstants",
					"com/mapbox/turf/TurfConversion:Mapbox.Turf.TurfConversion",
					"com/mapbox/turf/TurfException:Mapbox.Turf.TurfException",
					"com/mapbox/turf/TurfJoins:Mapbox.Turf.TurfJoins",
					"com/mapbox/turf/TurfMeasurement:Mapbox.Turf.TurfMeasurement",
					"com/mapbox/turf/TurfMeta:Mapbox.Turf.TurfMeta",
					"com/mapbox/turf/TurfMisc:Mapbox.Turf.TurfMisc",
					"com/mapbox/turf/TurfTransformation:Mapbox.Turf.TurfTransformation",
				};
			}
			return Lookup (package_com_mapbox_turf_mappings, klass);
		}
		static string[]? package_com_mapbox_turf_mappings;
	}
}
