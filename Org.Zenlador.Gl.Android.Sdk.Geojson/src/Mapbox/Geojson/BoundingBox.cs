/*
 * Managed proxy for the Java GeoJSON BoundingBox class. The static factory and the four edge
 * readers each call the Java method named by their id string through the shared peer members.
 * Instances wrap a Java reference, created either by the runtime or by FromLngLats.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Mapbox.Geojson {
	[global::Android.Runtime.Register ("com/mapbox/geojson/BoundingBox", DoNotGenerateAcw=true)]
	public sealed class BoundingBox : global::Java.Lang.Object {
		/// <summary>
		/// Peer members bound to the Java class name; every call below looks up its method here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/geojson/BoundingBox", typeof (BoundingBox));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java reference; transfer says who releases the handle.
		/// </summary>
		internal BoundingBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("fromLngLats", "(DDDD)Lcom/mapbox/geojson/BoundingBox;", "")]
		public static unsafe global::Mapbox.Geojson.BoundingBox FromLngLats (double west, double south, double east, double north)
		{
			// The id is the Java method name plus its JNI signature: four doubles in, a
			// BoundingBox out.
			const string __id = "fromLngLats.(DDDD)Lcom/mapbox/geojson/BoundingBox;";
			try {
				// The arguments fill the signature's four double slots in order: west, south,
				// east, north.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (west);
				__args [1] = new JniArgumentValue (south);
				__args [2] = new JniArgumentValue (east);
				__args [3] = new JniArgumentValue (north);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference over to the wrapper, which
				// then releases it.
				return global::Java.Lang.Object.GetObject<global::Mapbox.Geojson.BoundingBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("west", "()D", "")]
		public unsafe double West ()
		{
			const string __id = "west.()D";
			try {
				// Calls the Java method on this object and returns its double; ()D means it takes
				// no arguments.
				return _members.InstanceMethods.InvokeAbstractDoubleMethod (__id, this, null);
			} finally {
			}
		}

		[Register ("south", "()D", "")]
		public unsafe double South ()
		{
			const string __id = "south.()D";
			try {
				return _members.InstanceMethods.InvokeAbstractDoubleMethod (__id, this, null);
			} finally {
			}
		}

		[Register ("east", "()D", "")]
		public unsafe double East ()
		{
			const string __id = "east.()D";
			try {
				return _members.InstanceMethods.InvokeAbstractDoubleMethod (__id, this, null);
			} finally {
			}
		}

		[Register ("north", "()D", "")]
		public unsafe double North ()
		{
			const string __id = "north.()D";
			try {
				return _members.InstanceMethods.InvokeAbstractDoubleMethod (__id, this, null);
			} finally {
			}
		}
	}
}
