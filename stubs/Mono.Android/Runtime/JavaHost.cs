// Stands in for the JVM behind JNI: a handle table of Java objects (class, fields, string/array/list payload) and their
// managed peers. Java method bodies are the host's part: an example or a test registers them by "class.name.signature";
// a call with no registered body is logged and returns the default value. Java calls into managed code go through the
// [Register] connectors, as the Xamarin runtime does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Java.Interop;

namespace Android.Runtime
{
	public static class JavaHost
	{
		sealed class JavaObject
		{
			public string[] Classes;     // its class first, then the supertypes it is known by
			public object Value;         // string, Array, List<object> or class name
			public readonly Dictionary<string, object> Fields = new Dictionary<string, object> ();
			public Java.Lang.Object Peer;
		}

		sealed class JavaMember
		{
			public string Class, Name, Signature;
		}

		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, JavaObject> objects = new Dictionary<IntPtr, JavaObject> ();
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
		static readonly Dictionary<string, string[]> bound = new Dictionary<string, string[]> ();
		static readonly Dictionary<IntPtr, JavaMember> members = new Dictionary<IntPtr, JavaMember> ();
		static readonly Dictionary<string, Func<IntPtr, object[], object>> bodies = new Dictionary<string, Func<IntPtr, object[], object>> ();
		static long last = 0x10000;

		// Where the calls crossing between managed code and Java are written (none when null).
		public static TextWriter Log { get; set; }

		// A Java method body: (this, or the class for a static method; arguments) -> result. Arguments and results are
		// Java values: bool, int, long, float, double (...) for primitives, IntPtr handles for objects.
		public static void Register (string classNameSignature, Func<IntPtr, object[], object> body)
		{
			lock (gate)
				bodies [classNameSignature] = body;
		}

		// A Java object made by Java code; supertypes are the classes and interfaces it can be used as.
		public static IntPtr NewObject (string className, params string[] supertypes)
		{
			return New (className, null, supertypes);
		}

		public static string ClassName (IntPtr handle)
		{
			return Get (handle).Classes [0];
		}

		public static T Value<T> (IntPtr handle)
		{
			return (T) Get (handle).Value;
		}

		// type: the field's JNI type ("D", "Z", "Ljava/lang/String;" ...), which gives the value of a field never set.
		public static object GetField (IntPtr handle, string name, string type = null)
		{
			var o = Get (handle);
			lock (gate)
				return o.Fields.TryGetValue (name, out var v) ? v : Default (type);
		}

		public static void SetField (IntPtr handle, string name, object value)
		{
			var o = Get (handle);
			value = ToJava (value);
			lock (gate)
				o.Fields [name] = value;
		}

		// Java calling a method of a managed peer: the [Register(name, signature, connector)] attribute gives the
		// Get...Handler method, whose delegate is called with (jnienv, this, arguments...).
		public static object CallManaged (IntPtr handle, string name, string signature, params object[] args)
		{
			var peer = Get (handle).Peer ?? throw new InvalidOperationException ($"0x{handle:x} has no managed peer");
			var (register, declaring) = FindRegister (peer.GetType (), name, signature)
				?? throw new MissingMethodException (peer.GetType ().FullName, name + signature);
			string[] connector = register.Connector.Split (':');
			Type handlerType = connector.Length > 1 ? Type.GetType (connector [1], true) : declaring;
			var handler = handlerType.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
				?? throw new MissingMethodException (handlerType.FullName, connector [0]);
			var callback = (Delegate) handler.Invoke (null, null);
			var parameters = callback.GetType ().GetMethod ("Invoke").GetParameters ();
			var values = new object [parameters.Length];
			values [0] = (IntPtr) 1;
			values [1] = handle;
			for (int i = 2; i < values.Length; i++) {
				object v = ToJava (args [i - 2]);
				values [i] = parameters [i].ParameterType == typeof (IntPtr) ? v : Convert.ChangeType (v, parameters [i].ParameterType);
			}
			Write ("Java -> managed", ClassName (handle), name, signature, values.Skip (2).ToArray (), "-> " + peer.GetType ().Name);
			object result;
			try {
				result = callback.DynamicInvoke (values);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
			if (result != null)
				Write ("Java <- managed", ClassName (handle), name, null, null, Show (result));
			return result;
		}

