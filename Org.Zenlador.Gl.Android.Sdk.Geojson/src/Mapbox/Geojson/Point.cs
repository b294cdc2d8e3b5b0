/*
 * Exposes the Java GeoJSON Point class to .NET. FromLngLat passes two doubles to Java by value,
 * longitude first, and wraps the new Java Point. Longitude and Latitude call Java and return its
 * doubles directly, with no object to wrap and no reference to free.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Mapbox.Geojson {
	[global::Android.Runtime.Register ("com/mapbox/geojson/Point", DoNotGenerateAcw=true)]
	public sealed class Point : global::Java.Lang.Object, global::Mapbox.Geojson.IGeometry {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/geojson/Point", typeof (Point));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal Point (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("fromLngLat", "(DD)Lcom/mapbox/geojson/Point;", "")]
		public static unsafe global::Mapbox.Geojson.Point FromLngLat (double longitude, double latitude)
		{
			const string __id = "fromLngLat.(DD)Lcom/mapbox/geojson/Point;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Order matters here: the Java signature (DD) takes longitude then latitude, so
				// swapping these two lines would swap the axes without any error.
				__args [0] = new JniArgumentValue (longitude);
				__args [1] = new JniArgumentValue (latitude);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("longitude", "()D", "")]
		public unsafe double Longitude ()
		{
			const string __id = "longitude.()D";
			try {
				// A primitive result needs no handle cleanup, so the finally block is empty.
				return _members.InstanceMethods.InvokeAbstractDoubleMethod (__id, this, null);
			} finally {
			}
		}

		[Register ("latitude", "()D", "")]
		public unsafe double Latitude ()
		{
			const string __id = "latitude.()D";
			try {
				return _members.InstanceMethods.InvokeAbstractDoubleMethod (__id, this, null);
			} finally {
			}
		}
	}
}
