// Stands in for java.util (Locale, Date, HashSet) as Xamarin.Android binds it.
using System;
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/Locale", DoNotGenerateAcw=true)]
	public sealed class Locale : Java.Lang.Object
	{
		/// <summary>
		/// The language and country are dropped here; Java's Locale keeps both.
		/// </summary>
		public Locale (string language, string country)
		{
		}

		public static Locale Us { get; } = new Locale ("en", "US");
	}

	[Register ("java/util/Date", DoNotGenerateAcw=true)]
	public class Date : Java.Lang.Object
	{
		protected Date (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[Register ("java/util/HashSet", DoNotGenerateAcw=true)]
	public class HashSet : Java.Lang.Object
	{
		protected HashSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
