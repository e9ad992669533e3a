/*
 * Managed peer for the Java RecognitionDataProvider class; C# holds it through the JNI handle, and
 * no Java wrapper is built.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.AR.Recognition.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='RecognitionDataProvider']"
	[global::Android.Runtime.Register ("com/teltador/ar/recognition/data/RecognitionDataProvider", DoNotGenerateAcw=true)]
	public partial class RecognitionDataProvider : global::Java.Lang.Object {

		/// <summary>
		/// Wraps an existing Java reference under the given ownership rule.
		/// </summary>
		protected RecognitionDataProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
