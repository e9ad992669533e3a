// Stands in for Java.Interop (JniPeerMembers and its member tables, JniArgumentValue, EventHelper, TypeManager); calls go to the JavaHost.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
	public interface IJavaPeerable
	{
	}

	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	// The JNI jvalue union, as Java.Interop passes it.
	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		[FieldOffset (0)] internal bool z;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal long j;
		[FieldOffset (0)] internal float f;
		[FieldOffset (0)] internal double d;
		[FieldOffset (0)] internal IntPtr l;

		public JniArgumentValue (bool value) : this () { z = value; }
		public JniArgumentValue (int value) : this () { i = value; }
		public JniArgumentValue (long value) : this () { j = value; }
		public JniArgumentValue (float value) : this () { f = value; }
		public JniArgumentValue (double value) : this () { d = value; }
		public JniArgumentValue (IntPtr value) : this () { l = value; }
	}

	public sealed class JniType
	{
		internal JniType (IntPtr handle)
		{
			PeerReference = new JniObjectReference (handle);
		}

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers
	{
		JniType type;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields ();
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType => type ??= new JniType (JNIEnv.FindClass (JniPeerTypeName));
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		// "name.(sig)R" -> (name, sig)
		internal static (string Name, string Signature) Split (string encodedMember)
		{
			int dot = encodedMember.IndexOf ('.');
			return (encodedMember.Substring (0, dot), encodedMember.Substring (dot + 1));
		}

		internal static IntPtr HandleOf (IJavaPeerable self) => ((IJavaObject) self).Handle;
	}

	public sealed unsafe class JniInstanceMethods
	{
		readonly JniPeerMembers members;

		internal JniInstanceMethods (JniPeerMembers members)
		{
			this.members = members;
		}

		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
		{
			return new JniObjectReference (JavaHost.Allocate (declaringType));
		}

		public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
		{
			IntPtr h = JniPeerMembers.HandleOf (self);
			JavaHost.Call (h, JavaHost.ClassName (h), "<init>", constructorSignature, true, JavaHost.Decode (constructorSignature, parameters));
		}

		object Invoke (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
		{
			var (name, sig) = JniPeerMembers.Split (encodedMember);
			return JavaHost.Call (JniPeerMembers.HandleOf (self), members.JniPeerTypeName, name, sig, true, JavaHost.Decode (sig, parameters));
		}

		public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke (encodedMember, self, parameters);
		public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool) Invoke (encodedMember, self, parameters);
		public double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (double) Invoke (encodedMember, self, parameters);
		public float InvokeVirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (float) Invoke (encodedMember, self, parameters);
		public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => new JniObjectReference ((IntPtr) Invoke (encodedMember, self, parameters));
	}

	public sealed unsafe class JniStaticMethods
	{
		readonly JniPeerMembers members;

		internal JniStaticMethods (JniPeerMembers members)
		{
			this.members = members;
		}

		object Invoke (string encodedMember, JniArgumentValue* parameters)
		{
			var (name, sig) = JniPeerMembers.Split (encodedMember);
			return JavaHost.Call (members.JniPeerType.PeerReference.Handle, members.JniPeerTypeName, name, sig, false, JavaHost.Decode (sig, parameters));
		}

		public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => Invoke (encodedMember, parameters);
		public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => (bool) Invoke (encodedMember, parameters);
		public double InvokeDoubleMethod (string encodedMember, JniArgumentValue* parameters) => (double) Invoke (encodedMember, parameters);
		public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => new JniObjectReference ((IntPtr) Invoke (encodedMember, parameters));
	}

	public sealed class JniInstanceFields
	{
		internal JniInstanceFields ()
		{
		}

		static object Get (string encodedMember, IJavaPeerable self)
		{
			var (name, sig) = JniPeerMembers.Split (encodedMember);
			return JavaHost.GetField (JniPeerMembers.HandleOf (self), name, sig);
		}

		static void Set (string encodedMember, IJavaPeerable self, object value)
		{
			JavaHost.SetField (JniPeerMembers.HandleOf (self), JniPeerMembers.Split (encodedMember).Name, value);
		}

		public double GetDoubleValue (string encodedMember, IJavaPeerable self) => (double) Get (encodedMember, self);
		public float GetSingleValue (string encodedMember, IJavaPeerable self) => (float) Get (encodedMember, self);
		public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => new JniObjectReference ((IntPtr) Get (encodedMember, self));
		public void SetValue (string encodedMember, IJavaPeerable self, double value) => Set (encodedMember, self, value);
		public void SetValue (string encodedMember, IJavaPeerable self, float value) => Set (encodedMember, self, value);
		public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) => Set (encodedMember, self, value.Handle);
	}

	public sealed class JniStaticFields
	{
		readonly JniPeerMembers members;

		internal JniStaticFields (JniPeerMembers members)
		{
			this.members = members;
		}

		public JniObjectReference GetObjectValue (string encodedMember)
		{
			var (name, sig) = JniPeerMembers.Split (encodedMember);
			return new JniObjectReference ((IntPtr) JavaHost.GetField (members.JniPeerType.PeerReference.Handle, name, sig));
		}
	}

	public static class EventHelper
	{
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			TImplementor impl = implementor?.Target as TImplementor;
			if (impl == null) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			TImplementor impl = implementor?.Target as TImplementor;
			if (impl == null)
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (default (TInterface));
				impl.Dispose ();
				implementor = null;
			}
		}
	}

	public static class TypeManager
	{
		static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			// A package registered again replaces its lookup here; Xamarin.Android keeps every
			// lookup for a package and tries each in turn.
			lock (TypeManager.packages)
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages [packages [i]] = lookups [i];
		}

		// Each mapping is "java/Name:Managed.Name".
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			// A linear scan that takes the first match, so mappings need no order here;
			// Xamarin.Android binary-searches them and needs them sorted.
			foreach (string m in mappings)
				if (m.StartsWith (javaType + ":", StringComparison.Ordinal))
					return m.Substring (javaType.Length + 1);
			return null;
		}

		internal static Type Lookup (string javaType)
		{
			int slash = javaType.LastIndexOf ('/');
			Converter<string, Type> lookup;
			lock (packages)
				if (slash < 0 || !packages.TryGetValue (javaType.Substring (0, slash), out lookup))
					return null;
			return lookup (javaType);
		}
	}
}
