// Stand-in for the Android runtime (Mono.Android): TypeManager keeps the bindings' type registrations and makes the binding object for a Java object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop {
	public static class TypeManager {
		static readonly Dictionary<string, List<Converter<string, Type>>> packages = new ();
		static readonly HashSet<Assembly> registered = new ();
		static readonly Dictionary<string, Type> own = typeof (TypeManager).Assembly.GetTypes ()
			.Where (t => t.IsDefined (typeof (RegisterAttribute), false))
			.ToDictionary (t => t.GetCustomAttribute<RegisterAttribute> (false).Name);

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages)
				for (int i = 0; i < packages.Length; i++) {
					if (!TypeManager.packages.TryGetValue (packages [i], out var l))
						TypeManager.packages [packages [i]] = l = new ();
					l.Add (lookups [i]);
				}
		}

		/// <summary>
		/// Scans linearly for the first "javaType:" entry, so the order of the array does not
		/// matter. Mono.Android binary-searches, so there the mappings must be sorted.
		/// </summary>
		public static string LookupTypeMapping (string[] mappings, string javaType) =>
			mappings.FirstOrDefault (m => m.StartsWith (javaType + ":", StringComparison.Ordinal))?.Substring (javaType.Length + 1);

		// Every loaded assembly's Java.Interop.__TypeRegistrations.RegisterPackages runs once, at its first lookup.
		static Type Lookup (string jniName)
		{
			lock (registered)
				foreach (var a in AppDomain.CurrentDomain.GetAssemblies ().Where (registered.Add))
					a.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)?.Invoke (null, null);
			if (own.TryGetValue (jniName, out var t))
				return t;
			var slash = jniName.LastIndexOf ('/');
			lock (packages)
				return slash > 0 && packages.TryGetValue (jniName [..slash], out var l) ? l.Select (f => f (jniName)).FirstOrDefault (b => b != null) : null;
		}

		// The binding type is the registered one of the Java object's class or of its nearest registered superclass.
		internal static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type target)
		{
			var o = JniHandles.Get (handle);
			if (o == null)
				return null;
			var bt = Supers (o.GetType ()).Select (t => Lookup (JniHandles.JniName (t)))
				.FirstOrDefault (b => b != null && target.IsAssignableFrom (b)) ?? target;
			return Activator.CreateInstance (bt, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
				new object [] { JniHandles.Own (handle, transfer), JniHandleOwnership.TransferLocalRef }, null);
		}

		static IEnumerable<Type> Supers (Type t)
		{
			for (; t != null; t = t.BaseType)
				yield return t;
		}
	}
}
