// Stand-in for the Android runtime (Mono.Android): JNIEnv, JavaList<T>, RegisterAttribute, XAPeerMembers and the other Android.Runtime types the bindings call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Android.Runtime {
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject {
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) => Name = name;
		public RegisterAttribute (string name, string signature, string connector) : this (name) { }
		public string Name { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public class XAPeerMembers : Java.Interop.JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	}

	public static class JNINativeWrapper {
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class JNIEnv {
		public static IntPtr NewString (string text) => JniHandles.New (text);

		public static string GetString (IntPtr handle, JniHandleOwnership transfer) => (string) Take (handle, transfer);

		public static void DeleteLocalRef (IntPtr handle) => JniHandles.Delete (handle);

		public static IntPtr NewArray<T> (T[] array) => JniHandles.New (array?.Clone ());

		public static void CopyArray<T> (IntPtr src, T[] dest) => Array.Copy ((T[]) JniHandles.Get (src), dest, dest.Length);

		public static Array GetArray (IntPtr handle, JniHandleOwnership transfer, Type elementType) => (Array) ((Array) Take (handle, transfer))?.Clone ();

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : JniHandles.New (JniHandles.Get (value.Handle));

		internal static object Take (IntPtr handle, JniHandleOwnership transfer)
		{
			var o = JniHandles.Get (handle);
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JniHandles.Delete (handle);
			return o;
		}
	}

	public class JavaList<T> {
		public static IntPtr ToLocalJniHandle (IList<T> items) => JniHandles.New (ToJava (items));

		static object ToJava (object o) => o is IJavaObject j ? JniHandles.Get (j.Handle)
			: o is IEnumerable e and not string ? e.Cast<object> ().Select (ToJava).ToList () : o;

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) =>
			((IList) JNIEnv.Take (handle, transfer))?.Cast<object> ()
				.Select (o => Java.Lang.Object.GetObject<T> (JniHandles.New (o), JniHandleOwnership.TransferLocalRef)).ToList ();
	}
}
