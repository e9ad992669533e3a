using System;
using Android.Runtime;

namespace Com.Teltador.AR.Recognition.Data {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.teltador.ar.recognition.data']/interface[@name='IRecognitionDataProviderListener']"
	[Register ("com/teltador/ar/recognition/data/IRecognitionDataProviderListener")]
	public partial interface IRecognitionDataProviderListener : IJavaObject {
	}
}
