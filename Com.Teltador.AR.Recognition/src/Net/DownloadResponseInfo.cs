/*
 * Managed peer for the Java DownloadResponseInfo class in the net package, with no Java wrapper
 * built.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.Net {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.net']/class[@name='DownloadResponseInfo']"
	[global::Android.Runtime.Register ("com/teltador/net/DownloadResponseInfo", DoNotGenerateAcw=true)]
	public partial class DownloadResponseInfo : global::Java.Lang.Object {

		/// <summary>
		/// Wraps an existing Java reference.
		/// </summary>
		protected DownloadResponseInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
