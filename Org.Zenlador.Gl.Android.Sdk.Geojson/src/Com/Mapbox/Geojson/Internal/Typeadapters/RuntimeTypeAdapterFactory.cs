/*
 * Exposes a Java Gson type-adapter factory to C# as a sealed wrapper whose members each forward
 * through JNI to the Java object. Instances come from the static Of overloads. These take the base
 * class and, optionally, a type field name and a flag. RegisterSubtype calls then add subtypes on
 * the returned factory, and Gson reaches the result through Create as an ITypeAdapterFactory. All
 * calls share the static _members table, which resolves Java methods from name-plus-signature
 * strings. Each method converts its arguments to JNI values, makes the call, wraps the returned
 * local reference, and keeps managed arguments alive until the call ends.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Mapbox.Geojson.Internal.Typeadapters {
	[global::Android.Runtime.Register ("com/mapbox/geojson/internal/typeadapters/RuntimeTypeAdapterFactory", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public sealed class RuntimeTypeAdapterFactory : global::Java.Lang.Object, global::GoogleGson.ITypeAdapterFactory {
		// class_ref returns the same Java class handle as ThresholdClass, since both read it from
		// _members.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The binding infrastructure reads _members through this override, so method lookups
			// target this Java class rather than the base Object's members.
			get { return _members; }
		}

		// ThresholdClass and ThresholdType both come from _members, so they always name this Java
		// class and this managed type as a pair.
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

		// The only constructor is internal and wraps an existing Java reference, with transfer
		// saying whether the wrapper takes over that reference; code outside the assembly gets
		// instances only from Of or from RegisterSubtype results.
		internal RuntimeTypeAdapterFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Built once per type from the Java class path and the managed type; every method here
		// resolves its Java method through this shared table.
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/mapbox/geojson/internal/typeadapters/RuntimeTypeAdapterFactory", typeof (RuntimeTypeAdapterFactory));

		// Metadata.xml XPath method reference: path="//package[@name='com.mapbox.geojson.internal.typeadapters']/class[@name='RuntimeTypeAdapterFactory']/method[@name='create' and count(parameter)=2 and parameter[1][@type='com.google.gson.Gson'] and parameter[2][@type='com.google.gson.reflect.TypeToken']]"
		[Register ("create", "(Lcom/google/gson/Gson;Lcom/google/gson/reflect/TypeToken;)Lcom/google/gson/TypeAdapter;", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"R"})]
		public unsafe global::GoogleGson.TypeAdapter Create (global::GoogleGson.Gson gson, global::GoogleGson.Reflect.TypeToken type)
		{
			// __id joins the Java method name and its JNI signature, and the signature must match
			// the Java method exactly for the lookup to succeed at call time.
			const string __id = "create.(Lcom/google/gson/Gson;Lcom/google/gson/reflect/TypeToken;)Lcom/google/gson/TypeAdapter;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// A null managed argument becomes IntPtr.Zero, so Java receives null; otherwise
				// the cast to Java.Lang.Object exposes the wrapper's JNI handle.
				__args [0] = new JniArgumentValue (gson == null ? IntPtr.Zero : ((global::Java.Lang.Object) gson).Handle);
				__args [1] = new JniArgumentValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				// InvokeAbstractObjectMethod dispatches virtually on the Java object, so the Java
				// implementation of create runs with the Gson instance and the type token.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns freeing it; under Gson's factory contract the Java side returns null for
				// types it does not handle.
				return global::Java.Lang.Object.GetObject<global::GoogleGson.TypeAdapter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive holds gson and type reachable until the JNI call has returned, so no
				// finalizer can release their handles while Java is still using them.
				global::System.GC.KeepAlive (gson);
				global::System.GC.KeepAlive (type);
			}
		}

		// Metadata.xml XPath method reference: path="//package[@name='com.mapbox.geojson.internal.typeadapters']/class[@name='RuntimeTypeAdapterFactory']/method[@name='of' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
		[Register ("of", "(Ljava/lang/Class;)Lcom/mapbox/geojson/internal/typeadapters/RuntimeTypeAdapterFactory;", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::Com.Mapbox.Geojson.Internal.Typeadapters.RuntimeTypeAdapterFactory Of (global::Java.Lang.Class baseType)
		{
			const string __id = "of.(Ljava/lang/Class;)Lcom/mapbox/geojson/internal/typeadapters/RuntimeTypeAdapterFactory;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (baseType == null ? IntPtr.Zero : ((global::Java.Lang.Object) baseType).Handle);
				// Static Java methods go through StaticMethods and take no instance, unlike Create
				// and RegisterSubtype, which pass this.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Geojson.Internal.Typeadapters.RuntimeTypeAdapterFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (baseType);
			}
		}

		// Metadata.xml XPath method reference: path="//package[@name='com.mapbox.geojson.internal.typeadapters']/class[@name='RuntimeTypeAdapterFactory']/method[@name='of' and count(parameter)=2 and parameter[1][@type='java.lang.Class&lt;T&gt;'] and parameter[2][@type='java.lang.String']]"
		[Register ("of", "(Ljava/lang/Class;Ljava/lang/String;)Lcom/mapbox/geojson/internal/typeadapters/RuntimeTypeAdapterFactory;", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::Com.Mapbox.Geojson.Internal.Typeadapters.RuntimeTypeAdapterFactory Of (global::Java.Lang.Class baseType, string typeFieldName)
		{
			const string __id = "of.(Ljava/lang/Class;Ljava/lang/String;)Lcom/mapbox/geojson/internal/typeadapters/RuntimeTypeAdapterFactory;";
			// typeFieldName is copied into a new Java string local reference before the try, and
			// the finally deletes it once the call returns, whether or not it threw.
			IntPtr native_typeFieldName = JNIEnv.NewString (typeFieldName);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (baseType == null ? IntPtr.Zero : ((global::Java.Lang.Object) baseType).Handle);
				__args [1] = new JniArgumentValue (native_typeFieldName);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Geojson.Internal.Typeadapters.RuntimeTypeAdapterFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_typeFieldName);
				global::System.GC.KeepAlive (baseType);
			}
		}

		// Metadata.xml XPath method reference: path="//package[@name='com.mapbox.geojson.internal.typeadapters']/class[@name='RuntimeTypeAdapterFactory']/method[@name='of' and count(parameter)=3 and parameter[1][@type='java.lang.Class&lt;T&gt;'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register ("of", "(Ljava/lang/Class;Ljava/lang/String;Z)Lcom/mapbox/geojson/internal/typeadapters/RuntimeTypeAdapterFactory;", "")]
		[Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::Com.Mapbox.Geojson.Internal.Typeadapters.RuntimeTypeAdapterFactory Of (global::Java.Lang.Class baseType, string typeFieldName, bool maintainType)
		{
			const string __id = "of.(Ljava/lang/Class;Ljava/lang/String;Z)Lcom/mapbox/geojson/internal/typeadapters/RuntimeTypeAdapterFactory;";
			IntPtr native_typeFieldName = JNIEnv.NewString (typeFieldName);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (baseType == null ? IntPtr.Zero : ((global::Java.Lang.Object) baseType).Handle);
				__args [1] = new JniArgumentValue (native_typeFieldName);
				// maintainType crosses as a JNI boolean, matching the Z at the end of the
				// signature's parameter list.
				__args [2] = new JniArgumentValue (maintainType);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Geojson.Internal.Typeadapters.RuntimeTypeAdapterFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_typeFieldName);
				global::System.GC.KeepAlive (baseType);
			}
		}

		// Metadata.xml XPath method reference: path="//package[@name='com.mapbox.geojson.internal.typeadapters']/class[@name='RuntimeTypeAdapterFactory']/method[@name='registerSubtype' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;? extends TT;&gt;']]"
		[Register ("registerSubtype", "(Ljava/lang/Class;)Lcom/mapbox/geojson/internal/typeadapters/RuntimeTypeAdapterFactory;", "")]
		public unsafe global::Com.Mapbox.Geojson.Internal.Typeadapters.RuntimeTypeAdapterFactory RegisterSubtype (global::Java.Lang.Class type)
		{
			// The parameter is a plain Java.Lang.Class, so the Java bound that the subtype extend
			// the factory's T is not checked on the C# side.
			const string __id = "registerSubtype.(Ljava/lang/Class;)Lcom/mapbox/geojson/internal/typeadapters/RuntimeTypeAdapterFactory;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				// Each RegisterSubtype call returns the factory, so a caller can chain several subtype
				// registrations.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Geojson.Internal.Typeadapters.RuntimeTypeAdapterFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (type);
			}
		}

		// Metadata.xml XPath method reference: path="//package[@name='com.mapbox.geojson.internal.typeadapters']/class[@name='RuntimeTypeAdapterFactory']/method[@name='registerSubtype' and count(parameter)=2 and parameter[1][@type='java.lang.Class&lt;? extends TT;&gt;'] and parameter[2][@type='java.lang.String']]"
		[Register ("registerSubtype", "(Ljava/lang/Class;Ljava/lang/String;)Lcom/mapbox/geojson/internal/typeadapters/RuntimeTypeAdapterFactory;", "")]
		public unsafe global::Com.Mapbox.Geojson.Internal.Typeadapters.RuntimeTypeAdapterFactory RegisterSubtype (global::Java.Lang.Class type, string label)
		{
			const string __id = "registerSubtype.(Ljava/lang/Class;Ljava/lang/String;)Lcom/mapbox/geojson/internal/typeadapters/RuntimeTypeAdapterFactory;";
			// label becomes a Java string local reference in the same way typeFieldName does in
			// Of; only this argument separates this overload from the one-argument form.
			IntPtr native_label = JNIEnv.NewString (label);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				__args [1] = new JniArgumentValue (native_label);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Mapbox.Geojson.Internal.Typeadapters.RuntimeTypeAdapterFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the label's local reference was created by this method, so only it is
				// freed.
				JNIEnv.DeleteLocalRef (native_label);
				global::System.GC.KeepAlive (type);
			}
		}

	}
}
