/*
 * Managed peer for the Java RecognitionFragment; because it derives from Android.App.Fragment, C#
 * can handle it as a fragment.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.AR.Recognition {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionFragment']"
	[global::Android.Runtime.Register ("com/teltador/ar/recognition/RecognitionFragment", DoNotGenerateAcw=true)]
	public partial class RecognitionFragment : global::Android.App.Fragment {

		/// <summary>
		/// Passes the Java reference up to Fragment's wrapping constructor.
		/// </summary>
		protected RecognitionFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
