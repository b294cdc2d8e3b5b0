// Stand-in for the Android runtime (Mono.Android): JniPeerMembers finds a Java class's method or field by its JNI id and calls it through the handle table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop {
	public struct JniObjectReference {
		public JniObjectReference (IntPtr handle) => Handle = handle;
		public IntPtr Handle { get; }
	}

	public struct JniArgumentValue {
		internal readonly long l;
		internal readonly double d;
		public JniArgumentValue (IntPtr value) { l = value; d = 0; }
		public JniArgumentValue (int value) { l = value; d = 0; }
		public JniArgumentValue (bool value) { l = value ? 1 : 0; d = 0; }
		public JniArgumentValue (double value) { l = 0; d = value; }
	}

	public sealed class JniType {
		internal JniType (IntPtr handle) => PeerReference = new JniObjectReference (handle);
		public JniObjectReference PeerReference { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class JavaTypeParametersAttribute : Attribute {
		public JavaTypeParametersAttribute (string[] typeParameters) { }
	}

	public class JniPeerMembers {
		readonly string name;
		JniType type;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			name = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			StaticMethods = new JniStaticMethods (this);
			InstanceMethods = new JniInstanceMethods (this);
			StaticFields = new JniStaticFields (this);
		}

		public Type ManagedPeerType { get; }
		public JniType JniPeerType => type ??= new JniType (JniHandles.New (JavaClass));
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticFields StaticFields { get; }
		Type JavaClass => JniHandles.JavaClass (name);

		static List<string> Params (string sig)
		{
			var l = new List<string> ();
			for (int i = 1, s; sig [i] != ')'; l.Add (sig [s..i])) {
				for (s = i; sig [i] == '['; i++) ;
				i = sig [i] == 'L' ? sig.IndexOf (';', i) + 1 : i + 1;
			}
			return l;
		}

		static bool Match (Type p, string d) => d switch {
			"D" => p == typeof (double),
			"I" => p == typeof (int),
			"Z" => p == typeof (bool),
			"Ljava/lang/String;" => p == typeof (string),
			"Ljava/lang/Object;" => p == typeof (object),
			"Ljava/lang/Class;" => p == typeof (Type),
			"Ljava/lang/Double;" => p == typeof (double?),
			"Ljava/util/List;" => p.IsGenericType && p.GetGenericTypeDefinition () == typeof (List<>),
			_ when d [0] == '[' => p.IsArray && Match (p.GetElementType (), d [1..]),
			_ => p == JniHandles.JavaClass (d [1..^1]),
		};

		// A Java List arrives as a List<object> of Java objects; it is copied into the List<E> the method takes.
		static object Cast (object o, Type p)
		{
			if (o is not IList l || p.IsInstanceOfType (o) || !p.IsGenericType)
				return o;
			var r = (IList) Activator.CreateInstance (p);
			foreach (var e in l)
				r.Add (Cast (e, p.GetGenericArguments () [0]));
			return r;
		}

		static unsafe object [] Args (ParameterInfo [] ps, List<string> ds, JniArgumentValue* args) =>
			ps.Select ((p, i) => ds [i] switch {
				"D" => args [i].d,
				"I" => (int) args [i].l,
				"Z" => args [i].l != 0,
				_ => Cast (JniHandles.Get ((IntPtr) args [i].l), p.ParameterType),
			}).ToArray ();

		static bool Fits (MethodBase m, List<string> ds)
		{
			var ps = m.GetParameters ();
			return ps.Length == ds.Count && ps.Select ((p, i) => Match (p.ParameterType, ds [i])).All (b => b);
		}

		// A Java-side exception comes back as the binding type registered for its Java class.
		static object Call (Func<object> call)
		{
			try {
				return call ();
			} catch (TargetInvocationException e) when (e.InnerException is not Java.Lang.Throwable) {
				throw Java.Lang.Object.GetObject<Java.Lang.Throwable> (JniHandles.New (e.InnerException), JniHandleOwnership.TransferLocalRef);
			}
		}

		unsafe object Invoke (string id, IJavaObject self, JniArgumentValue* args)
		{
			var dot = id.IndexOf ('.');
			var (n, ds) = (id [..dot], Params (id [(dot + 1)..]));
			var target = self == null ? null : JniHandles.Get (self.Handle);
			var flags = BindingFlags.Public | (self == null ? BindingFlags.Static : BindingFlags.Instance);
			// The method is found by name and parameter descriptors on the managed class: the
			// first public match wins, and the return type in the id is ignored. JNI matches the
			// full signature, and where it raises Java's NoSuchMethodError this throws
			// MissingMethodException.
			var m = (target?.GetType () ?? JavaClass).GetMethods (flags).FirstOrDefault (m => m.Name == n && Fits (m, ds))
				?? throw new MissingMethodException (name, id);
			var values = Args (m.GetParameters (), ds, args);
			return Call (() => m.Invoke (target, values));
		}

		public sealed class JniStaticMethods {
			readonly JniPeerMembers m;
			internal JniStaticMethods (JniPeerMembers members) => m = members;
			public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) =>
				new (JniHandles.New (m.Invoke (encodedMember, null, parameters)));
			public unsafe double InvokeDoubleMethod (string encodedMember, JniArgumentValue* parameters) => (double) m.Invoke (encodedMember, null, parameters);
			public unsafe bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => (bool) m.Invoke (encodedMember, null, parameters);
		}

		public sealed class JniInstanceMethods {
			readonly JniPeerMembers m;
			internal JniInstanceMethods (JniPeerMembers members) => m = members;
			public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
				new (JniHandles.New (m.Invoke (encodedMember, self, parameters)));
			public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
				InvokeVirtualObjectMethod (encodedMember, self, parameters);
			public unsafe bool InvokeVirtualBooleanMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
				(bool) m.Invoke (encodedMember, self, parameters);
			public unsafe double InvokeAbstractDoubleMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters) =>
				(double) m.Invoke (encodedMember, self, parameters);

			/// <summary>
			/// declaringType is ignored, so the peer class is always constructed. Java.Interop
			/// instead allocates the Java type of declaringType when it differs from
			/// ManagedPeerType.
			/// </summary>
			public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				var ds = Params (constructorSignature);
				var c = m.JavaClass.GetConstructors ().FirstOrDefault (c => Fits (c, ds)) ?? throw new MissingMethodException (m.name, constructorSignature);
				var values = Args (c.GetParameters (), ds, parameters);
				return new (JniHandles.New (Call (() => c.Invoke (values))));
			}

			/// <summary>
			/// Empty here, because StartCreateInstance has already run the constructor. In
			/// Java.Interop this call runs the Java constructor for an object allocated for a
			/// subclass.
			/// </summary>
			public unsafe void FinishCreateInstance (string constructorSignature, IJavaObject self, JniArgumentValue* parameters) { }
		}

		public sealed class JniStaticFields {
			readonly JniPeerMembers m;
			internal JniStaticFields (JniPeerMembers members) => m = members;
			FieldInfo Field (string encodedMember) => m.JavaClass.GetField (encodedMember [..encodedMember.IndexOf ('.')]);
			public double GetDoubleValue (string encodedMember) => (double) Field (encodedMember).GetValue (null);
			public void SetValue (string encodedMember, double value) => Field (encodedMember).SetValue (null, value);
		}
	}
}
