/*
 * Maps the Java class named in Register onto a managed peer, and no Java wrapper is built for it.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.AR.Geo {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoElement']"
	[global::Android.Runtime.Register ("com/teltador/ar/geo/GeoElement", DoNotGenerateAcw=true)]
	public partial class GeoElement : global::Java.Lang.Object {

		/// <summary>
		/// Wraps an existing Java reference; transfer says who owns it.
		/// </summary>
		protected GeoElement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
