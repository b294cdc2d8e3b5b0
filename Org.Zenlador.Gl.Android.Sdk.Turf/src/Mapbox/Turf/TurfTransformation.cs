/*
 * Builds a polygon around a center point by calling the static circle methods of the Java class
 * com/mapbox/turf/TurfTransformation through JNI. The three overloads differ only in which of
 * radius, step count and units they pass. Each one packs its arguments in signature order and
 * turns a units string into a local Java string that it deletes afterwards. It then wraps the
 * returned Java polygon in a managed Polygon that owns the returned reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Mapbox.Turf
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfTransformation']"
	[global::Android.Runtime.Register ("com/mapbox/turf/TurfTransformation", DoNotGenerateAcw=true)]
	public sealed class TurfTransformation : global::Java.Lang.Object {

		/// <summary>
		/// The JNI class handle, read from _members on each access, the same way ThresholdClass
		/// reads it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this type's member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor, and it is internal. It wraps an existing Java reference, so the
		/// class is used through its static methods.
		/// </summary>
		internal TurfTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Keyed by the slash-form Java class name. Every circle call resolves its method through
		/// this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/turf/TurfTransformation", typeof (TurfTransformation));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfTransformation']/method[@name='circle' and count(parameter)=2 and parameter[1][@type='com.mapbox.geojson.Point'] and parameter[2][@type='double']]"
		[global::Android.Runtime.Register ("circle", "(Lcom/mapbox/geojson/Point;D)Lcom/mapbox/geojson/Polygon;", "")]
		public static unsafe global::Mapbox.Geojson.Polygon Circle (global::Mapbox.Geojson.Point center, double radius)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((center == null) ? IntPtr.Zero : ((global::Java.Lang.Object) center).Handle);
				// radius goes through unchanged as a JNI double. This wrapper applies no range
				// rule of its own.
				__args [1] = new JniArgumentValue (radius);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("circle.(Lcom/mapbox/geojson/Point;D)Lcom/mapbox/geojson/Polygon;", __args);
				// GetObject wraps the returned handle as a Polygon that owns the local reference,
				// or yields null for a null result.
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Polygon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (center);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfTransformation']/method[@name='circle' and count(parameter)=4 and parameter[1][@type='com.mapbox.geojson.Point'] and parameter[2][@type='double'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("circle", "(Lcom/mapbox/geojson/Point;DILjava/lang/String;)Lcom/mapbox/geojson/Polygon;", "")]
		public static unsafe global::Mapbox.Geojson.Polygon Circle (global::Mapbox.Geojson.Point center, double radius, int steps, string units)
		{
			// Converted before the try block, so the finally block deletes a reference only once
			// one exists.
			IntPtr native_units = global::Android.Runtime.JNIEnv.NewString (units);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((center == null) ? IntPtr.Zero : ((global::Java.Lang.Object) center).Handle);
				__args [1] = new JniArgumentValue (radius);
				// steps is a JNI int (I). The signature
				// "(Lcom/mapbox/geojson/Point;DILjava/lang/String;)" reads Point, double, int,
				// String, and the four slots follow that order.
				__args [2] = new JniArgumentValue (steps);
				__args [3] = new JniArgumentValue (native_units);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("circle.(Lcom/mapbox/geojson/Point;DILjava/lang/String;)Lcom/mapbox/geojson/Polygon;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Polygon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The units string is a local reference owned by this method, so it is deleted
				// here. center is only kept alive.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_units);
				global::System.GC.KeepAlive (center);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfTransformation']/method[@name='circle' and count(parameter)=3 and parameter[1][@type='com.mapbox.geojson.Point'] and parameter[2][@type='double'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("circle", "(Lcom/mapbox/geojson/Point;DLjava/lang/String;)Lcom/mapbox/geojson/Polygon;", "")]
		public static unsafe global::Mapbox.Geojson.Polygon Circle (global::Mapbox.Geojson.Point center, double radius, string units)
		{
			IntPtr native_units = global::Android.Runtime.JNIEnv.NewString (units);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((center == null) ? IntPtr.Zero : ((global::Java.Lang.Object) center).Handle);
				__args [1] = new JniArgumentValue (radius);
				// This overload has no step count, so units moves up to the third slot, matching
				// "DLjava/lang/String;".
				__args [2] = new JniArgumentValue (native_units);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("circle.(Lcom/mapbox/geojson/Point;DLjava/lang/String;)Lcom/mapbox/geojson/Polygon;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Polygon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_units);
				// Keeps center reachable until the Java call has finished with its handle.
				global::System.GC.KeepAlive (center);
			}
		}
	}
}