		// The type, its bases and its interfaces.
		static IEnumerable<Type> Lineage (Type type)
		{
			for (var t = type; t != null; t = t.BaseType)
				yield return t;
			foreach (var t in type.GetInterfaces ())
				yield return t;
		}

		static (RegisterAttribute, Type)? FindRegister (Type type, string name, string signature)
		{
			foreach (var t in Lineage (type))
				foreach (var m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					var r = m.GetCustomAttribute<RegisterAttribute> (false);
					if (r != null && r.Name == name && r.Signature == signature)
						return (r, t);
				}
			return null;
		}

		// managed -> Java: finds the body by the object's own classes first when the call is virtual.
		internal static object Call (IntPtr self, string className, string name, string signature, bool isVirtual, object[] args)
		{
			var keys = new List<string> ();
			if (isVirtual && self != IntPtr.Zero)
				keys.AddRange (Get (self).Classes);
			keys.Add (className);
			Func<IntPtr, object[], object> body = null;
			string found = null;
			lock (gate)
				found = keys.FirstOrDefault (c => bodies.TryGetValue (c + "." + name + "." + signature, out body));
			string returns = signature.Substring (signature.IndexOf (')') + 1);
			char ret = returns [0];
			Write ("managed -> Java", found ?? className, name, signature, args, body == null ? "no Java body: logged, default result" : null);
			object result = body?.Invoke (self, args);
			result = ret == 'V' ? null : ret == 'L' || ret == '[' ? ToJava (result) : result == null ? Default (returns) : Convert.ChangeType (result, Default (returns).GetType ());
			if (body != null && ret != 'V')
				Write ("managed <- Java", found, name, null, null, Show (result));
			return result;
		}

		// One line per crossing: the call with its arguments, or (without a signature) what a call returned.
		static void Write (string direction, string className, string name, string signature, object[] args, string note)
		{
			var log = Log;
			if (log == null)
				return;
			string line = signature == null ? $"{direction}: {className}.{name} returned {note}"
				: $"{direction}: {className}.{name}{signature} ({string.Join (", ", args.Select (Show))})" + (note == null ? "" : " " + note);
			lock (log)
				log.WriteLine (line);
		}

		static string Show (object v)
		{
			if (!(v is IntPtr h))
				return v is float f ? f.ToString ("R", System.Globalization.CultureInfo.InvariantCulture) : Convert.ToString (v, System.Globalization.CultureInfo.InvariantCulture) ?? "null";
			if (h == IntPtr.Zero)
				return "null";
			var o = Get (h);
			if (o.Value is string s)
				return o.Classes [0] == "java/lang/String" ? "\"" + s + "\"" : s;
			if (o.Value is Array a)
				return "[" + string.Join (", ", a.Cast<object> ().Select (Show)) + "]";
			return $"{o.Classes [0]}@{h:x}";
		}

		internal static object Default (string type)
		{
			if (type == null)
				return null;
			switch (type [0]) {
			case 'Z': return false;
			case 'B': return (sbyte) 0;
			case 'C': return '\0';
			case 'S': return (short) 0;
			case 'I': return 0;
			case 'J': return 0L;
			case 'F': return 0f;
			case 'D': return 0d;
			case 'V': return null;
			default: return IntPtr.Zero;
			}
		}

		// The JNI type descriptors of a method signature's parameters.
		static List<char> ParameterKinds (string signature)
		{
			var kinds = new List<char> ();
			for (int i = 1; signature [i] != ')'; i++) {
				char c = signature [i];
				kinds.Add (c == '[' ? 'L' : c);
				while (signature [i] == '[')
					i++;
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
			}
			return kinds;
		}

		internal static unsafe object[] Decode (string signature, JValue* args)
		{
			var kinds = ParameterKinds (signature);
			var values = new object [kinds.Count];
			for (int i = 0; i < values.Length; i++)
				values [i] = Decode (kinds [i], args [i].z, args [i].i, args [i].j, args [i].f, args [i].d, args [i].l);
			return values;
		}

