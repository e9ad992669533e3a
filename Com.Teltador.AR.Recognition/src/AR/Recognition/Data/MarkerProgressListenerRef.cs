/*
 * Managed peer for the Java class Ref nested in IMarkerProgressListener, where $ is the JVM's
 * nested-class separator; the C# name flattens that nesting.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.AR.Recognition.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='IMarkerProgressListener.Ref']"
	[global::Android.Runtime.Register ("com/teltador/ar/recognition/data/IMarkerProgressListener$Ref", DoNotGenerateAcw=true)]
	public partial class MarkerProgressListenerRef : global::Java.Lang.Object {

		/// <summary>
		/// Wraps a Java reference the runtime hands over.
		/// </summary>
		protected MarkerProgressListenerRef (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
