/*
 * Exposes static Java geometry helpers to C# by forwarding each call through JNI to the static
 * methods of the Java class com/mapbox/turf/TurfMeta. Every overload packs its arguments into a
 * stack-allocated JniArgumentValue array, sending a null managed wrapper as a null Java reference.
 * It then invokes the Java method named by a "name.signature" string through the shared _members
 * table. The returned Java reference is wrapped as a managed list of Point or as a single Point,
 * and that wrapper takes over the local reference. Each finally block keeps the managed arguments
 * reachable until the Java call has returned.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Mapbox.Turf
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeta']"
	[global::Android.Runtime.Register ("com/mapbox/turf/TurfMeta", DoNotGenerateAcw=true)]
	public sealed class TurfMeta : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle for com/mapbox/turf/TurfMeta. It is read from the same _members table
		/// that ThresholdClass uses, so both properties name one Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this type's own member table instead of an inherited
		/// one, so member lookups made through the base class resolve against
		/// com/mapbox/turf/TurfMeta.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle this binding is tied to. It comes from _members, so
		/// changing the class name there changes this value too.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type recorded in _members, which is typeof(TurfMeta) as passed when
		/// the table is built.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor, and it is internal. It wraps an existing Java reference using the
		/// given ownership mode, so outside code cannot create instances and reaches the class only
		/// through its static methods.
		/// </summary>
		internal TurfMeta (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type from the JNI class name in slash form. Every property and static
		/// call in this class goes through it, so the name must match the Java class exactly for
		/// the lookups to succeed.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/turf/TurfMeta", typeof (TurfMeta));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeta']/method[@name='coordAll' and count(parameter)=2 and parameter[1][@type='com.mapbox.geojson.Feature'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("coordAll", "(Lcom/mapbox/geojson/Feature;Z)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Mapbox.Geojson.Point> CoordAll (global::Mapbox.Geojson.Feature feature, bool excludeWrapCoord)
		{
			try {
				// Two slots, in the order the signature lists them: the Feature handle, then the
				// flag as a JNI boolean (Z). The flag is passed through unchanged, and its meaning
				// is decided on the Java side.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null feature becomes IntPtr.Zero, which is a Java null. The cast to
				// Java.Lang.Object is what exposes the wrapper's JNI handle.
				__args [0] = new JniArgumentValue ((feature == null) ? IntPtr.Zero : ((global::Java.Lang.Object) feature).Handle);
				__args [1] = new JniArgumentValue (excludeWrapCoord);
				// The key is the Java method name plus its JNI signature. Here
				// "(Lcom/mapbox/geojson/Feature;Z)Ljava/util/List;" reads as a Feature and a
				// boolean in, and a java.util.List out. It must agree with the argument array in
				// both count and order.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("coordAll.(Lcom/mapbox/geojson/Feature;Z)Ljava/util/List;", __args);
				// TransferLocalRef hands the returned local reference to the list wrapper, so this
				// method does not delete that reference itself.
				return global::Android.Runtime.JavaList<global::Mapbox.Geojson.Point>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed feature reachable until after the JNI call, so its Java handle
				// is not released while the Java method may still be reading it.
				global::System.GC.KeepAlive (feature);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeta']/method[@name='coordAll' and count(parameter)=2 and parameter[1][@type='com.mapbox.geojson.FeatureCollection'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("coordAll", "(Lcom/mapbox/geojson/FeatureCollection;Z)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Mapbox.Geojson.Point> CoordAll (global::Mapbox.Geojson.FeatureCollection featureCollection, bool excludeWrapCoord)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Same packing as the Feature overload. Only the first slot's type and the
				// signature string differ, and those are what let JNI select this Java overload.
				__args [0] = new JniArgumentValue ((featureCollection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) featureCollection).Handle);
				__args [1] = new JniArgumentValue (excludeWrapCoord);
				// All overloads share the Java name coordAll, and the signature after the dot is
				// the only thing that separates them. A call copied from another overload without
				// changing this string would invoke the wrong Java method.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("coordAll.(Lcom/mapbox/geojson/FeatureCollection;Z)Ljava/util/List;", __args);
				return global::Android.Runtime.JavaList<global::Mapbox.Geojson.Point>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (featureCollection);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeta']/method[@name='coordAll' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.LineString']]"
		[global::Android.Runtime.Register ("coordAll", "(Lcom/mapbox/geojson/LineString;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Mapbox.Geojson.Point> CoordAll (global::Mapbox.Geojson.LineString lineString)
		{
			try {
				// One slot only, because this overload has no flag; this matches the one-parameter
				// signature "(Lcom/mapbox/geojson/LineString;)".
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((lineString == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lineString).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("coordAll.(Lcom/mapbox/geojson/LineString;)Ljava/util/List;", __args);
				return global::Android.Runtime.JavaList<global::Mapbox.Geojson.Point>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (lineString);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeta']/method[@name='coordAll' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.MultiLineString']]"
		[global::Android.Runtime.Register ("coordAll", "(Lcom/mapbox/geojson/MultiLineString;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Mapbox.Geojson.Point> CoordAll (global::Mapbox.Geojson.MultiLineString multiLineString)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((multiLineString == null) ? IntPtr.Zero : ((global::Java.Lang.Object) multiLineString).Handle);
				// The key differs from the LineString overload only in the parameter type,
				// MultiLineString, which is enough to select a different Java overload.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("coordAll.(Lcom/mapbox/geojson/MultiLineString;)Ljava/util/List;", __args);
				return global::Android.Runtime.JavaList<global::Mapbox.Geojson.Point>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (multiLineString);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeta']/method[@name='coordAll' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.MultiPoint']]"
		[global::Android.Runtime.Register ("coordAll", "(Lcom/mapbox/geojson/MultiPoint;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Mapbox.Geojson.Point> CoordAll (global::Mapbox.Geojson.MultiPoint multiPoint)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A MultiPoint is sent by its wrapper handle like every other geometry. No
				// conversion happens on the managed side.
				__args [0] = new JniArgumentValue ((multiPoint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) multiPoint).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("coordAll.(Lcom/mapbox/geojson/MultiPoint;)Ljava/util/List;", __args);
				return global::Android.Runtime.JavaList<global::Mapbox.Geojson.Point>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (multiPoint);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeta']/method[@name='coordAll' and count(parameter)=2 and parameter[1][@type='com.mapbox.geojson.MultiPolygon'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("coordAll", "(Lcom/mapbox/geojson/MultiPolygon;Z)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Mapbox.Geojson.Point> CoordAll (global::Mapbox.Geojson.MultiPolygon multiPolygon, bool excludeWrapCoord)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((multiPolygon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) multiPolygon).Handle);
				// excludeWrapCoord goes in the second slot as Z. Swapping the slots would no
				// longer match the signature's "(…MultiPolygon;Z)" order.
				__args [1] = new JniArgumentValue (excludeWrapCoord);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("coordAll.(Lcom/mapbox/geojson/MultiPolygon;Z)Ljava/util/List;", __args);
				return global::Android.Runtime.JavaList<global::Mapbox.Geojson.Point>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (multiPolygon);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeta']/method[@name='coordAll' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.Point']]"
		[global::Android.Runtime.Register ("coordAll", "(Lcom/mapbox/geojson/Point;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Mapbox.Geojson.Point> CoordAll (global::Mapbox.Geojson.Point point)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((point == null) ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("coordAll.(Lcom/mapbox/geojson/Point;)Ljava/util/List;", __args);
				// Even for a single Point input, the Java method returns a List, so the result is
				// still wrapped as IList<Point>.
				return global::Android.Runtime.JavaList<global::Mapbox.Geojson.Point>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (point);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeta']/method[@name='coordAll' and count(parameter)=2 and parameter[1][@type='com.mapbox.geojson.Polygon'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("coordAll", "(Lcom/mapbox/geojson/Polygon;Z)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Mapbox.Geojson.Point> CoordAll (global::Mapbox.Geojson.Polygon polygon, bool excludeWrapCoord)
		{
			try {
				// The stackalloc array lives only for this method call. That is enough, because
				// InvokeObjectMethod uses the pointer before it returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((polygon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) polygon).Handle);
				__args [1] = new JniArgumentValue (excludeWrapCoord);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("coordAll.(Lcom/mapbox/geojson/Polygon;Z)Ljava/util/List;", __args);
				return global::Android.Runtime.JavaList<global::Mapbox.Geojson.Point>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (polygon);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mapbox.turf']/class[@name='TurfMeta']/method[@name='getCoord' and count(parameter)=1 and parameter[1][@type='com.mapbox.geojson.Feature']]"
		[global::Android.Runtime.Register ("getCoord", "(Lcom/mapbox/geojson/Feature;)Lcom/mapbox/geojson/Point;", "")]
		public static unsafe global::Mapbox.Geojson.Point GetCoord (global::Mapbox.Geojson.Feature obj)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getCoord.(Lcom/mapbox/geojson/Feature;)Lcom/mapbox/geojson/Point;", __args);
				// Unlike the CoordAll overloads, this returns a single object. GetObject wraps the
				// returned handle as a Point that owns the local reference, and it yields null
				// when the Java method returns null.
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.Point> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// obj is the only managed argument here, so it is the only one kept alive.
				global::System.GC.KeepAlive (obj);
			}
		}
	}
}
