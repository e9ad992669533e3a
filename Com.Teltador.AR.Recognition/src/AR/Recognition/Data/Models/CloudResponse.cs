/*
 * Managed peer for the Java CloudResponse class, registered under its JNI name with no Java
 * wrapper built.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.AR.Recognition.Data.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.recognition.data.models']/class[@name='CloudResponse']"
	[global::Android.Runtime.Register ("com/teltador/ar/recognition/data/models/CloudResponse", DoNotGenerateAcw=true)]
	public partial class CloudResponse : global::Java.Lang.Object {

		/// <summary>
		/// Called by the runtime to wrap an existing Java CloudResponse handle.
		/// </summary>
		protected CloudResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
