// Stands in for the Java VM behind Java.Interop (the Android runtime and the Java classes of
// com.valsato.app, which are not in this repository): a plain in-memory runtime. It hands out
// handles for objects, classes, strings and arrays, records every JNI call, keeps field values,
// and answers each method call with the default value of its return type, except that a method
// returning its own class answers an object of it (see ObjectResult): a factory such as
// getInstance gives the one instance of the class, a builder's setter gives the builder back.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
	public enum JniCallKind
	{
		Constructor,
		InstanceMethod,
		StaticMethod,
		InstanceFieldGet,
		InstanceFieldSet,
		StaticFieldGet,
		StaticFieldSet,
	}

	/// <summary>One call that reached the runtime: the Java class, the member's JNI name and JNI
	/// signature, the instance (zero for static members) and the argument or field values.</summary>
	public sealed class JniCall
	{
		public JniCallKind Kind { get; internal set; }
		public string TypeName { get; internal set; }
		public string Name { get; internal set; }
		public string Signature { get; internal set; }
		public IntPtr Instance { get; internal set; }
		public object[] Arguments { get; internal set; }

		public override string ToString ()
		{
			return Kind + " " + TypeName + "." + Name + " " + Signature;
		}
	}

	public static class JniRuntime
	{
		sealed class Entry
		{
			public string ClassName;
			public object Value;
			public readonly Dictionary<string, object> Fields = new Dictionary<string, object> ();
		}

		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, Entry> objects = new Dictionary<IntPtr, Entry> ();
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
		static readonly Dictionary<IntPtr, WeakReference<IJavaPeerable>> peers = new Dictionary<IntPtr, WeakReference<IJavaPeerable>> ();
		static readonly Dictionary<IntPtr, (string Type, string Name, string Signature)> methodIds = new Dictionary<IntPtr, (string, string, string)> ();
		static readonly Dictionary<string, IntPtr> instances = new Dictionary<string, IntPtr> ();
		static readonly List<JniCall> calls = new List<JniCall> ();
		static long next = 0x1000;

		/// <summary>Calls recorded so far, oldest first.</summary>
		public static IReadOnlyList<JniCall> Calls {
			get { lock (gate) return calls.ToArray (); }
		}

		public static void ClearCalls ()
		{
			lock (gate) calls.Clear ();
		}

		public static IntPtr NewObject (string className, object value = null)
		{
			lock (gate) {
				var handle = new IntPtr (++next);
				objects [handle] = new Entry { ClassName = className, Value = value };
				return handle;
			}
		}

		public static IntPtr FindClass (string className)
		{
			lock (gate) {
				if (!classes.TryGetValue (className, out var handle)) {
					handle = new IntPtr (++next);
					objects [handle] = new Entry { ClassName = "java/lang/Class", Value = className };
					classes [className] = handle;
				}
				return handle;
			}
		}

		public static string GetClassName (IntPtr handle)
		{
			lock (gate) return objects.TryGetValue (handle, out var e) ? e.ClassName : null;
		}

		/// <summary>The managed value a handle holds: the text of a string, the elements of an
		/// array or list, the name of a class.</summary>
		public static object GetValue (IntPtr handle)
		{
			lock (gate) return objects.TryGetValue (handle, out var e) ? e.Value : null;
		}

		public static void SetValue (IntPtr handle, object value)
		{
			lock (gate) if (objects.TryGetValue (handle, out var e)) e.Value = value;
		}

		public static void RegisterPeer (IntPtr handle, IJavaPeerable peer)
		{
			lock (gate) peers [handle] = new WeakReference<IJavaPeerable> (peer);
		}

		public static void UnregisterPeer (IntPtr handle)
		{
			lock (gate) peers.Remove (handle);
		}

		public static IJavaPeerable PeekPeer (IntPtr handle)
		{
			lock (gate) return peers.TryGetValue (handle, out var w) && w.TryGetTarget (out var p) ? p : null;
		}

		public static IntPtr GetMethodId (string className, string name, string signature)
		{
			lock (gate) {
				var id = new IntPtr (++next);
				methodIds [id] = (className, name, signature);
				return id;
			}
		}

		public static (string Type, string Name, string Signature) GetMethod (IntPtr methodId)
		{
			lock (gate) return methodIds [methodId];
		}

		/// <summary>Records a method or constructor call and reads its arguments by the JNI signature.</summary>
		public static unsafe void Invoke (JniCallKind kind, string type, string name, string signature, IntPtr instance, JniArgumentValue* args)
		{
			var types = ParameterTypes (signature);
			var values = new object [types.Count];
			for (int i = 0; i < values.Length && args != null; i++)
				values [i] = Read (types [i], args [i]);
			Record (kind, type, name, signature, instance, values);
		}

		/// <summary>The answer to an object-returning method: null, or for a method returning its own
		/// class the instance it was called on, or for a static one the single instance of the class.</summary>
		public static IntPtr ObjectResult (string type, string signature, IntPtr instance)
		{
			if (signature == null || !signature.EndsWith (")L" + type + ";", StringComparison.Ordinal))
				return IntPtr.Zero;
			if (instance != IntPtr.Zero)
				return instance;
			lock (gate) {
				if (!instances.TryGetValue (type, out var single))
					instances [type] = single = NewObject (type);
				return single;
			}
		}

		/// <summary>Reads a field, recording the access; an unset field answers null (the default).</summary>
		public static object GetField (JniCallKind kind, string type, string id, IntPtr instance)
		{
			var (name, signature) = Split (id);
			Record (kind, type, name, signature, instance, new object [0]);
			lock (gate)
				return Fields (type, instance).TryGetValue (name, out var value) ? value : null;
		}

		public static void SetField (JniCallKind kind, string type, string id, IntPtr instance, object value)
		{
			var (name, signature) = Split (id);
			Record (kind, type, name, signature, instance, new [] { Describe (signature, value) });
			lock (gate)
				Fields (type, instance) [name] = value;
		}

		/// <summary>Splits a member id "name.signature" as the bindings write it.</summary>
		public static (string Name, string Signature) Split (string id)
		{
			int dot = id.IndexOf ('.');
			return dot < 0 ? (id, "") : (id.Substring (0, dot), id.Substring (dot + 1));
		}

		static Dictionary<string, object> Fields (string type, IntPtr instance)
		{
			var owner = instance != IntPtr.Zero ? instance : FindClass (type);
			if (!objects.TryGetValue (owner, out var e))
				objects [owner] = e = new Entry { ClassName = type };
			return e.Fields;
		}

		static void Record (JniCallKind kind, string type, string name, string signature, IntPtr instance, object[] values)
		{
			lock (gate)
				calls.Add (new JniCall { Kind = kind, TypeName = type, Name = name, Signature = signature, Instance = instance, Arguments = values });
		}

		static object Read (string type, JniArgumentValue value)
		{
			switch (type [0]) {
			case 'Z': return value.z != 0;
			case 'B': return value.b;
			case 'C': return value.c;
			case 'S': return value.s;
			case 'I': return value.i;
			case 'J': return value.j;
			case 'F': return value.f;
			case 'D': return value.d;
			default: return Describe (type, value.l);
			}
		}

		// A reference argument is shown as what it holds: a string's text, a managed peer, or the handle.
		static object Describe (string type, object value)
		{
			if (!(value is IntPtr handle) && !(value is JniObjectReference))
				return value;
			if (value is JniObjectReference r)
				handle = r.Handle;
			else
				handle = (IntPtr) value;
			if (handle == IntPtr.Zero)
				return null;
			return (object) PeekPeer (handle) ?? GetValue (handle) ?? handle;
		}

		/// <summary>The parameter types of a JNI method signature, e.g. "(ILjava/lang/String;)V" gives "I", "Ljava/lang/String;".</summary>
		public static List<string> ParameterTypes (string signature)
		{
			var list = new List<string> ();
			if (string.IsNullOrEmpty (signature) || signature [0] != '(')
				return list;
			int i = 1;
			while (i < signature.Length && signature [i] != ')') {
				int start = i;
				while (signature [i] == '[')
					i++;
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
				i++;
				list.Add (signature.Substring (start, i - start));
			}
			return list;
		}
	}
}
