/*
 * Forwards line-slicing and nearest-point queries to the static methods of the Java class
 * com/mapbox/turf/TurfMisc through JNI. Geometry arguments travel as the JNI handles of their
 * managed wrappers, and doubles pass by value. A units string or a managed list of points is first
 * turned into a new local Java reference. Those converted references belong to the calling method
 * and are deleted in its finally block once the Java call returns, while the geometry wrappers are
 * only kept alive there. Results come back as a LineString or Feature wrapper that takes over the
 * returned local reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Mapbox.Turf
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMisc']"
	[global::Android.Runtime.Register ("com/mapbox/turf/TurfMisc", DoNotGenerateAcw=true)]
	public sealed class TurfMisc : global::Java.Lang.Object {

		/// <summary>
		/// Returns the same handle as ThresholdClass. Both read it from _members on each access
		/// rather than caching it separately.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base Java.Lang.Object resolve members against this class's own table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle this binding is tied to, taken from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type stored in _members, which is typeof(TurfMisc).
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal and the only constructor. It wraps an existing Java reference, so callers use
		/// the static methods rather than instances.
		/// </summary>
		internal TurfMisc (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table per type, keyed by the slash-form Java class name that every call in this
		/// class depends on.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/turf/TurfMisc", typeof (TurfMisc));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMisc']/method[@name='lineSlice' and count(parameter)=3 and parameter[1][@type='com.mapbox.geojson.Point'] and parameter[2][@type='com.mapbox.geojson.Point'] and parameter[3][@type='com.mapbox.geojson.Feature']]"
		[global::Android.Runtime.Register ("lineSlice", "(Lcom/mapbox/geojson/Point;Lcom/mapbox/geojson/Point;Lcom/mapbox/geojson/Feature;)Lcom/mapbox/geojson/LineString;", "")]
		public static unsafe global::Mapbox.Geojson.LineString LineSlice (global::Mapbox.Geojson.Point startPt, global::Mapbox.Geojson.Point stopPt, global::Mapbox.Geojson.Feature line)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The slots follow the signature: start point, stop point, then the line. A null
				// in any slot is sent as a Java null, and handling it is left to the Java method.
				__args [0] = new JniArgumentValue ((startPt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) startPt).Handle);
				__args [1] = new JniArgumentValue ((stopPt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) stopPt).Handle);
				__args [2] = new JniArgumentValue ((line == null) ? IntPtr.Zero : ((global::Java.Lang.Object) line).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("lineSlice.(Lcom/mapbox/geojson/Point;Lcom/mapbox/geojson/Point;Lcom/mapbox/geojson/Feature;)Lcom/mapbox/geojson/LineString;", __args);
				// Returns a LineString wrapper that owns the returned reference, or null for a
				// null result.
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.LineString> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Each of the three managed inputs gets its own KeepAlive. Each handle was read
				// before the call, so each must stay valid until the call ends.
				global::System.GC.KeepAlive (startPt);
				global::System.GC.KeepAlive (stopPt);
				global::System.GC.KeepAlive (line);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMisc']/method[@name='lineSlice' and count(parameter)=3 and parameter[1][@type='com.mapbox.geojson.Point'] and parameter[2][@type='com.mapbox.geojson.Point'] and parameter[3][@type='com.mapbox.geojson.LineString']]"
		[global::Android.Runtime.Register ("lineSlice", "(Lcom/mapbox/geojson/Point;Lcom/mapbox/geojson/Point;Lcom/mapbox/geojson/LineString;)Lcom/mapbox/geojson/LineString;", "")]
		public static unsafe global::Mapbox.Geojson.LineString LineSlice (global::Mapbox.Geojson.Point startPt, global::Mapbox.Geojson.Point stopPt, global::Mapbox.Geojson.LineString line)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((startPt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) startPt).Handle);
				__args [1] = new JniArgumentValue ((stopPt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) stopPt).Handle);
				__args [2] = new JniArgumentValue ((line == null) ? IntPtr.Zero : ((global::Java.Lang.Object) line).Handle);
				// This differs from the Feature overload only in the JNI type of the third
				// parameter, LineString, which selects the other Java overload.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("lineSlice.(Lcom/mapbox/geojson/Point;Lcom/mapbox/geojson/Point;Lcom/mapbox/geojson/LineString;)Lcom/mapbox/geojson/LineString;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.LineString> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (startPt);
				global::System.GC.KeepAlive (stopPt);
				global::System.GC.KeepAlive (line);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMisc']/method[@name='lineSliceAlong' and count(parameter)=4 and parameter[1][@type='com.mapbox.geojson.Feature'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("lineSliceAlong", "(Lcom/mapbox/geojson/Feature;DDLjava/lang/String;)Lcom/mapbox/geojson/LineString;", "")]
		public static unsafe global::Mapbox.Geojson.LineString LineSliceAlong (global::Mapbox.Geojson.Feature line, double startDist, double stopDist, string units)
		{
			// The string is converted before the try block. If the conversion throws, there is no
			// local reference to delete; once it succeeds, the finally block frees it.
			IntPtr native_units = global::Android.Runtime.JNIEnv.NewString (units);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((line == null) ? IntPtr.Zero : ((global::Java.Lang.Object) line).Handle);
				// Distances pass as JNI doubles (D) in start-then-stop order. The signature
				// "(…Feature;DDLjava/lang/String;)" means a Feature, two doubles, then a String.
				__args [1] = new JniArgumentValue (startDist);
				__args [2] = new JniArgumentValue (stopDist);
				__args [3] = new JniArgumentValue (native_units);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("lineSliceAlong.(Lcom/mapbox/geojson/Feature;DDLjava/lang/String;)Lcom/mapbox/geojson/LineString;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.LineString> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// native_units is a local reference created by this method, so it is deleted here.
				// The line handle belongs to its wrapper and is only kept alive.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_units);
				global::System.GC.KeepAlive (line);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMisc']/method[@name='lineSliceAlong' and count(parameter)=4 and parameter[1][@type='com.mapbox.geojson.LineString'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("lineSliceAlong", "(Lcom/mapbox/geojson/LineString;DDLjava/lang/String;)Lcom/mapbox/geojson/LineString;", "")]
		public static unsafe global::Mapbox.Geojson.LineString LineSliceAlong (global::Mapbox.Geojson.LineString line, double startDist, double stopDist, string units)
		{
			IntPtr native_units = global::Android.Runtime.JNIEnv.NewString (units);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Same layout as the Feature overload, with the LineString handle in the first
				// slot.
				__args [0] = new JniArgumentValue ((line == null) ? IntPtr.Zero : ((global::Java.Lang.Object) line).Handle);
				__args [1] = new JniArgumentValue (startDist);
				__args [2] = new JniArgumentValue (stopDist);
				__args [3] = new JniArgumentValue (native_units);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("lineSliceAlong.(Lcom/mapbox/geojson/LineString;DDLjava/lang/String;)Lcom/mapbox/geojson/LineString;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.LineString> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The units reference is freed here after the call, following the same pattern as
				// the overload above.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_units);
				global::System.GC.KeepAlive (line);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMisc']/method[@name='nearestPointOnLine' and count(parameter)=2 and parameter[1][@type='com.mapbox.geojson.Point'] and parameter[2][@type='java.util.List&lt;com.mapbox.geojson.Point&gt;']]"
		[global::Android.Runtime.Register ("nearestPointOnLine", "(Lcom/mapbox/geojson/Point;Ljava/util/List;)Lcom/mapbox/geojson/Feature;", "")]
		public static unsafe global::Mapbox.Geojson.Feature NearestPointOnLine (global::Mapbox.Geojson.Point pt, global::System.Collections.Generic.IList<global::Mapbox.Geojson.Point> coords)
		{
			// ToLocalJniHandle turns the managed list into a local Java list reference. The Java
			// method receives that reference, not the managed IList, and this method must release
			// it.
			IntPtr native_coords = global::Android.Runtime.JavaList<global::Mapbox.Geojson.Point>.ToLocalJniHandle (coords);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((pt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pt).Handle);
				// The list goes in the second slot as a plain handle, matching "Ljava/util/List;"
				// in the signature.
				__args [1] = new JniArgumentValue (native_coords);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("nearestPointOnLine.(Lcom/mapbox/geojson/Point;Ljava/util/List;)Lcom/mapbox/geojson/Feature;", __args);
				// Returns a Feature wrapper that owns the returned reference, or null for a null
				// result.
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Feature> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The converted list handle is deleted here, while the managed inputs are only kept
				// alive.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_coords);
				global::System.GC.KeepAlive (pt);
				global::System.GC.KeepAlive (coords);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMisc']/method[@name='nearestPointOnLine' and count(parameter)=3 and parameter[1][@type='com.mapbox.geojson.Point'] and parameter[2][@type='java.util.List&lt;com.mapbox.geojson.Point&gt;'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("nearestPointOnLine", "(Lcom/mapbox/geojson/Point;Ljava/util/List;Ljava/lang/String;)Lcom/mapbox/geojson/Feature;", "")]
		public static unsafe global::Mapbox.Geojson.Feature NearestPointOnLine (global::Mapbox.Geojson.Point pt, global::System.Collections.Generic.IList<global::Mapbox.Geojson.Point> coords, string units)
		{
			// Both converted references, the list and then the string, are created ahead of the
			// try block, and each one is deleted separately in the finally block.
			IntPtr native_coords = global::Android.Runtime.JavaList<global::Mapbox.Geojson.Point>.ToLocalJniHandle (coords);
			IntPtr native_units = global::Android.Runtime.JNIEnv.NewString (units);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((pt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pt).Handle);
				__args [1] = new JniArgumentValue (native_coords);
				// units goes in the third slot, matching the extra "Ljava/lang/String;" in this
				// overload's signature. The two-argument overload has no units slot at all.
				__args [2] = new JniArgumentValue (native_units);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("nearestPointOnLine.(Lcom/mapbox/geojson/Point;Ljava/util/List;Ljava/lang/String;)Lcom/mapbox/geojson/Feature;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Feature> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both locally created references are released before the managed inputs'
				// KeepAlive calls. Neither reference is needed once InvokeObjectMethod has
				// returned.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_coords);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_units);
				global::System.GC.KeepAlive (pt);
				global::System.GC.KeepAlive (coords);
			}
		}
	}
}
