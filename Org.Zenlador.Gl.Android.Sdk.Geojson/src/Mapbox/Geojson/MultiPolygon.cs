/*
 * Exposes the Java GeoJSON MultiPolygon class to .NET through one factory. FromPolygons passes a
 * managed list of Polygon wrappers to Java as a single Java list. It calls the Java method found
 * in the shared _members table by name and JNI signature, then wraps the returned object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Mapbox.Geojson {
	[global::Android.Runtime.Register ("com/mapbox/geojson/MultiPolygon", DoNotGenerateAcw=true)]
	public sealed class MultiPolygon : global::Java.Lang.Object, global::Mapbox.Geojson.IGeometry {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/geojson/MultiPolygon", typeof (MultiPolygon));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java MultiPolygon reference is wrapped, as GetObject does for the result
		/// below.
		/// </summary>
		internal MultiPolygon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("fromPolygons", "(Ljava/util/List;)Lcom/mapbox/geojson/MultiPolygon;", "")]
		public static unsafe global::Mapbox.Geojson.MultiPolygon FromPolygons (global::System.Collections.Generic.IList<global::Mapbox.Geojson.Polygon> polygons)
		{
			const string __id = "fromPolygons.(Ljava/util/List;)Lcom/mapbox/geojson/MultiPolygon;";
			IntPtr native_polygons = global::Android.Runtime.JavaList<global::Mapbox.Geojson.Polygon>.ToLocalJniHandle (polygons);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_polygons);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.MultiPolygon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_polygons);
				global::System.GC.KeepAlive (polygons);
			}
		}
	}
}
