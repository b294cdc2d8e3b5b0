/*
 * Exposes the Java GeoJSON Feature class to .NET on Android. Each method packs its arguments as
 * JNI values and calls the Java method named by its name-plus-signature key through the shared
 * _members table. It then wraps the returned local reference as a managed object. FromGeometry
 * creates the Java feature, and Geometry, Id and GetNumberProperty read back from it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Mapbox.Geojson {
	[global::Android.Runtime.Register ("com/mapbox/geojson/Feature", DoNotGenerateAcw=true)]
	public sealed class Feature : global::Java.Lang.Object, global::Mapbox.Geojson.IGeoJson {
		/// <summary>
		/// Looks up the Java class by its JNI name; each id string below must match one of that
		/// class's methods exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/geojson/Feature", typeof (Feature));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal Feature (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("fromGeometry", "(Lcom/mapbox/geojson/Geometry;)Lcom/mapbox/geojson/Feature;", "")]
		public static unsafe global::Mapbox.Geojson.Feature FromGeometry (global::Mapbox.Geojson.IGeometry geometry)
		{
			const string __id = "fromGeometry.(Lcom/mapbox/geojson/Geometry;)Lcom/mapbox/geojson/Feature;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a Java null; any other geometry must be a Java.Lang.Object, or this
				// cast throws.
				__args [0] = new JniArgumentValue ((geometry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) geometry).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Feature> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the geometry wrapper alive until Java returns, so its handle stays valid
				// during the call.
				global::System.GC.KeepAlive (geometry);
			}
		}

		[Register ("geometry", "()Lcom/mapbox/geojson/Geometry;", "")]
		public unsafe global::Mapbox.Geojson.IGeometry Geometry ()
		{
			const string __id = "geometry.()Lcom/mapbox/geojson/Geometry;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.IGeometry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("id", "()Ljava/lang/String;", "")]
		public unsafe string Id ()
		{
			const string __id = "id.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Copies the Java string into a .NET string and frees the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("getNumberProperty", "(Ljava/lang/String;)Ljava/lang/Number;", "")]
		public unsafe global::Java.Lang.Number GetNumberProperty (string key)
		{
			const string __id = "getNumberProperty.(Ljava/lang/String;)Ljava/lang/Number;";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_key);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Number> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the Java copy of key after the call, so repeated calls do not fill the JNI
				// local reference table.
				JNIEnv.DeleteLocalRef (native_key);
			}
		}
	}
}
