/*
 * Gives C# a managed peer for the Java MarkerViewAdapter class, and DoNotGenerateAcw stops a Java
 * wrapper being built.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.AR.Geo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='MarkerViewAdapter']"
	[global::Android.Runtime.Register ("com/teltador/ar/geo/MarkerViewAdapter", DoNotGenerateAcw=true)]
	public partial class MarkerViewAdapter : global::Java.Lang.Object {

		/// <summary>
		/// The runtime calls this to wrap a Java instance it already holds.
		/// </summary>
		protected MarkerViewAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
