/*
 * Managed peer for the Java MarkerDatabase class, tied to it by its Register name; no Java wrapper
 * is built.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.AR.Recognition.Data.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.recognition.data.models']/class[@name='MarkerDatabase']"
	[global::Android.Runtime.Register ("com/teltador/ar/recognition/data/models/MarkerDatabase", DoNotGenerateAcw=true)]
	public partial class MarkerDatabase : global::Java.Lang.Object {

		/// <summary>
		/// The runtime uses this to wrap a handle that it already owns or borrows.
		/// </summary>
		protected MarkerDatabase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
