/*
 * Managed peer for the Java SQLiteRecognitionStorageOpenHelper class; in C# it derives from
 * Java.Lang.Object, and Register ties it to its JNI name.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.AR.Recognition.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='SQLiteRecognitionStorageOpenHelper']"
	[global::Android.Runtime.Register ("com/teltador/ar/recognition/data/SQLiteRecognitionStorageOpenHelper", DoNotGenerateAcw=true)]
	public partial class SQLiteRecognitionStorageOpenHelper : global::Java.Lang.Object {

		/// <summary>
		/// Wraps a Java handle the runtime already has.
		/// </summary>
		protected SQLiteRecognitionStorageOpenHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
