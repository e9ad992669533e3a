/*
 * Lets C# hold instances of the Java CloudRecognitionInfo class as managed peers, tied to the Java
 * class by the Register name.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.AR.Recognition.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='CloudRecognitionInfo']"
	[global::Android.Runtime.Register ("com/teltador/ar/recognition/data/CloudRecognitionInfo", DoNotGenerateAcw=true)]
	public partial class CloudRecognitionInfo : global::Java.Lang.Object {

		/// <summary>
		/// Takes a JNI reference and its ownership rule from the runtime.
		/// </summary>
		protected CloudRecognitionInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
