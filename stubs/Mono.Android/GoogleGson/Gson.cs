// Stand-in for the Android runtime (Mono.Android): the GoogleGson binding types Gson, TypeAdapter, JsonObject, ITypeAdapterFactory and Reflect.TypeToken.
using System;
using Android.Runtime;
using Java.Interop;

namespace GoogleGson {
	[Register ("com/google/gson/Gson", DoNotGenerateAcw=true)]
	public sealed class Gson : Java.Lang.Object {
		/// <summary>
		/// No class here overrides JniPeerMembers to return _members, so that property gives null.
		/// Generated Xamarin bindings return their peer members from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/gson/Gson", typeof (Gson));

		internal Gson (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Unlike a generated Xamarin binding, this constructor does not return early when a handle
		/// already exists, and it does not call FinishCreateInstance after StartCreateInstance.
		/// </summary>
		public unsafe Gson () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) =>
			SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("com/google/gson/JsonObject", DoNotGenerateAcw=true)]
	public sealed class JsonObject : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/gson/JsonObject", typeof (JsonObject));

		internal JsonObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public unsafe JsonObject () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) =>
			SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("com/google/gson/TypeAdapter", DoNotGenerateAcw=true)]
	public class TypeAdapter : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/gson/TypeAdapter", typeof (TypeAdapter));

		protected TypeAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public unsafe string ToJson (Java.Lang.Object value)
		{
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("toJson.(Ljava/lang/Object;)Ljava/lang/String;", this, __args);
			GC.KeepAlive (value);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		public unsafe Java.Lang.Object FromJson (string json)
		{
			IntPtr native_json = JNIEnv.NewString (json);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("fromJson.(Ljava/lang/String;)Ljava/lang/Object;", this, __args);
				return Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_json);
			}
		}
	}

	[Register ("com/google/gson/TypeAdapterFactory", "", "GoogleGson.ITypeAdapterFactoryInvoker")]
	public interface ITypeAdapterFactory : IJavaObject {
		TypeAdapter Create (Gson gson, Reflect.TypeToken type);
	}
}

namespace GoogleGson.Reflect {
	[Register ("com/google/gson/reflect/TypeToken", DoNotGenerateAcw=true)]
	public sealed class TypeToken : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/gson/reflect/TypeToken", typeof (TypeToken));

		internal TypeToken (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static unsafe TypeToken Get (Java.Lang.Class type)
		{
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (type == null ? IntPtr.Zero : type.Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("get.(Ljava/lang/Class;)Lcom/google/gson/reflect/TypeToken;", __args);
			GC.KeepAlive (type);
			return Java.Lang.Object.GetObject<TypeToken> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
