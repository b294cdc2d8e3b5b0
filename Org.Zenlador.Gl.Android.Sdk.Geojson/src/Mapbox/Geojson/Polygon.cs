/*
 * Exposes the Java GeoJSON Polygon class to .NET through one factory. FromLngLats takes a list of
 * rings, each a list of Point wrappers, converts it to a Java list, and calls the Java factory
 * found in the shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Mapbox.Geojson {
	[global::Android.Runtime.Register ("com/mapbox/geojson/Polygon", DoNotGenerateAcw=true)]
	public sealed class Polygon : global::Java.Lang.Object, global::Mapbox.Geojson.IGeometry {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/geojson/Polygon", typeof (Polygon));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal Polygon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("fromLngLats", "(Ljava/util/List;)Lcom/mapbox/geojson/Polygon;", "")]
		public static unsafe global::Mapbox.Geojson.Polygon FromLngLats (global::System.Collections.Generic.IList<global::System.Collections.Generic.IList<global::Mapbox.Geojson.Point>> coordinates)
		{
			const string __id = "fromLngLats.(Ljava/util/List;)Lcom/mapbox/geojson/Polygon;";
			// The outer list holds rings, each a list of points. By the GeoJSON rule a ring is
			// closed, so a triangle is one ring of four points, the last equal to the first.
			IntPtr native_coordinates = global::Android.Runtime.JavaList<global::System.Collections.Generic.IList<global::Mapbox.Geojson.Point>>.ToLocalJniHandle (coordinates);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_coordinates);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Polygon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleted only after the call, since Java reads the list during it.
				JNIEnv.DeleteLocalRef (native_coordinates);
				global::System.GC.KeepAlive (coordinates);
			}
		}
	}
}
