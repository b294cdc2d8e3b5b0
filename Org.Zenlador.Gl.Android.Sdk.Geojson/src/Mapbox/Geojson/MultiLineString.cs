/*
 * Exposes the Java GeoJSON MultiLineString class to .NET through a single factory. FromLineStrings
 * passes a managed list of LineString wrappers to Java as one Java list and wraps the Java object
 * it gets back. The Java method is found in the shared _members table by its name and JNI
 * signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Mapbox.Geojson {
	[global::Android.Runtime.Register ("com/mapbox/geojson/MultiLineString", DoNotGenerateAcw=true)]
	public sealed class MultiLineString : global::Java.Lang.Object, global::Mapbox.Geojson.IGeometry {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/geojson/MultiLineString", typeof (MultiLineString));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal MultiLineString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("fromLineStrings", "(Ljava/util/List;)Lcom/mapbox/geojson/MultiLineString;", "")]
		public static unsafe global::Mapbox.Geojson.MultiLineString FromLineStrings (global::System.Collections.Generic.IList<global::Mapbox.Geojson.LineString> lineStrings)
		{
			const string __id = "fromLineStrings.(Ljava/util/List;)Lcom/mapbox/geojson/MultiLineString;";
			IntPtr native_lineStrings = global::Android.Runtime.JavaList<global::Mapbox.Geojson.LineString>.ToLocalJniHandle (lineStrings);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_lineStrings);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned reference as a MultiLineString; a Java null result gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.MultiLineString> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even if the Java call throws, so the list reference is always freed.
				JNIEnv.DeleteLocalRef (native_lineStrings);
				global::System.GC.KeepAlive (lineStrings);
			}
		}
	}
}
