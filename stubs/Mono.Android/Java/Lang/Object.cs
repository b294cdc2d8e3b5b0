// Stand-in for the Android runtime (Mono.Android): Java.Lang Object, Throwable, RuntimeException, IllegalArgumentException, Class and Double (a Number).
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {
	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject {
		public Object (IntPtr handle, JniHandleOwnership transfer) => SetHandle (handle, transfer);

		~Object () => JniHandles.Delete (Handle);

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => null;

		/// <summary>
		/// Fixed to IntPtr.Zero and null here. In Mono.Android these give the class handle and type
		/// of java/lang/Object.
		/// </summary>
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => null;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) => Handle = JniHandles.Own (value, transfer);

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) => (T) TypeManager.GetObject (handle, transfer, typeof (T));

		/// <summary>
		/// jnienv is ignored here. Mono.Android first checks it against the current JNIEnv.
		/// </summary>
		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) => GetObject<T> (handle, transfer);

		public override string ToString () => JniHandles.Get (Handle)?.ToString ();
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw=true)]
	public class Throwable : System.Exception, IJavaObject {
		public Throwable (IntPtr handle, JniHandleOwnership transfer) => SetHandle (handle, transfer);

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => null;

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => null;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) => Handle = JniHandles.Own (value, transfer);

		public override string Message => JniHandles.Get (Handle) is System.Exception e ? e.Message : base.Message;
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw=true)]
	public class RuntimeException : Throwable {
		protected RuntimeException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/IllegalArgumentException", DoNotGenerateAcw=true)]
	public class IllegalArgumentException : RuntimeException {
		protected IllegalArgumentException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	// A java.lang.Class is the System.Type of the Java-side class.
	[Register ("java/lang/Class", DoNotGenerateAcw=true)]
	public sealed class Class : Object {
		internal Class (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public static Class FromType (Type type) =>
			new (JniHandles.New (JniHandles.JavaClass (type.GetCustomAttribute<RegisterAttribute> (false).Name)), JniHandleOwnership.TransferLocalRef);
	}

	[Register ("java/lang/Double", DoNotGenerateAcw=true)]
	public sealed class Double : Number {
		internal Double (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public Double (double value) : base (JniHandles.New (value), JniHandleOwnership.TransferLocalRef) { }
	}
}
