/*
 * Wraps the Java classes LineIntersectsResult and its nested Builder, so managed code can read a
 * result's two nullable Double values and two boolean flags, and can build new results or copy
 * existing ones. Each managed method calls its Java counterpart through the class's
 * JniPeerMembers, using a "name.signature" id. A returned object reference becomes a managed peer
 * that takes over the local reference. For each virtual method, a static n_ callback, created once
 * by its handler getter, lets calls that start in Java reach managed overrides. No public
 * constructor exists, so results start from InvokeBuilder, then the setters, then Build, or from
 * ToBuilder on an existing result.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Mapbox.Turf.Models {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.turf.models']/class[@name='LineIntersectsResult']"
	[global::Android.Runtime.Register ("com/mapbox/turf/models/LineIntersectsResult", DoNotGenerateAcw=true)]
	public class LineIntersectsResult : global::Java.Lang.Object {
		/// <summary>
		/// One per class and shared by all instances. It resolves the Java class by this JNI name
		/// and caches method ids, so each __id string must match the Java method's name and
		/// signature exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/turf/models/LineIntersectsResult", typeof (LineIntersectsResult));

		/// <summary>
		/// JNI handle of the Java class itself, not of any instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Matches the same Java class as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps an existing Java object. transfer decides whether this peer takes over
		/// javaReference or leaves it with the caller.
		/// </summary>
		protected LineIntersectsResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// A static Java method, so no instance is needed. Each call yields a separate Java
		/// builder.
		/// </summary>
		[Register ("builder", "()Lcom/mapbox/turf/models/LineIntersectsResult$Builder;", "")]
		public static unsafe global::Mapbox.Turf.Models.LineIntersectsResult.Builder InvokeBuilder ()
		{
			const string __id = "builder.()Lcom/mapbox/turf/models/LineIntersectsResult$Builder;";
			try {
				// null means the Java method takes no arguments.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef lets the wrapper own the local reference that Java returned.
				// The caller does not release it separately.
				return global::Java.Lang.Object.GetObject<global::Mapbox.Turf.Models.LineIntersectsResult.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Created on first request and reused afterwards. An unsynchronized race here only builds
		/// an equivalent delegate twice.
		/// </summary>
		static Delegate? cb_horizontalIntersection;
#pragma warning disable 0169
		static Delegate GetHorizontalIntersectionHandler ()
		{
			if (cb_horizontalIntersection == null)
				cb_horizontalIntersection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_HorizontalIntersection);
			return cb_horizontalIntersection;
		}

		/// <summary>
		/// Entry point for calls that start in Java. DoNotTransfer is used because native__this
		/// belongs to the Java caller. The null-forgiving operator assumes the peer exists.
		/// </summary>
		static IntPtr n_HorizontalIntersection (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.Turf.Models.LineIntersectsResult __this = global::Java.Lang.Object.GetObject<global::Mapbox.Turf.Models.LineIntersectsResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result, or null, goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.HorizontalIntersection ());
		}
#pragma warning restore 0169

		/// <summary>
		/// The third attribute argument names the handler getter above, which links a managed
		/// override of this method to Java callers.
		/// </summary>
		[Register ("horizontalIntersection", "()Ljava/lang/Double;", "GetHorizontalIntersectionHandler")]
		public virtual unsafe global::Java.Lang.Double? HorizontalIntersection ()
		{
			const string __id = "horizontalIntersection.()Ljava/lang/Double;";
			try {
				// Virtual dispatch, so a Java subclass override of horizontalIntersection is the
				// one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java method returns a boxed Double, so the managed result is null when Java
				// returns null rather than a number.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_onLine1;
#pragma warning disable 0169
		static Delegate GetOnLine1Handler ()
		{
			if (cb_onLine1 == null)
				cb_onLine1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_OnLine1);
			return cb_onLine1;
		}

		static bool n_OnLine1 (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.Turf.Models.LineIntersectsResult __this = global::Java.Lang.Object.GetObject<global::Mapbox.Turf.Models.LineIntersectsResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OnLine1 ();
		}
#pragma warning restore 0169

		[Register ("onLine1", "()Z", "GetOnLine1Handler")]
		public virtual unsafe bool OnLine1 ()
		{
			const string __id = "onLine1.()Z";
			try {
				// A primitive boolean comes back by value, so no reference needs wrapping or
				// releasing.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate? cb_onLine2;
#pragma warning disable 0169
		static Delegate GetOnLine2Handler ()
		{
			if (cb_onLine2 == null)
				cb_onLine2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_OnLine2);
			return cb_onLine2;
		}

		static bool n_OnLine2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.Turf.Models.LineIntersectsResult __this = global::Java.Lang.Object.GetObject<global::Mapbox.Turf.Models.LineIntersectsResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same pattern as n_OnLine1. A primitive result goes back to Java without conversion
			// to a handle.
			return __this.OnLine2 ();
		}
#pragma warning restore 0169

		[Register ("onLine2", "()Z", "GetOnLine2Handler")]
		public virtual unsafe bool OnLine2 ()
		{
			const string __id = "onLine2.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate? cb_toBuilder;
#pragma warning disable 0169
		static Delegate GetToBuilderHandler ()
		{
			if (cb_toBuilder == null)
				cb_toBuilder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToBuilder);
			return cb_toBuilder;
		}

		static IntPtr n_ToBuilder (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.Turf.Models.LineIntersectsResult __this = global::Java.Lang.Object.GetObject<global::Mapbox.Turf.Models.LineIntersectsResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same callback pattern as n_HorizontalIntersection, applied to the builder that
			// ToBuilder returns.
			return JNIEnv.ToLocalJniHandle (__this.ToBuilder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns a new builder wrapper; changes made through it leave this result as it is, and
		/// Build yields a separate instance.
		/// </summary>
		[Register ("toBuilder", "()Lcom/mapbox/turf/models/LineIntersectsResult$Builder;", "GetToBuilderHandler")]
		public virtual unsafe global::Mapbox.Turf.Models.LineIntersectsResult.Builder ToBuilder ()
		{
			const string __id = "toBuilder.()Lcom/mapbox/turf/models/LineIntersectsResult$Builder;";
			try {
				// Runs the Java toBuilder for this instance; the copy semantics come from Java.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Mapbox.Turf.Models.LineIntersectsResult.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_verticalIntersection;
#pragma warning disable 0169
		static Delegate GetVerticalIntersectionHandler ()
		{
			if (cb_verticalIntersection == null)
				cb_verticalIntersection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_VerticalIntersection);
			return cb_verticalIntersection;
		}

		static IntPtr n_VerticalIntersection (IntPtr jnienv, IntPtr native__this)
		{
			global::Mapbox.Turf.Models.LineIntersectsResult __this = global::Java.Lang.Object.GetObject<global::Mapbox.Turf.Models.LineIntersectsResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.VerticalIntersection ());
		}
#pragma warning restore 0169

		[Register ("verticalIntersection", "()Ljava/lang/Double;", "GetVerticalIntersectionHandler")]
		public virtual unsafe global::Java.Lang.Double? VerticalIntersection ()
		{
			const string __id = "verticalIntersection.()Ljava/lang/Double;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same nullable Double handling as HorizontalIntersection.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.mapbox.turf.models']/class[@name='LineIntersectsResult.Builder']"
		[global::Android.Runtime.Register ("com/mapbox/turf/models/LineIntersectsResult$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Separate from the outer class's _members. It resolves the nested Java class, whose
			/// JNI name uses '$', and holds Builder's own method ids.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/mapbox/turf/models/LineIntersectsResult$Builder", typeof (Builder));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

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
			/// Like the outer constructor, it only wraps an existing Java builder. InvokeBuilder
			/// and ToBuilder supply those builders.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate? cb_build;
#pragma warning disable 0169
			/// <summary>
			/// Lets a managed subclass that overrides Build answer Java calls to build.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Mapbox.Turf.Models.LineIntersectsResult.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Turf.Models.LineIntersectsResult.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Hands Java a fresh local reference to the result that the managed Build returns.
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			[Register ("build", "()Lcom/mapbox/turf/models/LineIntersectsResult;", "GetBuildHandler")]
			public virtual unsafe global::Mapbox.Turf.Models.LineIntersectsResult Build ()
			{
				const string __id = "build.()Lcom/mapbox/turf/models/LineIntersectsResult;";
				try {
					// Values not set before this call keep whatever defaults or checks the Java
					// build applies.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Mapbox.Turf.Models.LineIntersectsResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate? cb_horizontalIntersection_Ljava_lang_Double_;
#pragma warning disable 0169
			static Delegate GetHorizontalIntersection_Ljava_lang_Double_Handler ()
			{
				if (cb_horizontalIntersection_Ljava_lang_Double_ == null)
					cb_horizontalIntersection_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_HorizontalIntersection_Ljava_lang_Double_);
				return cb_horizontalIntersection_Ljava_lang_Double_;
			}

			static IntPtr n_HorizontalIntersection_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_horizontalIntersection)
			{
				global::Mapbox.Turf.Models.LineIntersectsResult.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Turf.Models.LineIntersectsResult.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The argument reference belongs to the Java caller, so it is not taken over. A
				// null Java Double stays null for the managed override.
				global::Java.Lang.Double? horizontalIntersection = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_horizontalIntersection, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.HorizontalIntersection (horizontalIntersection));
			}
#pragma warning restore 0169

			[Register ("horizontalIntersection", "(Ljava/lang/Double;)Lcom/mapbox/turf/models/LineIntersectsResult$Builder;", "GetHorizontalIntersection_Ljava_lang_Double_Handler")]
			public virtual unsafe global::Mapbox.Turf.Models.LineIntersectsResult.Builder HorizontalIntersection (global::Java.Lang.Double? horizontalIntersection)
			{
				const string __id = "horizontalIntersection.(Ljava/lang/Double;)Lcom/mapbox/turf/models/LineIntersectsResult$Builder;";
				try {
					// Space on the stack for exactly one JNI argument; it is valid only during
					// this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null managed Double becomes IntPtr.Zero, which Java receives as a null
					// Double and so clears the value.
					__args [0] = new JniArgumentValue ((horizontalIntersection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) horizontalIntersection).Handle);
					// Returns a builder, so calls can be chained. Chain on the returned wrapper
					// rather than assuming it is the same managed object.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Mapbox.Turf.Models.LineIntersectsResult.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the argument's wrapper reachable until the JNI call returns, so its
					// handle cannot be released mid-call.
					GC.KeepAlive (horizontalIntersection);
				}
			}

			static Delegate? cb_onLine1_Z;
#pragma warning disable 0169
			static Delegate GetOnLine1_ZHandler ()
			{
				if (cb_onLine1_Z == null)
					cb_onLine1_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_OnLine1_Z);
				return cb_onLine1_Z;
			}

			/// <summary>
			/// Java passes a primitive boolean, so the flag arrives as a plain bool with no handle
			/// lookup.
			/// </summary>
			static IntPtr n_OnLine1_Z (IntPtr jnienv, IntPtr native__this, bool onLine1)
			{
				global::Mapbox.Turf.Models.LineIntersectsResult.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Turf.Models.LineIntersectsResult.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.OnLine1 (onLine1));
			}
#pragma warning restore 0169

			[Register ("onLine1", "(Z)Lcom/mapbox/turf/models/LineIntersectsResult$Builder;", "GetOnLine1_ZHandler")]
			public virtual unsafe global::Mapbox.Turf.Models.LineIntersectsResult.Builder OnLine1 (bool onLine1)
			{
				const string __id = "onLine1.(Z)Lcom/mapbox/turf/models/LineIntersectsResult$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is passed by value; unlike the Double setters, no object is held
					// alive afterwards.
					__args [0] = new JniArgumentValue (onLine1);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Mapbox.Turf.Models.LineIntersectsResult.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate? cb_onLine2_Z;
#pragma warning disable 0169
			static Delegate GetOnLine2_ZHandler ()
			{
				if (cb_onLine2_Z == null)
					cb_onLine2_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_OnLine2_Z);
				return cb_onLine2_Z;
			}

			static IntPtr n_OnLine2_Z (IntPtr jnienv, IntPtr native__this, bool onLine2)
			{
				global::Mapbox.Turf.Models.LineIntersectsResult.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Turf.Models.LineIntersectsResult.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Same as n_OnLine1_Z, for the second flag.
				return JNIEnv.ToLocalJniHandle (__this.OnLine2 (onLine2));
			}
#pragma warning restore 0169

			[Register ("onLine2", "(Z)Lcom/mapbox/turf/models/LineIntersectsResult$Builder;", "GetOnLine2_ZHandler")]
			public virtual unsafe global::Mapbox.Turf.Models.LineIntersectsResult.Builder OnLine2 (bool onLine2)
			{
				const string __id = "onLine2.(Z)Lcom/mapbox/turf/models/LineIntersectsResult$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Same single-argument pattern as OnLine1.
					__args [0] = new JniArgumentValue (onLine2);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Mapbox.Turf.Models.LineIntersectsResult.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static Delegate? cb_verticalIntersection_Ljava_lang_Double_;
#pragma warning disable 0169
			static Delegate GetVerticalIntersection_Ljava_lang_Double_Handler ()
			{
				if (cb_verticalIntersection_Ljava_lang_Double_ == null)
					cb_verticalIntersection_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_VerticalIntersection_Ljava_lang_Double_);
				return cb_verticalIntersection_Ljava_lang_Double_;
			}

			static IntPtr n_VerticalIntersection_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_verticalIntersection)
			{
				global::Mapbox.Turf.Models.LineIntersectsResult.Builder __this = global::Java.Lang.Object.GetObject<global::Mapbox.Turf.Models.LineIntersectsResult.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Double? verticalIntersection = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_verticalIntersection, JniHandleOwnership.DoNotTransfer);
				// Mirrors the horizontal callback. The argument is not taken over, and the builder
				// goes back as a new local reference.
				return JNIEnv.ToLocalJniHandle (__this.VerticalIntersection (verticalIntersection));
			}
#pragma warning restore 0169

			[Register ("verticalIntersection", "(Ljava/lang/Double;)Lcom/mapbox/turf/models/LineIntersectsResult$Builder;", "GetVerticalIntersection_Ljava_lang_Double_Handler")]
			public virtual unsafe global::Mapbox.Turf.Models.LineIntersectsResult.Builder VerticalIntersection (global::Java.Lang.Double? verticalIntersection)
			{
				const string __id = "verticalIntersection.(Ljava/lang/Double;)Lcom/mapbox/turf/models/LineIntersectsResult$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// As with HorizontalIntersection, passing null sends a Java null and clears
					// the value.
					__args [0] = new JniArgumentValue ((verticalIntersection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) verticalIntersection).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Mapbox.Turf.Models.LineIntersectsResult.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Holds the argument's wrapper until the JNI call has used its handle.
					GC.KeepAlive (verticalIntersection);
				}
			}

		}
	}
}