		// JniArgumentValue has JValue's layout.
		internal static unsafe object[] Decode (string signature, JniArgumentValue* args)
		{
			return Decode (signature, (JValue*) args);
		}

		static object Decode (char kind, bool z, int i, long j, float f, double d, IntPtr l)
		{
			switch (kind) {
			case 'Z': return z;
			case 'B': return (sbyte) i;
			case 'C': return (char) i;
			case 'S': return (short) i;
			case 'I': return i;
			case 'J': return j;
			case 'F': return f;
			case 'D': return d;
			default: return l;
			}
		}

		static JavaObject Get (IntPtr handle)
		{
			lock (gate)
				return objects.TryGetValue (handle, out var o) ? o : throw new ArgumentException ($"0x{handle:x} is not a Java reference");
		}

		internal static IntPtr New (string className, object value, params string[] supertypes)
		{
			var o = new JavaObject { Classes = new [] { className }.Concat (supertypes).Distinct ().ToArray (), Value = value };
			lock (gate) {
				var h = (IntPtr) (last += 8);
				objects [h] = o;
				return h;
			}
		}

		internal static IntPtr Class (string className)
		{
			lock (gate) {
				if (!classes.TryGetValue (className, out var h))
					classes [className] = h = New ("java/lang/Class", className);
				return h;
			}
		}

		internal static string ClassValue (IntPtr classHandle)
		{
			return (string) Get (classHandle).Value;
		}

		internal static IntPtr Member (IntPtr classHandle, string name, string signature)
		{
			lock (gate) {
				var h = (IntPtr) (last += 8);
				members [h] = new JavaMember { Class = ClassValue (classHandle), Name = name, Signature = signature };
				return h;
			}
		}

		internal static (string Class, string Name, string Signature) MemberOf (IntPtr id)
		{
			lock (gate) {
				var m = members [id];
				return (m.Class, m.Name, m.Signature);
			}
		}

		internal static bool IsInstanceOf (IntPtr handle, IntPtr classHandle)
		{
			string c = ClassValue (classHandle);
			return c == "java/lang/Object" || Get (handle).Classes.Contains (c);
		}

		// The Java classes a managed type's objects belong to: the registered names of the type, its bases and interfaces.
		static string[] ClassesOf (Type type)
		{
			var names = Lineage (type).Select (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name).Where (n => n != null);
			// A managed type with no Java name of its own gets one, as its Java callable wrapper would.
			if (type.GetCustomAttribute<RegisterAttribute> (false) == null)
				names = names.Prepend ("acw/" + type.FullName.Replace ('.', '/').Replace ('+', '_'));
			return names.Append ("java/lang/Object").Distinct ().ToArray ();
		}

		internal static IntPtr Allocate (Type type)
		{
			var c = ClassesOf (type);
			return New (c [0], null, c);
		}

		// An object of a Java class named by a bound or implementor type, which also gives its supertypes.
		internal static IntPtr Allocate (string className)
		{
			string[] supertypes;
			lock (gate)
				if (!bound.TryGetValue (className, out supertypes)) {
					var type = AppDomain.CurrentDomain.GetAssemblies ().SelectMany (Types)
						.FirstOrDefault (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name == className);
					bound [className] = supertypes = type == null ? new string [0] : ClassesOf (type);
				}
			return New (className, null, supertypes);
		}

		static IEnumerable<Type> Types (Assembly assembly)
		{
			try {
				return assembly.GetTypes ();
			} catch (ReflectionTypeLoadException e) {
				return e.Types.Where (t => t != null);
			}
		}

		internal static IntPtr NewPeerObject (Java.Lang.Object peer, string text)
		{
			return text != null ? New ("java/lang/String", text) : Allocate (peer.GetType ());
		}

		internal static void AddPeer (IntPtr handle, Java.Lang.Object peer)
		{
			var o = Get (handle);
			lock (gate)
				o.Peer = peer;
		}

		internal static void RemovePeer (IntPtr handle, Java.Lang.Object peer)
		{
			lock (gate)
				if (objects.TryGetValue (handle, out var o) && o.Peer == peer)
					o.Peer = null;
		}

