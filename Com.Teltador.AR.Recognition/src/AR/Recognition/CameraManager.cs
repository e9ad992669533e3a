/*
 * Managed peer for the Java CameraManager class named in Register; it derives from
 * Java.Lang.Object and no Java wrapper is built.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.AR.Recognition {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='CameraManager']"
	[global::Android.Runtime.Register ("com/teltador/ar/recognition/CameraManager", DoNotGenerateAcw=true)]
	public partial class CameraManager : global::Java.Lang.Object {

		/// <summary>
		/// Wraps a Java handle passed in by the runtime.
		/// </summary>
		protected CameraManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
