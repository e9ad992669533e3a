// Stands in for java.lang (Object, Enum, Class, Exception, CharSequence) as Xamarin.Android binds it; Java objects live in the JavaHost handle table.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public partial class Object : IJavaObject, IJavaPeerable, IDisposable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		IntPtr handle;
		// Made by managed code (new Object () or a string): its Java object is created the first time Java needs it.
		bool pending;
		string text;

		public Object ()
		{
			pending = true;
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle {
			get {
				if (pending) {
					pending = false;
					SetHandle (JavaHost.NewPeerObject (this, text), JniHandleOwnership.TransferLocalRef);
				}
				return handle;
			}
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			pending = false;
			handle = value;
			if (value != IntPtr.Zero)
				JavaHost.AddPeer (value, this);
		}

		public virtual JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected virtual IntPtr ThresholdClass {
			get { return JniPeerMembers.JniPeerType.PeerReference.Handle; }
		}

		protected virtual Type ThresholdType {
			get { return JniPeerMembers.ManagedPeerType; }
		}

		public void Dispose ()
		{
			Dispose (true);
			if (handle != IntPtr.Zero)
				JavaHost.RemovePeer (handle, this);
			handle = IntPtr.Zero;
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
		}

		public override string ToString ()
		{
			// Here this gives the converted text, else a Java string's payload, else the managed
			// type name; Xamarin.Android calls Java's toString() instead.
			return text ?? JavaHost.StringValue (handle) ?? base.ToString ();
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) JavaHost.GetObject (handle, transfer, typeof (T));
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) JavaHost.GetObject (handle, transfer, typeof (T));
		}

		/// <summary>
		/// This gives a plain Object whose Java side becomes a java/lang/String only when Handle is
		/// first read; Xamarin.Android returns a Java.Lang.String.
		/// </summary>
		public static implicit operator Object (string value)
		{
			return value == null ? null : new Object { text = value };
		}

		public static explicit operator string (Object value)
		{
			return value?.ToString ();
		}
	}

	public interface ICharSequence : IJavaObject
	{
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw=true)]
	public abstract class Enum : Object
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("java/lang/Class", DoNotGenerateAcw=true)]
	public sealed class Class : Object
	{
		internal Class (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw=true)]
	public class Exception : Object
	{
		protected Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
