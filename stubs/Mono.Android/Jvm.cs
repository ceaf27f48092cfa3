// Stand-in for the JVM of an Android phone (a host these machines lack): a small in-process "JVM" that the
// generated bindings' JNI calls reach. It keeps a handle table (handle -> Java object, string, array, list,
// stream), Java classes registered by name (C# classes marked [JavaClass], Java enums by their constants),
// runs a "name.(signature)" call on the class's C# method of that name and signature, gives plain accessors a
// default (setX stores X, getX/isX returns it), calls managed listeners back through their [Register] methods
// and surfaces a Java exception as Java.Lang.Exception (or the bound subclass registered for its Java class).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Interop.Jvm
{
	/// <summary>
	/// Marks a C# class as the Java side of a Java class of that name; its public constructors and methods
	/// are the Java constructors and methods, matched by name and JNI signature.
	/// </summary>
	[AttributeUsage (AttributeTargets.Class, Inherited = false)]
	public sealed class JavaClassAttribute : Attribute
	{
		public JavaClassAttribute (string name) { Name = name; }

		public string Name { get; }
	}

	/// <summary>
	/// A Java object: an instance of a registered Java class, or the Java half of a managed peer.
	/// </summary>
	[JavaClass ("java/lang/Object")]
	public class JObject
	{
		internal IntPtr handle;

		public JObject () { ClassName = Vm.JavaNameOf (GetType ()); }

		public JObject (string className) { ClassName = className; }

		public string ClassName { get; }

		/// <summary>
		/// Java fields and plain accessor values: setX stores Props["X"], a field f is Props["f"].
		/// </summary>
		public Dictionary<string, object> Props { get; } = new Dictionary<string, object> ();

		/// <summary>
		/// The managed peer of this object, if managed code has one (for a listener: the listener).
		/// </summary>
		public IJavaObject Peer { get; internal set; }

		/// <summary>
		/// Runs a method that has no C# method of its own; returns false when it is not one of them.
		/// </summary>
		protected internal virtual bool TryInvoke (string name, string signature, object[] args, out object result)
		{
			result = null;
			return false;
		}

		public int GetInt (string key) => Props.TryGetValue (key, out var v) && v != null ? Convert.ToInt32 (v) : 0;

		public override string ToString () => ClassName.Replace ('/', '.') + "@" + handle.ToString ("x");
	}

	/// <summary>
	/// A constant of a Java enum.
	/// </summary>
	public sealed class JEnum : JObject
	{
		internal JEnum (string className, string name, int ordinal) : base (className)
		{
			Name = name;
			Ordinal = ordinal;
		}

		public string Name { get; }
		public int Ordinal { get; }

		public override string ToString () => Name;
	}

	[JavaClass ("java/lang/Throwable")]
	public class JThrowable : JObject
	{
		public JThrowable (string message) { Message = message; }

		public JThrowable (string className, string message) : base (className) { Message = message; }

		public string Message { get; }
	}

	[JavaClass ("java/lang/Exception")]
	public class JException : JThrowable
	{
		public JException (string message) : base (message) { }

		public JException (string className, string message) : base (className, message) { }
	}

	/// <summary>
	/// Thrown by Java-side code for a Java throw; it leaves the JVM as the throwable's managed peer.
	/// </summary>
	public sealed class JavaException : Exception
	{
		public JavaException (JThrowable throwable) : base (throwable.Message) { Throwable = throwable; }

		public JThrowable Throwable { get; }
	}

	public static unsafe class Vm
	{
		sealed class ClassRef { public string Name; }
		sealed class MethodRef { public string Encoded; }

		static readonly object sync = new object ();
		static readonly Dictionary<IntPtr, object> table = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<string, IntPtr> refs = new Dictionary<string, IntPtr> ();
		static readonly Dictionary<string, Type> javaClasses = new Dictionary<string, Type> ();
		static readonly Dictionary<string, JEnum[]> enums = new Dictionary<string, JEnum[]> ();
		static readonly Dictionary<string, List<Type>> managedTypes = new Dictionary<string, List<Type>> ();
		static readonly Dictionary<string, MethodBase> methods = new Dictionary<string, MethodBase> ();
		static readonly HashSet<Assembly> scanned = new HashSet<Assembly> ();
		static long lastHandle = 0x10000;
		static int assemblyCount;

		public static JEnum[] RegisterEnum (string className, params string[] names)
		{
			lock (sync) {
				if (!enums.TryGetValue (className, out var constants))
					enums [className] = constants = names.Select ((n, i) => new JEnum (className, n, i)).ToArray ();
				return constants;
			}
		}

		public static JEnum Enum (string className, string name)
		{
			lock (sync)
				return enums.TryGetValue (className, out var constants) ? constants.FirstOrDefault (c => c.Name == name) : null;
		}

		/// <summary>
		/// The Java object behind a managed peer.
		/// </summary>
		public static T Of<T> (IJavaObject peer) where T : JObject => (T) Deref (peer.Handle);

		/// <summary>
		/// Java calling a method of an object it holds: for a managed peer (a listener), the managed method
		/// registered with that Java name.
		/// </summary>
		public static object Call (object target, string method, params object[] args)
		{
			var o = target as JObject ?? (target is IJavaObject p ? Deref (p.Handle) as JObject : null);
			if (o == null)
				throw new JavaException (new JException ("java/lang/NullPointerException", "call of " + method + " on null"));
			var peer = o.Peer ?? throw new JavaException (new JException ("java/lang/AbstractMethodError", o.ClassName + "." + method));
			var target_method = RegisteredMethod (peer.GetType (), method, args.Length)
				?? throw new JavaException (new JException ("java/lang/AbstractMethodError", o.ClassName + "." + method));
			return ToJava (Run (target_method, peer, Params (target_method, args, ToManaged)));
		}

		internal static string JavaNameOf (Type type)
		{
			for (; type != null; type = type.BaseType)
				if (type.GetCustomAttribute<JavaClassAttribute> (false) is JavaClassAttribute a)
					return a.Name;
			return "java/lang/Object";
		}

		// Handles.

		static IntPtr Add (object value)
		{
			lock (sync) {
				var h = new IntPtr (++lastHandle);
				table [h] = value;
				return h;
			}
		}

		static IntPtr HandleOf (JObject o)
		{
			lock (sync) {
				if (o.handle == IntPtr.Zero) {
					o.handle = new IntPtr (++lastHandle);
					table [o.handle] = o;
				}
				return o.handle;
			}
		}

		internal static object Deref (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (sync)
				return table.TryGetValue (handle, out var v) ? v : throw new ArgumentException ("Not a live JNI handle: 0x" + handle.ToString ("x"));
		}

		/// <summary>
		/// A handle for a Java value: a Java object keeps one for life, a string, array, list or stream
		/// gets a local one that DeleteLocalRef frees.
		/// </summary>
		internal static IntPtr ToLocal (object value)
		{
			value = ToJava (value);
			return value == null ? IntPtr.Zero : value is JObject o ? HandleOf (o) : Add (value);
		}

		internal static void Delete (IntPtr handle)
		{
			lock (sync)
				if (table.TryGetValue (handle, out var v) && !(v is JObject) && !(v is ClassRef) && !(v is MethodRef))
					table.Remove (handle);
		}

		internal static IntPtr ClassHandle (string name) => Ref ("class " + name, () => new ClassRef { Name = name });

		internal static IntPtr MethodHandle (string name, string signature) => Ref ("method " + name + "." + signature, () => new MethodRef { Encoded = name + "." + signature });

		internal static string MethodName (IntPtr methodID) => ((MethodRef) Deref (methodID)).Encoded;

		static IntPtr Ref (string key, Func<object> create)
		{
			lock (sync) {
				if (!refs.TryGetValue (key, out var h))
					refs [key] = h = Add (create ());
				return h;
			}
		}

		// Peers.

		internal static IntPtr NewPeer (IJavaObject peer)
		{
			var o = Construct (RegisteredName (peer.GetType ()) ?? "java/lang/Object", "()V", new object [0]);
			o.Peer = peer;
			return HandleOf (o);
		}

		internal static void Bind (IntPtr handle, IJavaObject peer)
		{
			if (!(Deref (handle) is JObject o))
				return;
			lock (sync)
				if (o.Peer == null || (o.Peer.GetType () != peer.GetType () && o.Peer.GetType ().IsInstanceOfType (peer)))
					o.Peer = peer;
		}

		internal static void Unbind (IntPtr handle, IJavaObject peer)
		{
			if (handle != IntPtr.Zero && Deref (handle) is JObject o && o.Peer == peer)
				o.Peer = null;
		}

		internal static IJavaObject GetPeer (IntPtr handle, Type type)
		{
			var v = Deref (handle);
			if (v == null)
				return null;
			if (v is JObject o)
				return GetPeer (o, type);
			throw new InvalidCastException ("A " + v.GetType ().Name + " is not a Java object of type " + type);
		}

		static IJavaObject GetPeer (JObject o, Type type)
		{
			var peer = o.Peer;
			if (peer != null && type.IsInstanceOfType (peer))
				return peer;
			var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			try {
				return (IJavaObject) Activator.CreateInstance (PeerType (o, type), flags, null, new object [] { HandleOf (o), JniHandleOwnership.DoNotTransfer }, null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		/// <summary>
		/// The most derived managed type bound to the object's Java class (or a super class) that fits the
		/// wanted type; for an interface with none, its invoker.
		/// </summary>
		static Type PeerType (JObject o, Type wanted)
		{
			foreach (var name in Chain (o))
				foreach (var t in ManagedTypes (name))
					if (!t.IsInterface && !t.IsAbstract && wanted.IsAssignableFrom (t))
						return t;
			if (wanted.IsInterface && wanted.GetCustomAttribute<RegisterAttribute> (false)?.Connector is string invoker && wanted.Assembly.GetType (invoker) is Type it)
				return it;
			if (!wanted.IsAbstract && !wanted.IsInterface)
				return wanted;
			throw new InvalidCastException ("No managed type for Java class " + o.ClassName + " as " + wanted);
		}

		static List<string> Chain (JObject o)
		{
			var chain = new List<string> { o.ClassName };
			for (var t = o.GetType (); t != null; t = t.BaseType)
				if (t.GetCustomAttribute<JavaClassAttribute> (false) is JavaClassAttribute a && !chain.Contains (a.Name))
					chain.Add (a.Name);
			return chain;
		}

		internal static bool IsInstanceOf (IntPtr handle, IntPtr klass)
		{
			var name = ((ClassRef) Deref (klass)).Name;
			if (!(Deref (handle) is JObject o))
				return false;
			if (Chain (o).Contains (name))
				return true;
			var type = o.Peer?.GetType ();
			return type != null && type.GetInterfaces ().Concat (Bases (type)).Any (t => RegisteredName (t, false) == name);
		}

		static IEnumerable<Type> Bases (Type type)
		{
			for (; type != null; type = type.BaseType)
				yield return type;
		}

		static string RegisteredName (Type type, bool inherit = true)
		{
			foreach (var t in inherit ? Bases (type) : new [] { type })
				if (t.GetCustomAttribute<RegisterAttribute> (false) is RegisterAttribute r)
					return r.Name;
			return null;
		}

		static List<Type> ManagedTypes (string javaName)
		{
			Scan ();
			lock (sync)
				return managedTypes.TryGetValue (javaName, out var list) ? list : new List<Type> ();
		}

		static void Scan ()
		{
			var assemblies = AppDomain.CurrentDomain.GetAssemblies ();
			lock (sync) {
				if (assemblies.Length == assemblyCount)
					return;
				assemblyCount = assemblies.Length;
				foreach (var a in assemblies)
					if (a == typeof (Vm).Assembly || a.GetReferencedAssemblies ().Any (n => n.Name == "Mono.Android"))
						ScanAssembly (a);
			}
		}

		static void ScanAssembly (Assembly assembly)
		{
			if (!scanned.Add (assembly))
				return;
			Type[] types;
			try {
				types = assembly.GetTypes ();
			} catch (ReflectionTypeLoadException e) {
				types = e.Types.Where (t => t != null).ToArray ();
			}
			foreach (var t in types) {
				if (t.GetCustomAttribute<RegisterAttribute> (false) is RegisterAttribute r) {
					if (!managedTypes.TryGetValue (r.Name, out var list))
						managedTypes [r.Name] = list = new List<Type> ();
					list.Add (t);
				}
				if (t.GetCustomAttribute<JavaClassAttribute> (false) is JavaClassAttribute j)
					javaClasses [j.Name] = t;
			}
		}

		// Calls from managed code into Java.

		static void Split (string encoded, out string name, out string signature)
		{
			int dot = encoded.IndexOf ('.');
			name = encoded.Substring (0, dot);
			signature = encoded.Substring (dot + 1);
		}

		static List<string> Kinds (string signature)
		{
			var kinds = new List<string> ();
			int i = signature.IndexOf ('(') + 1;
			while (i > 0 && signature [i] != ')') {
				int start = i;
				while (signature [i] == '[')
					i++;
				i = signature [i] == 'L' ? signature.IndexOf (';', i) + 1 : i + 1;
				kinds.Add (signature.Substring (start, i - start));
			}
			return kinds;
		}

		static object[] ReadArgs (string signature, void* args)
		{
			var kinds = Kinds (signature);
			var values = new object [kinds.Count];
			for (int i = 0; i < values.Length; i++) {
				var slot = (byte*) args + 8 * i;
				switch (kinds [i]) {
				case "Z": values [i] = *slot != 0; break;
				case "I": values [i] = *(int*) slot; break;
				case "J": values [i] = *(long*) slot; break;
				case "F": values [i] = *(float*) slot; break;
				default: values [i] = Deref (*(IntPtr*) slot); break;
				}
			}
			return values;
		}

		static bool Fits (string kind, Type t)
		{
			switch (kind) {
			case "Z": return t == typeof (bool);
			case "B": return t == typeof (sbyte) || t == typeof (byte);
			case "I": return t == typeof (int);
			case "J": return t == typeof (long);
			case "F": return t == typeof (float);
			case "Ljava/lang/String;": return t == typeof (string);
			case "[Ljava/lang/String;": return t == typeof (string[]);
			default:
				if (kind.Length == 2 && kind [0] == '[')
					return t.IsArray && t.GetElementType ().IsPrimitive && Fits (kind.Substring (1), t.GetElementType ());
				return !t.IsValueType && t != typeof (string) && !(t.IsArray && t.GetElementType ().IsPrimitive);
			}
		}

		/// <summary>
		/// The C# method (or constructor, for name "&lt;init&gt;") of a Java class for a name and JNI signature.
		/// </summary>
		static MethodBase Find (Type type, string name, string signature, bool isStatic)
		{
			var key = type.FullName + (isStatic ? " static " : " ") + name + signature;
			lock (sync)
				if (methods.TryGetValue (key, out var cached))
					return cached;
			var kinds = Kinds (signature);
			var flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
			var candidates = name == "<init>" ? type.GetConstructors () : (IEnumerable<MethodBase>) type.GetMethods (flags).Where (m => m.Name == name);
			var found = candidates.FirstOrDefault (m => {
				var ps = m.GetParameters ();
				return ps.Length == kinds.Count && ps.Select ((p, i) => Fits (kinds [i], p.ParameterType)).All (f => f);
			});
			lock (sync)
				methods [key] = found;
			return found;
		}

		static object Run (MethodBase method, object target, object[] args)
		{
			try {
				return method is ConstructorInfo c ? c.Invoke (args) : method.Invoke (target, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		static object[] Params (MethodBase method, object[] args, Func<object, Type, object> convert)
		{
			var ps = method.GetParameters ();
			return args.Select ((a, i) => convert (a, ps [i].ParameterType)).ToArray ();
		}

		static JavaException Error (string className, string message) => new JavaException (new JException (className, message));

		/// <summary>
		/// A Java throw leaving the JVM: its managed peer, the bound type of its class or a super class.
		/// </summary>
		static Exception Surface (JavaException e) => (Exception) GetPeer (e.Throwable, typeof (Java.Lang.Throwable));

		internal static IntPtr New (string className, string signature, void* args)
		{
			var values = ReadArgs (signature, args);
			try {
				return HandleOf (Construct (className, signature, values));
			} catch (JavaException e) {
				throw Surface (e);
			}
		}

		static JObject Construct (string className, string signature, object[] values)
		{
			Scan ();
			Type type;
			lock (sync)
				javaClasses.TryGetValue (className, out type);
			if (type == null) {
				if (values.Length == 0)
					return new JObject (className);
				throw Error ("java/lang/NoClassDefFoundError", className + " (is the Java side registered? Dynamsoft.JavaSide.Register ())");
			}
			var ctor = Find (type, "<init>", signature, false) ?? throw Error ("java/lang/NoSuchMethodError", className + ".<init>" + signature);
			return (JObject) Run (ctor, null, Params (ctor, values, ToParam));
		}

		internal static object Invoke (IntPtr self, string encoded, void* args)
		{
			Split (encoded, out var name, out var signature);
			var values = ReadArgs (signature, args);
			var o = Deref (self) as JObject;
			try {
				if (o == null)
					throw Error ("java/lang/NullPointerException", "call of " + name + " on null");
				var m = Find (o.GetType (), name, signature, false);
				if (m != null)
					return Run (m, o, Params (m, values, ToParam));
				if (o.TryInvoke (name, signature, values, out var result))
					return result;
				return Plain (o, name, signature, values);
			} catch (JavaException e) {
				throw Surface (e);
			}
		}

		/// <summary>
		/// A method the class does not write: setX stores X, getX and isX return it; anything else is not
		/// part of the stand-in.
		/// </summary>
		static object Plain (JObject o, string name, string signature, object[] values)
		{
			if (values.Length == 1 && name.Length > 3 && name.StartsWith ("set")) {
				o.Props [name.Substring (3)] = values [0];
				return null;
			}
			var key = values.Length > 0 ? null : name.StartsWith ("get") ? name.Substring (3) : name.StartsWith ("is") ? name.Substring (2) : null;
			if (!string.IsNullOrEmpty (key))
				return o.Props.TryGetValue (key, out var v) ? v : null;
			throw Error ("java/lang/UnsupportedOperationException", o.ClassName.Replace ('/', '.') + "." + name + signature + " is not part of the stand-in");
		}

		internal static object InvokeStatic (string className, string encoded, void* args)
		{
			Split (encoded, out var name, out var signature);
			var values = ReadArgs (signature, args);
			try {
				Scan ();
				JEnum[] constants;
				Type type;
				lock (sync) {
					enums.TryGetValue (className, out constants);
					javaClasses.TryGetValue (className, out type);
				}
				if (constants != null && name == "values")
					return constants.Cast<object> ().ToArray ();
				if (constants != null && (name == "valueOf" || name == "fromValue"))
					return constants.FirstOrDefault (c => name == "valueOf" ? c.Name == (string) values [0] : c.Ordinal == (int) values [0])
						?? throw Error ("java/lang/IllegalArgumentException", "No constant " + values [0] + " in " + className);
				var m = type == null ? null : Find (type, name, signature, true);
				if (m == null)
					throw Error ("java/lang/UnsupportedOperationException", className.Replace ('/', '.') + "." + name + signature + " is not part of the stand-in");
				return Run (m, null, Params (m, values, ToParam));
			} catch (JavaException e) {
				throw Surface (e);
			}
		}

		internal static object GetStaticField (string className, string encoded)
		{
			var name = encoded.Substring (0, encoded.IndexOf ('.'));
			Scan ();
			var constant = Enum (className, name);
			if (constant != null)
				return constant;
			throw Surface (Error ("java/lang/NoSuchFieldError", className + "." + name + " (is the Java side registered? Dynamsoft.JavaSide.Register ())"));
		}

		internal static object GetField (IntPtr self, string encoded)
		{
			var o = (JObject) Deref (self);
			return o.Props.TryGetValue (encoded.Substring (0, encoded.IndexOf ('.')), out var v) ? v : null;
		}

		internal static void SetField (IntPtr self, string encoded, object value)
		{
			((JObject) Deref (self)).Props [encoded.Substring (0, encoded.IndexOf ('.'))] = value;
		}

		// Values between the two sides.

		/// <summary>
		/// A managed value as Java holds it: a peer becomes its Java object.
		/// </summary>
		internal static object ToJava (object value) => value is IJavaObject peer ? Deref (peer.Handle) : value;

		/// <summary>
		/// A Java value for a parameter of a Java-side method: a Java object, or its peer where the
		/// parameter is a managed type (an Android class, a listener).
		/// </summary>
		static object ToParam (object value, Type type)
		{
			if (value == null)
				return type.IsValueType ? Activator.CreateInstance (type) : null;
			if (type.IsInstanceOfType (value))
				return value;
			if (value is JObject o)
				return GetPeer (o, type);
			return Convert.ChangeType (value, type);
		}

		/// <summary>
		/// A Java value as managed code takes it: a Java object becomes its peer.
		/// </summary>
		internal static object ToManaged (object value, Type type)
		{
			if (value == null)
				return type.IsValueType ? Activator.CreateInstance (type) : null;
			if (value is JObject o)
				return GetPeer (o, typeof (IJavaObject).IsAssignableFrom (type) ? type : typeof (Java.Lang.Object));
			if (type.IsInstanceOfType (value))
				return value;
			if (type.IsArray && value is Array a) {
				var result = Array.CreateInstance (type.GetElementType (), a.Length);
				for (int i = 0; i < a.Length; i++)
					result.SetValue (ToManaged (a.GetValue (i), type.GetElementType ()), i);
				return result;
			}
			return Convert.ChangeType (value, type);
		}

		static MethodInfo RegisteredMethod (Type type, string name, int count)
		{
			return type.GetInterfaces ().Concat (Bases (type))
				.SelectMany (t => t.GetMethods (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				.FirstOrDefault (m => m.GetCustomAttribute<RegisterAttribute> (false)?.Name == name && m.GetParameters ().Length == count);
		}
	}
}
