/*
 * Exposes the Java GeoJSON FeatureCollection class to .NET. FromFeatures converts a managed list
 * of Feature wrappers into a Java list reference and calls the Java factory with it. Features
 * returns the Java list of features wrapped as a managed IList. Both calls go through the shared
 * _members table, keyed by method name and JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Mapbox.Geojson {
	[global::Android.Runtime.Register ("com/mapbox/geojson/FeatureCollection", DoNotGenerateAcw=true)]
	public sealed class FeatureCollection : global::Java.Lang.Object, global::Mapbox.Geojson.IGeoJson {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/geojson/FeatureCollection", typeof (FeatureCollection));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal FeatureCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("fromFeatures", "(Ljava/util/List;)Lcom/mapbox/geojson/FeatureCollection;", "")]
		public static unsafe global::Mapbox.Geojson.FeatureCollection FromFeatures (global::System.Collections.Generic.IList<global::Mapbox.Geojson.Feature> features)
		{
			const string __id = "fromFeatures.(Ljava/util/List;)Lcom/mapbox/geojson/FeatureCollection;";
			// This method owns this local reference, and the finally block deletes it once the
			// Java call has returned.
			IntPtr native_features = global::Android.Runtime.JavaList<global::Mapbox.Geojson.Feature>.ToLocalJniHandle (features);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_features);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.FeatureCollection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_features);
				// Keeps the managed list alive until the call is done.
				global::System.GC.KeepAlive (features);
			}
		}

		[Register ("features", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Mapbox.Geojson.Feature> Features ()
		{
			const string __id = "features.()Ljava/util/List;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The result wraps the Java list rather than copying it, so each item read calls
				// into Java.
				return global::Android.Runtime.JavaList<global::Mapbox.Geojson.Feature>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
