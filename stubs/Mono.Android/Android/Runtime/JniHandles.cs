// Stand-in for the Android runtime (Mono.Android): the handle table of Java-side objects (managed objects of MapboxJava) and Java class lookup.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Android.Runtime {
	static class JniHandles {
		static readonly ConcurrentDictionary<IntPtr, object> table = new ();
		static readonly ConcurrentDictionary<string, Type> classes = new ();
		static long next;

		internal static IntPtr New (object o)
		{
			if (o == null)
				return IntPtr.Zero;
			var h = (IntPtr) Interlocked.Increment (ref next);
			table [h] = o;
			return h;
		}

		internal static object Get (IntPtr h) => h == IntPtr.Zero ? null : table [h];

		internal static void Delete (IntPtr h) => table.TryRemove (h, out _);

		internal static IntPtr Own (IntPtr h, JniHandleOwnership transfer) => transfer == JniHandleOwnership.DoNotTransfer ? New (Get (h)) : h;

		// "com/mapbox/geojson/Point" is the managed class com.mapbox.geojson.Point of MapboxJava.
		internal static Type JavaClass (string jniName) => classes.GetOrAdd (jniName, n => {
			n = n.Replace ('/', '.').Replace ('$', '+');
			return Find (n) ?? (Assembly.Load ("MapboxJava").GetType (n) ?? throw new TypeLoadException (jniName));
		});

		static Type Find (string name) => AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (name)).FirstOrDefault (t => t != null);

		internal static string JniName (Type t) => t == typeof (double) ? "java/lang/Double"
			: typeof (Type).IsAssignableFrom (t) ? "java/lang/Class"
			: t == typeof (string) ? "java/lang/String"
			: t.FullName.Replace ('.', '/').Replace ('+', '$');
	}
}
