/*
 * Exposes the Java GeoJSON LineString class to .NET. FromLngLats turns a managed list of Point
 * wrappers into a Java list and calls the Java factory. Coordinates returns the line's Java list
 * of points wrapped as an IList. Each call is looked up in the shared _members table by method
 * name and JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Mapbox.Geojson {
	[global::Android.Runtime.Register ("com/mapbox/geojson/LineString", DoNotGenerateAcw=true)]
	public sealed class LineString : global::Java.Lang.Object, global::Mapbox.Geojson.IGeometry {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/geojson/LineString", typeof (LineString));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal LineString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("fromLngLats", "(Ljava/util/List;)Lcom/mapbox/geojson/LineString;", "")]
		public static unsafe global::Mapbox.Geojson.LineString FromLngLats (global::System.Collections.Generic.IList<global::Mapbox.Geojson.Point> points)
		{
			const string __id = "fromLngLats.(Ljava/util/List;)Lcom/mapbox/geojson/LineString;";
			// This Java list reference is owned here and must stay valid until the call below
			// returns; the finally block then deletes it.
			IntPtr native_points = global::Android.Runtime.JavaList<global::Mapbox.Geojson.Point>.ToLocalJniHandle (points);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_points);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.LineString> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_points);
				global::System.GC.KeepAlive (points);
			}
		}

		[Register ("coordinates", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Mapbox.Geojson.Point> Coordinates ()
		{
			const string __id = "coordinates.()Ljava/util/List;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the list wrapper, so it
				// is not deleted here.
				return global::Android.Runtime.JavaList<global::Mapbox.Geojson.Point>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
