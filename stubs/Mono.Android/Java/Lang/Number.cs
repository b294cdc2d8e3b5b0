// Stand-in for the Android runtime (Mono.Android): Java.Lang.Number, the base of Double and the result of Feature.GetNumberProperty.
using System;
using Android.Runtime;

namespace Java.Lang {
	[Register ("java/lang/Number", DoNotGenerateAcw=true)]
	public class Number : Object {
		protected Number (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public double DoubleValue () => Convert.ToDouble (JniHandles.Get (Handle));
	}
}
