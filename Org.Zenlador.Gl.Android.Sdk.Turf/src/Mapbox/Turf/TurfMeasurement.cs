/*
 * Exposes a Java geometry-measurement class to .NET as static methods. Each method packs its
 * arguments into a JNI argument array and calls the Java static method named by a
 * name-plus-descriptor string through the shared _members table. It then turns the returned Java
 * value into a managed wrapper, a managed array or a double. Strings, lists and double arrays are
 * turned into Java local references before the call and released in a finally block afterwards.
 * GC.KeepAlive holds each managed argument until the call returns. EarthRadius reads and writes
 * the Java static field directly, so a value set here is what the Java side holds from then on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Mapbox.Geojson;
using GoogleGson;

namespace Mapbox.Turf
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']"
	[global::Android.Runtime.Register ("com/mapbox/turf/TurfMeasurement", DoNotGenerateAcw=true)]
	public sealed class TurfMeasurement : global::Java.Lang.Object {
		/// <summary>
		/// Gives the JNI handle of the Java class, taken from _members. The new modifier hides the
		/// base class member of the same name, so code in this type that uses class_ref gets this
		/// type's Java class rather than the base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/field[@name='EARTH_RADIUS']"
		[Register ("EARTH_RADIUS")]
		public static double EarthRadius {
			// The ".D" suffix is the JNI type signature for double. The lookup therefore matches
			// only a Java field of that name declared as a double.
			get {
				return _members.StaticFields.GetDoubleValue ("EARTH_RADIUS.D");
			}
			set {
				// Writes the Java static field itself; nothing is cached on the managed side, so
				// the next get returns whatever Java holds at that time.
				_members.StaticFields.SetValue ("EARTH_RADIUS.D", value);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("ApiDesign", "RS0016:Add public types and members to the declared API", Justification = "Managed subclassable")]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared member table, so base-class machinery resolves fields and methods
			// against this Java class and not against java.lang.Object.
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType both come from _members, so the Java class and the
			// managed type reported to the runtime always belong together.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. transfer says whether the new peer takes over, copies
		/// or leaves that reference. Being internal, the constructor cannot be called from outside
		/// this assembly.
		/// </summary>
		internal TurfMeasurement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='along' and count(parameter)=3 and parameter[1][@type='com.mapbox.geojson.LineString'] and parameter[2][@type='double'] and parameter[3][@type='java.lang.String']]"
		[Register ("along", "(Lcom/mapbox/geojson/LineString;DLjava/lang/String;)Lcom/mapbox/geojson/Point;", "")]
		public static unsafe global::Mapbox.Geojson.Point Along (global::Mapbox.Geojson.LineString line, double distance, string? units)
		{
			// The Java string is made before the try, so the finally can delete its local
			// reference whether or not the Java call throws.
			IntPtr native_units = JNIEnv.NewString (units);
			try {
				// The slots must follow the descriptor's order exactly: LineString, then double,
				// then String.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null line goes across as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (line == null ? IntPtr.Zero : ((global::Java.Lang.Object) line).Handle);
				__args [1] = new JniArgumentValue (distance);
				__args [2] = new JniArgumentValue (native_units);
				// The key is the method name, a dot, then the JNI descriptor. L...; marks an
				// object type, D a double, and the type after ) is the return type, here Point.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("along.(Lcom/mapbox/geojson/LineString;DLjava/lang/String;)Lcom/mapbox/geojson/Point;", __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it, so __rm needs no DeleteLocalRef of its own.
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// JNI local references are limited per native frame, so the string is freed at
				// once rather than left for the frame to drop.
				JNIEnv.DeleteLocalRef (native_units);
				// KeepAlive keeps line reachable until the call has finished. Without it the
				// collector could release line's Java handle while Java is still reading it.
				global::System.GC.KeepAlive (line);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='along' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;com.mapbox.geojson.Point&gt;'] and parameter[2][@type='double'] and parameter[3][@type='java.lang.String']]"
		[Register ("along", "(Ljava/util/List;DLjava/lang/String;)Lcom/mapbox/geojson/Point;", "")]
		public static unsafe global::Mapbox.Geojson.Point Along (System.Collections.Generic.IList<global::Mapbox.Geojson.Point?> coords, double distance, string? units)
		{
			// Converts coords into a Java list returned as a local reference. This method owns
			// that reference, and the finally deletes it.
			IntPtr native_coords = global::Android.Runtime.JavaList<global::Mapbox.Geojson.Point>.ToLocalJniHandle (coords);
			IntPtr native_units = JNIEnv.NewString (units);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Slot 0 takes the converted list handle rather than a peer's Handle property,
				// unlike the LineString overload.
				__args [0] = new JniArgumentValue (native_coords);
				__args [1] = new JniArgumentValue (distance);
				__args [2] = new JniArgumentValue (native_units);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("along.(Ljava/util/List;DLjava/lang/String;)Lcom/mapbox/geojson/Point;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both local references made before the try are deleted here, including when
				// InvokeObjectMethod throws.
				JNIEnv.DeleteLocalRef (native_coords);
				JNIEnv.DeleteLocalRef (native_units);
				global::System.GC.KeepAlive (coords);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='area' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.Feature']]"
		[Register ("area", "(Lcom/mapbox/geojson/Feature;)D", "")]
		public static unsafe double Area (global::Mapbox.Geojson.Feature feature)
		{
			// No local reference is created in this method, so the finally only has to keep
			// feature reachable.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (feature == null ? IntPtr.Zero : ((global::Java.Lang.Object) feature).Handle);
				// InvokeDoubleMethod returns the Java double as is, so no object conversion or
				// reference cleanup follows.
				return _members.StaticMethods.InvokeDoubleMethod ("area.(Lcom/mapbox/geojson/Feature;)D", __args);
			} finally {
				global::System.GC.KeepAlive (feature);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='area' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.FeatureCollection']]"
		[Register ("area", "(Lcom/mapbox/geojson/FeatureCollection;)D", "")]
		public static unsafe double Area (global::Mapbox.Geojson.FeatureCollection featureCollection)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (featureCollection == null ? IntPtr.Zero : ((global::Java.Lang.Object) featureCollection).Handle);
				// Only the descriptor differs from the Feature overload, and it alone decides
				// which Java area method runs.
				return _members.StaticMethods.InvokeDoubleMethod ("area.(Lcom/mapbox/geojson/FeatureCollection;)D", __args);
			} finally {
				global::System.GC.KeepAlive (featureCollection);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='area' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.Geometry']]"
		[Register ("area", "(Lcom/mapbox/geojson/Geometry;)D", "")]
		public static unsafe double Area (global::Mapbox.Geojson.IGeometry geometry)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// geometry is an interface, so the cast to Java.Lang.Object needs the object to be
				// a Java peer. Any other implementation makes the cast throw InvalidCastException
				// before Java is called.
				__args [0] = new JniArgumentValue (geometry == null ? IntPtr.Zero : ((global::Java.Lang.Object) geometry).Handle);
				return _members.StaticMethods.InvokeDoubleMethod ("area.(Lcom/mapbox/geojson/Geometry;)D", __args);
			} finally {
				global::System.GC.KeepAlive (geometry);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='bbox' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.Feature']]"
		[Register ("bbox", "(Lcom/mapbox/geojson/Feature;)[D", "")]
		public static unsafe double[] Bbox (global::Mapbox.Geojson.Feature feature)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (feature == null ? IntPtr.Zero : ((global::Java.Lang.Object) feature).Handle);
				// A Java double[] is an object, so the call goes through InvokeObjectMethod and
				// yields an array reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("bbox.(Lcom/mapbox/geojson/Feature;)[D", __args);
				// GetArray copies the Java array into a new managed double[], and TransferLocalRef
				// releases the Java reference. The returned array does not share storage with
				// Java.
				return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
				global::System.GC.KeepAlive (feature);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='bbox' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.FeatureCollection']]"
		[Register ("bbox", "(Lcom/mapbox/geojson/FeatureCollection;)[D", "")]
		public static unsafe double[] Bbox (global::Mapbox.Geojson.FeatureCollection featureCollection)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (featureCollection == null ? IntPtr.Zero : ((global::Java.Lang.Object) featureCollection).Handle);
				// C# picks overloads by compile-time type, so a value typed as FeatureCollection
				// always reaches this descriptor.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("bbox.(Lcom/mapbox/geojson/FeatureCollection;)[D", __args);
				return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
				global::System.GC.KeepAlive (featureCollection);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='bbox' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.GeoJson']]"
		[Register ("bbox", "(Lcom/mapbox/geojson/GeoJson;)[D", "")]
		public static unsafe double[] Bbox (global::Mapbox.Geojson.IGeoJson geoJson)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// An argument whose static type is IGeoJson lands here. For example, a Point held
				// in an IGeoJson variable calls the GeoJson descriptor, not Bbox(Point).
				__args [0] = new JniArgumentValue (geoJson == null ? IntPtr.Zero : ((global::Java.Lang.Object) geoJson).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("bbox.(Lcom/mapbox/geojson/GeoJson;)[D", __args);
				return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
				global::System.GC.KeepAlive (geoJson);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='bbox' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.Geometry']]"
		[Register ("bbox", "(Lcom/mapbox/geojson/Geometry;)[D", "")]
		public static unsafe double[] Bbox (global::Mapbox.Geojson.IGeometry geometry)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The IGeometry parameter maps to the Java Geometry descriptor; the same
				// interface-to-Java.Lang.Object cast rule as in Area applies.
				__args [0] = new JniArgumentValue (geometry == null ? IntPtr.Zero : ((global::Java.Lang.Object) geometry).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("bbox.(Lcom/mapbox/geojson/Geometry;)[D", __args);
				return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
				global::System.GC.KeepAlive (geometry);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='bbox' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.LineString']]"
		[Register ("bbox", "(Lcom/mapbox/geojson/LineString;)[D", "")]
		public static unsafe double[] Bbox (global::Mapbox.Geojson.LineString lineString)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The LineString descriptor selects the Java overload for a single line.
				__args [0] = new JniArgumentValue (lineString == null ? IntPtr.Zero : ((global::Java.Lang.Object) lineString).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("bbox.(Lcom/mapbox/geojson/LineString;)[D", __args);
				return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
				global::System.GC.KeepAlive (lineString);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='bbox' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.MultiLineString']]"
		[Register ("bbox", "(Lcom/mapbox/geojson/MultiLineString;)[D", "")]
		public static unsafe double[] Bbox (global::Mapbox.Geojson.MultiLineString multiLineString)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The MultiLineString descriptor selects the Java overload for a set of lines.
				__args [0] = new JniArgumentValue (multiLineString == null ? IntPtr.Zero : ((global::Java.Lang.Object) multiLineString).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("bbox.(Lcom/mapbox/geojson/MultiLineString;)[D", __args);
				return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
				global::System.GC.KeepAlive (multiLineString);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='bbox' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.MultiPoint']]"
		[Register ("bbox", "(Lcom/mapbox/geojson/MultiPoint;)[D", "")]
		public static unsafe double[] Bbox (global::Mapbox.Geojson.MultiPoint multiPoint)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same steps as the other Bbox overloads, with the MultiPoint descriptor.
				__args [0] = new JniArgumentValue (multiPoint == null ? IntPtr.Zero : ((global::Java.Lang.Object) multiPoint).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("bbox.(Lcom/mapbox/geojson/MultiPoint;)[D", __args);
				return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
				global::System.GC.KeepAlive (multiPoint);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='bbox' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.MultiPolygon']]"
		[Register ("bbox", "(Lcom/mapbox/geojson/MultiPolygon;)[D", "")]
		public static unsafe double[] Bbox (global::Mapbox.Geojson.MultiPolygon multiPolygon)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same steps as the other Bbox overloads, with the MultiPolygon descriptor.
				__args [0] = new JniArgumentValue (multiPolygon == null ? IntPtr.Zero : ((global::Java.Lang.Object) multiPolygon).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("bbox.(Lcom/mapbox/geojson/MultiPolygon;)[D", __args);
				return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
				global::System.GC.KeepAlive (multiPolygon);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='bbox' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.Point']]"
		[Register ("bbox", "(Lcom/mapbox/geojson/Point;)[D", "")]
		public static unsafe double[] Bbox (global::Mapbox.Geojson.Point point)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A single Point still returns its result as a double[] through the same GetArray
				// copy.
				__args [0] = new JniArgumentValue (point == null ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("bbox.(Lcom/mapbox/geojson/Point;)[D", __args);
				return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
				global::System.GC.KeepAlive (point);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='bbox' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.Polygon']]"
		[Register ("bbox", "(Lcom/mapbox/geojson/Polygon;)[D", "")]
		public static unsafe double[] Bbox (global::Mapbox.Geojson.Polygon polygon)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same steps as the other Bbox overloads, with the Polygon descriptor.
				__args [0] = new JniArgumentValue (polygon == null ? IntPtr.Zero : ((global::Java.Lang.Object) polygon).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("bbox.(Lcom/mapbox/geojson/Polygon;)[D", __args);
				return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
				global::System.GC.KeepAlive (polygon);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='bboxPolygon' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.BoundingBox']]"
		[Register ("bboxPolygon", "(Lcom/mapbox/geojson/BoundingBox;)Lcom/mapbox/geojson/Feature;", "")]
		public static unsafe global::Mapbox.Geojson.Feature BboxPolygon (global::Mapbox.Geojson.BoundingBox boundingBox)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (boundingBox == null ? IntPtr.Zero : ((global::Java.Lang.Object) boundingBox).Handle);
				// The Feature reference Java returns is wrapped by GetObject below, which takes
				// ownership of it.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("bboxPolygon.(Lcom/mapbox/geojson/BoundingBox;)Lcom/mapbox/geojson/Feature;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Feature> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (boundingBox);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='bboxPolygon' and count(parameter)=3 and parameter[1][@type='com.mapbox.geojson.BoundingBox'] and parameter[2][@type='com.google.gson.JsonObject'] and parameter[3][@type='java.lang.String']]"
		[Register ("bboxPolygon", "(Lcom/mapbox/geojson/BoundingBox;Lcom/google/gson/JsonObject;Ljava/lang/String;)Lcom/mapbox/geojson/Feature;", "")]
		public static unsafe global::Mapbox.Geojson.Feature BboxPolygon (global::Mapbox.Geojson.BoundingBox boundingBox, global::GoogleGson.JsonObject? properties, string? id)
		{
			// Only id becomes a new Java local reference. boundingBox and properties already have
			// Java handles.
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (boundingBox == null ? IntPtr.Zero : ((global::Java.Lang.Object) boundingBox).Handle);
				// properties is nullable, and a null properties passes a zero handle.
				__args [1] = new JniArgumentValue (properties == null ? IntPtr.Zero : ((global::Java.Lang.Object) properties).Handle);
				__args [2] = new JniArgumentValue (native_id);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("bboxPolygon.(Lcom/mapbox/geojson/BoundingBox;Lcom/google/gson/JsonObject;Ljava/lang/String;)Lcom/mapbox/geojson/Feature;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Feature> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only native_id is deleted, because boundingBox and properties are existing peers
				// whose handles this method does not own.
				JNIEnv.DeleteLocalRef (native_id);
				global::System.GC.KeepAlive (boundingBox);
				global::System.GC.KeepAlive (properties);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='bboxPolygon' and count(parameter)=1 and parameter[1][@type='double[]']]"
		[Register ("bboxPolygon", "([D)Lcom/mapbox/geojson/Feature;", "")]
		public static unsafe global::Mapbox.Geojson.Feature BboxPolygon (double[]? bbox)
		{
			// NewArray copies bbox into a new Java double array held as a local reference.
			IntPtr native_bbox = JNIEnv.NewArray (bbox);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_bbox);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("bboxPolygon.([D)Lcom/mapbox/geojson/Feature;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Feature> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// When bbox is not null, CopyArray writes the Java array back into bbox, so any
				// element Java changed shows up in the caller's array. A null bbox skips both the
				// copy-back and the delete.
				if (bbox != null) {
					JNIEnv.CopyArray (native_bbox, bbox);
					JNIEnv.DeleteLocalRef (native_bbox);
				}
				global::System.GC.KeepAlive (bbox);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='bboxPolygon' and count(parameter)=3 and parameter[1][@type='double[]'] and parameter[2][@type='com.google.gson.JsonObject'] and parameter[3][@type='java.lang.String']]"
		[Register ("bboxPolygon", "([DLcom/google/gson/JsonObject;Ljava/lang/String;)Lcom/mapbox/geojson/Feature;", "")]
		public static unsafe global::Mapbox.Geojson.Feature BboxPolygon (double[]? bbox, global::GoogleGson.JsonObject? properties, string? id)
		{
			IntPtr native_bbox = JNIEnv.NewArray (bbox);
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_bbox);
				__args [1] = new JniArgumentValue (properties == null ? IntPtr.Zero : ((global::Java.Lang.Object) properties).Handle);
				__args [2] = new JniArgumentValue (native_id);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("bboxPolygon.([DLcom/google/gson/JsonObject;Ljava/lang/String;)Lcom/mapbox/geojson/Feature;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Feature> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (bbox != null) {
					// The copy-back has to come before DeleteLocalRef, because the Java array
					// cannot be read once its reference is gone.
					JNIEnv.CopyArray (native_bbox, bbox);
					JNIEnv.DeleteLocalRef (native_bbox);
				}
				// id's string reference is deleted whether or not bbox was null.
				JNIEnv.DeleteLocalRef (native_id);
				global::System.GC.KeepAlive (bbox);
				global::System.GC.KeepAlive (properties);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='bearing' and count(parameter)=2 and parameter[1][@type='com.mapbox.geojson.Point'] and parameter[2][@type='com.mapbox.geojson.Point']]"
		[Register ("bearing", "(Lcom/mapbox/geojson/Point;Lcom/mapbox/geojson/Point;)D", "")]
		public static unsafe double Bearing (global::Mapbox.Geojson.Point point1, global::Mapbox.Geojson.Point point2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (point1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) point1).Handle);
				// point1 fills slot 0 and point2 slot 1, as the descriptor lists them. Swapping
				// the arguments hands Java the points in the other order.
				__args [1] = new JniArgumentValue (point2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) point2).Handle);
				return _members.StaticMethods.InvokeDoubleMethod ("bearing.(Lcom/mapbox/geojson/Point;Lcom/mapbox/geojson/Point;)D", __args);
			} finally {
				// Both points are kept alive because both handles are read by Java during the
				// call.
				global::System.GC.KeepAlive (point1);
				global::System.GC.KeepAlive (point2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='center' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.Feature']]"
		[Register ("center", "(Lcom/mapbox/geojson/Feature;)Lcom/mapbox/geojson/Feature;", "")]
		public static unsafe global::Mapbox.Geojson.Feature Center (global::Mapbox.Geojson.Feature feature)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (feature == null ? IntPtr.Zero : ((global::Java.Lang.Object) feature).Handle);
				// The single-argument form sends no properties or id, so it reaches a different
				// Java overload from the three-argument form below.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("center.(Lcom/mapbox/geojson/Feature;)Lcom/mapbox/geojson/Feature;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Feature> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (feature);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='center' and count(parameter)=3 and parameter[1][@type='com.mapbox.geojson.Feature'] and parameter[2][@type='com.google.gson.JsonObject'] and parameter[3][@type='java.lang.String']]"
		[Register ("center", "(Lcom/mapbox/geojson/Feature;Lcom/google/gson/JsonObject;Ljava/lang/String;)Lcom/mapbox/geojson/Feature;", "")]
		public static unsafe global::Mapbox.Geojson.Feature Center (global::Mapbox.Geojson.Feature feature, global::GoogleGson.JsonObject? properties, string? id)
		{
			// The id string is the only reference this overload creates, and the finally deletes
			// it.
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (feature == null ? IntPtr.Zero : ((global::Java.Lang.Object) feature).Handle);
				__args [1] = new JniArgumentValue (properties == null ? IntPtr.Zero : ((global::Java.Lang.Object) properties).Handle);
				__args [2] = new JniArgumentValue (native_id);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("center.(Lcom/mapbox/geojson/Feature;Lcom/google/gson/JsonObject;Ljava/lang/String;)Lcom/mapbox/geojson/Feature;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Feature> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The string is deleted before the KeepAlive calls; the order among these cleanup
				// steps does not affect the result.
				JNIEnv.DeleteLocalRef (native_id);
				global::System.GC.KeepAlive (feature);
				global::System.GC.KeepAlive (properties);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='center' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.FeatureCollection']]"
		[Register ("center", "(Lcom/mapbox/geojson/FeatureCollection;)Lcom/mapbox/geojson/Feature;", "")]
		public static unsafe global::Mapbox.Geojson.Feature Center (global::Mapbox.Geojson.FeatureCollection featureCollection)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (featureCollection == null ? IntPtr.Zero : ((global::Java.Lang.Object) featureCollection).Handle);
				// Same shape as Center(Feature), with the FeatureCollection descriptor.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("center.(Lcom/mapbox/geojson/FeatureCollection;)Lcom/mapbox/geojson/Feature;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Feature> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (featureCollection);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='center' and count(parameter)=3 and parameter[1][@type='com.mapbox.geojson.FeatureCollection'] and parameter[2][@type='com.google.gson.JsonObject'] and parameter[3][@type='java.lang.String']]"
		[Register ("center", "(Lcom/mapbox/geojson/FeatureCollection;Lcom/google/gson/JsonObject;Ljava/lang/String;)Lcom/mapbox/geojson/Feature;", "")]
		public static unsafe global::Mapbox.Geojson.Feature Center (global::Mapbox.Geojson.FeatureCollection featureCollection, global::GoogleGson.JsonObject? properties, string? id)
		{
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// featureCollection and properties are both optional handles; a null for either is
				// sent as a zero handle.
				__args [0] = new JniArgumentValue (featureCollection == null ? IntPtr.Zero : ((global::Java.Lang.Object) featureCollection).Handle);
				__args [1] = new JniArgumentValue (properties == null ? IntPtr.Zero : ((global::Java.Lang.Object) properties).Handle);
				__args [2] = new JniArgumentValue (native_id);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("center.(Lcom/mapbox/geojson/FeatureCollection;Lcom/google/gson/JsonObject;Ljava/lang/String;)Lcom/mapbox/geojson/Feature;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Feature> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// As in the Feature overload, only the id string needs deleting.
				JNIEnv.DeleteLocalRef (native_id);
				global::System.GC.KeepAlive (featureCollection);
				global::System.GC.KeepAlive (properties);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='destination' and count(parameter)=4 and parameter[1][@type='com.mapbox.geojson.Point'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='java.lang.String']]"
		[Register ("destination", "(Lcom/mapbox/geojson/Point;DDLjava/lang/String;)Lcom/mapbox/geojson/Point;", "")]
		public static unsafe global::Mapbox.Geojson.Point Destination (global::Mapbox.Geojson.Point point, double distance, double bearing, string? units)
		{
			// units becomes a Java string local reference before the try, so the finally can
			// always delete it.
			IntPtr native_units = JNIEnv.NewString (units);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (point == null ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
				// distance and bearing are both doubles (DD in the descriptor), so nothing catches
				// them being swapped. Slot 1 must be distance and slot 2 bearing.
				__args [1] = new JniArgumentValue (distance);
				__args [2] = new JniArgumentValue (bearing);
				__args [3] = new JniArgumentValue (native_units);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("destination.(Lcom/mapbox/geojson/Point;DDLjava/lang/String;)Lcom/mapbox/geojson/Point;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the units string; point is kept alive below until the call is done.
				JNIEnv.DeleteLocalRef (native_units);
				global::System.GC.KeepAlive (point);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='distance' and count(parameter)=2 and parameter[1][@type='com.mapbox.geojson.Point'] and parameter[2][@type='com.mapbox.geojson.Point']]"
		[Register ("distance", "(Lcom/mapbox/geojson/Point;Lcom/mapbox/geojson/Point;)D", "")]
		public static unsafe double Distance (global::Mapbox.Geojson.Point point1, global::Mapbox.Geojson.Point point2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (point1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) point1).Handle);
				__args [1] = new JniArgumentValue (point2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) point2).Handle);
				// This overload sends no units string, and its two-point descriptor selects the
				// Java method without a units parameter.
				return _members.StaticMethods.InvokeDoubleMethod ("distance.(Lcom/mapbox/geojson/Point;Lcom/mapbox/geojson/Point;)D", __args);
			} finally {
				global::System.GC.KeepAlive (point1);
				global::System.GC.KeepAlive (point2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='distance' and count(parameter)=3 and parameter[1][@type='com.mapbox.geojson.Point'] and parameter[2][@type='com.mapbox.geojson.Point'] and parameter[3][@type='java.lang.String']]"
		[Register ("distance", "(Lcom/mapbox/geojson/Point;Lcom/mapbox/geojson/Point;Ljava/lang/String;)D", "")]
		public static unsafe double Distance (global::Mapbox.Geojson.Point point1, global::Mapbox.Geojson.Point point2, string? units)
		{
			// The units overload adds a third slot and a String in the descriptor; otherwise it
			// matches the two-argument form.
			IntPtr native_units = JNIEnv.NewString (units);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (point1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) point1).Handle);
				__args [1] = new JniArgumentValue (point2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) point2).Handle);
				__args [2] = new JniArgumentValue (native_units);
				return _members.StaticMethods.InvokeDoubleMethod ("distance.(Lcom/mapbox/geojson/Point;Lcom/mapbox/geojson/Point;Ljava/lang/String;)D", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_units);
				global::System.GC.KeepAlive (point1);
				global::System.GC.KeepAlive (point2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='envelope' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.GeoJson']]"
		[Register ("envelope", "(Lcom/mapbox/geojson/GeoJson;)Lcom/mapbox/geojson/Polygon;", "")]
		public static unsafe global::Mapbox.Geojson.Polygon Envelope (global::Mapbox.Geojson.IGeoJson geoJson)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (geoJson == null ? IntPtr.Zero : ((global::Java.Lang.Object) geoJson).Handle);
				// The Polygon reference Java returns is passed to GetObject, which takes ownership
				// and wraps it.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("envelope.(Lcom/mapbox/geojson/GeoJson;)Lcom/mapbox/geojson/Polygon;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Polygon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (geoJson);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='length' and count(parameter)=2 and parameter[1][@type='com.mapbox.geojson.LineString'] and parameter[2][@type='java.lang.String']]"
		[Register ("length", "(Lcom/mapbox/geojson/LineString;Ljava/lang/String;)D", "")]
		public static unsafe double Length (global::Mapbox.Geojson.LineString lineString, string? units)
		{
			// Every Length overload creates the units string first and deletes it in its finally.
			IntPtr native_units = JNIEnv.NewString (units);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (lineString == null ? IntPtr.Zero : ((global::Java.Lang.Object) lineString).Handle);
				__args [1] = new JniArgumentValue (native_units);
				// The result comes straight back as a double, so no return reference needs
				// releasing.
				return _members.StaticMethods.InvokeDoubleMethod ("length.(Lcom/mapbox/geojson/LineString;Ljava/lang/String;)D", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_units);
				global::System.GC.KeepAlive (lineString);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='length' and count(parameter)=2 and parameter[1][@type='com.mapbox.geojson.MultiLineString'] and parameter[2][@type='java.lang.String']]"
		[Register ("length", "(Lcom/mapbox/geojson/MultiLineString;Ljava/lang/String;)D", "")]
		public static unsafe double Length (global::Mapbox.Geojson.MultiLineString multiLineString, string? units)
		{
			IntPtr native_units = JNIEnv.NewString (units);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (multiLineString == null ? IntPtr.Zero : ((global::Java.Lang.Object) multiLineString).Handle);
				__args [1] = new JniArgumentValue (native_units);
				// The MultiLineString descriptor picks the Java length method for several lines.
				return _members.StaticMethods.InvokeDoubleMethod ("length.(Lcom/mapbox/geojson/MultiLineString;Ljava/lang/String;)D", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_units);
				global::System.GC.KeepAlive (multiLineString);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='length' and count(parameter)=2 and parameter[1][@type='com.mapbox.geojson.MultiPolygon'] and parameter[2][@type='java.lang.String']]"
		[Register ("length", "(Lcom/mapbox/geojson/MultiPolygon;Ljava/lang/String;)D", "")]
		public static unsafe double Length (global::Mapbox.Geojson.MultiPolygon multiPolygon, string? units)
		{
			IntPtr native_units = JNIEnv.NewString (units);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (multiPolygon == null ? IntPtr.Zero : ((global::Java.Lang.Object) multiPolygon).Handle);
				__args [1] = new JniArgumentValue (native_units);
				// The MultiPolygon descriptor picks the Java length method for several polygons.
				return _members.StaticMethods.InvokeDoubleMethod ("length.(Lcom/mapbox/geojson/MultiPolygon;Ljava/lang/String;)D", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_units);
				global::System.GC.KeepAlive (multiPolygon);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='length' and count(parameter)=2 and parameter[1][@type='com.mapbox.geojson.Polygon'] and parameter[2][@type='java.lang.String']]"
		[Register ("length", "(Lcom/mapbox/geojson/Polygon;Ljava/lang/String;)D", "")]
		public static unsafe double Length (global::Mapbox.Geojson.Polygon polygon, string? units)
		{
			IntPtr native_units = JNIEnv.NewString (units);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (polygon == null ? IntPtr.Zero : ((global::Java.Lang.Object) polygon).Handle);
				__args [1] = new JniArgumentValue (native_units);
				// The Polygon descriptor picks the Java length method for one polygon.
				return _members.StaticMethods.InvokeDoubleMethod ("length.(Lcom/mapbox/geojson/Polygon;Ljava/lang/String;)D", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_units);
				global::System.GC.KeepAlive (polygon);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='length' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.mapbox.geojson.Point&gt;'] and parameter[2][@type='java.lang.String']]"
		[Register ("length", "(Ljava/util/List;Ljava/lang/String;)D", "")]
		public static unsafe double Length (System.Collections.Generic.IList<global::Mapbox.Geojson.Point?> coords, string? units)
		{
			// coords is converted into a Java list local reference before units; both are deleted
			// in the finally.
			IntPtr native_coords = global::Android.Runtime.JavaList<global::Mapbox.Geojson.Point>.ToLocalJniHandle (coords);
			IntPtr native_units = JNIEnv.NewString (units);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_coords);
				__args [1] = new JniArgumentValue (native_units);
				// java/util/List in the descriptor carries no element type, since JNI descriptors
				// drop generic arguments.
				return _members.StaticMethods.InvokeDoubleMethod ("length.(Ljava/util/List;Ljava/lang/String;)D", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_coords);
				JNIEnv.DeleteLocalRef (native_units);
				global::System.GC.KeepAlive (coords);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='midpoint' and count(parameter)=2 and parameter[1][@type='com.mapbox.geojson.Point'] and parameter[2][@type='com.mapbox.geojson.Point']]"
		[Register ("midpoint", "(Lcom/mapbox/geojson/Point;Lcom/mapbox/geojson/Point;)Lcom/mapbox/geojson/Point;", "")]
		public static unsafe global::Mapbox.Geojson.Point Midpoint (global::Mapbox.Geojson.Point from, global::Mapbox.Geojson.Point to)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// from fills slot 0 and to fills slot 1, the order the descriptor fixes.
				__args [0] = new JniArgumentValue (from == null ? IntPtr.Zero : ((global::Java.Lang.Object) from).Handle);
				__args [1] = new JniArgumentValue (to == null ? IntPtr.Zero : ((global::Java.Lang.Object) to).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("midpoint.(Lcom/mapbox/geojson/Point;Lcom/mapbox/geojson/Point;)Lcom/mapbox/geojson/Point;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (from);
				global::System.GC.KeepAlive (to);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeasurement']/method[@name='square' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.BoundingBox']]"
		[Register ("square", "(Lcom/mapbox/geojson/BoundingBox;)Lcom/mapbox/geojson/BoundingBox;", "")]
		public static unsafe global::Mapbox.Geojson.BoundingBox Square (global::Mapbox.Geojson.BoundingBox boundingBox)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (boundingBox == null ? IntPtr.Zero : ((global::Java.Lang.Object) boundingBox).Handle);
				// The call returns a BoundingBox reference, which GetObject below wraps under
				// TransferLocalRef.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("square.(Lcom/mapbox/geojson/BoundingBox;)Lcom/mapbox/geojson/BoundingBox;", __args);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.BoundingBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (boundingBox);
			}
		}

		/// <summary>
		/// Binds this type to the Java class path com/mapbox/turf/TurfMeasurement. Every field and
		/// method lookup above goes through this table, so the path must match the Java class
		/// exactly. As a static readonly initializer, it runs before any static member is first
		/// used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/turf/TurfMeasurement", typeof (TurfMeasurement));
	}
}