		internal static string StringValue (IntPtr handle)
		{
			return handle == IntPtr.Zero ? null : Get (handle).Value as string;
		}

		// The registered peer, or a new one (the invoker for an interface or abstract class) made through the type's
		// (IntPtr, JniHandleOwnership) constructor.
		internal static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			var o = Get (handle);
			var peer = o.Peer;
			if (peer != null && type.IsInstanceOfType (peer))
				return peer;
			var mapped = TypeManager.Lookup (o.Classes [0]);
			if (mapped != null && type.IsAssignableFrom (mapped))
				type = mapped;
			if (type.IsInterface || type.IsAbstract) {
				string invoker = type.IsInterface ? type.GetCustomAttribute<RegisterAttribute> ()?.Connector : null;
				type = type.Assembly.GetType (string.IsNullOrEmpty (invoker) ? type.FullName + "Invoker" : invoker, true);
			}
			var ctor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
				new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null)
				?? throw new MissingMethodException (type.FullName, ".ctor(IntPtr, JniHandleOwnership)");
			try {
				return ctor.Invoke (new object [] { handle, transfer });
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		// A Java value (IntPtr handle or boxed primitive) as the managed type.
		internal static object ToManaged (object value, Type type)
		{
			if (type == typeof (string))
				return StringValue ((IntPtr) value);
			if (type.IsArray)
				return (IntPtr) value == IntPtr.Zero ? null : GetArray ((IntPtr) value, type.GetElementType ());
			if (typeof (IJavaObject).IsAssignableFrom (type))
				return GetObject ((IntPtr) value, JniHandleOwnership.DoNotTransfer, type);
			return Convert.ChangeType (value, type);
		}

		// A managed value as a Java value: strings, arrays and objects become handles (new strings and arrays are copies).
		internal static object ToJava (object value)
		{
			switch (value) {
			case null: return IntPtr.Zero;
			case string s: return New ("java/lang/String", s);
			case IJavaObject j: return j.Handle;
			case Array a: return NewArray (a);
			default: return value;
			}
		}

		static string Descriptor (Type t)
		{
			if (t.IsArray)
				return "[" + Descriptor (t.GetElementType ());
			if (t == typeof (string))
				return "Ljava/lang/String;";
			var primitive = new Dictionary<Type, string> { [typeof (bool)] = "Z", [typeof (sbyte)] = "B", [typeof (char)] = "C",
				[typeof (short)] = "S", [typeof (int)] = "I", [typeof (long)] = "J", [typeof (float)] = "F", [typeof (double)] = "D" };
			return primitive.TryGetValue (t, out var d) ? d : "L" + (t.GetCustomAttribute<RegisterAttribute> ()?.Name ?? "java/lang/Object") + ";";
		}

		internal static IntPtr NewArray (Array array)
		{
			if (array == null)
				return IntPtr.Zero;
			var element = array.GetType ().GetElementType ();
			Array copy = element.IsPrimitive ? (Array) array.Clone () : array.Cast<object> ().Select (v => (IntPtr) ToJava (v)).ToArray ();
			return New (Descriptor (array.GetType ()), copy);
		}

		internal static Array GetArray (IntPtr handle, Type element)
		{
			var source = Value<Array> (handle);
			var result = Array.CreateInstance (element, source.Length);
			for (int i = 0; i < source.Length; i++)
				result.SetValue (ToManaged (source.GetValue (i), element), i);
			return result;
		}

		internal static void CopyArray (IntPtr source, Array destination)
		{
			var from = Value<Array> (source);
			var element = destination.GetType ().GetElementType ();
			for (int i = 0; i < Math.Min (from.Length, destination.Length); i++)
				destination.SetValue (ToManaged (from.GetValue (i), element), i);
		}

		internal static void CopyArray (Array source, IntPtr destination)
		{
			var to = Value<Array> (destination);
			for (int i = 0; i < Math.Min (source.Length, to.Length); i++)
				to.SetValue (ToJava (source.GetValue (i)), i);
		}
	}
}
