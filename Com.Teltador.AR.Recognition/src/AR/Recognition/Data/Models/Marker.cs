/*
 * Managed peer for the Java Marker class of the data models package, distinct from the Marker in
 * the Items namespace.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.AR.Recognition.Data.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.recognition.data.models']/class[@name='Marker']"
	[global::Android.Runtime.Register ("com/teltador/ar/recognition/data/models/Marker", DoNotGenerateAcw=true)]
	public partial class Marker : global::Java.Lang.Object {

		/// <summary>
		/// Wraps an existing Java reference.
		/// </summary>
		protected Marker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
