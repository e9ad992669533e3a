using Java.Interop;
using Java.Lang;

using Com.Teltador.AR.Recognition.Items;

namespace Com.Teltador.AR.Recognition
{

    [global::Android.Runtime.Register("com/teltador/ar/recognition/IRecognitionListener", "", "Com.Teltador.AR.Recognition.IRecognitionListenerInvoker")]
    public partial interface IRecognitionListener : INetworkInfoProvider
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='IRecognitionListener']/method[@name='ARLogoFound' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("ARLogoFound", "(Ljava/lang/String;I)V", "GetARLogoFound_Ljava_lang_String_IHandler:Com.Teltador.AR.Recognition.IRecognitionListenerInvoker, Com.Teltador.AR.Recognition")]
		void ARLogoFound (string p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='IRecognitionListener']/method[@name='cloudMarkerNotFound' and count(parameter)=0]"
		[global::Android.Runtime.Register ("cloudMarkerNotFound", "()V", "GetCloudMarkerNotFoundHandler:Com.Teltador.AR.Recognition.IRecognitionListenerInvoker, Com.Teltador.AR.Recognition")]
		void CloudMarkerNotFound ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='IRecognitionListener']/method[@name='executingCloudSearch' and count(parameter)=0]"
		[global::Android.Runtime.Register ("executingCloudSearch", "()V", "GetExecutingCloudSearchHandler:Com.Teltador.AR.Recognition.IRecognitionListenerInvoker, Com.Teltador.AR.Recognition")]
		void ExecutingCloudSearch ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='IRecognitionListener']/method[@name='internetConnectionNeeded' and count(parameter)=0]"
		[global::Android.Runtime.Register ("internetConnectionNeeded", "()V", "GetInternetConnectionNeededHandler:Com.Teltador.AR.Recognition.IRecognitionListenerInvoker, Com.Teltador.AR.Recognition")]
		void InternetConnectionNeeded ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='IRecognitionListener']/method[@name='markerEngineToUpdate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("markerEngineToUpdate", "(Ljava/lang/String;)V", "GetMarkerEngineToUpdate_Ljava_lang_String_Handler:Com.Teltador.AR.Recognition.IRecognitionListenerInvoker, Com.Teltador.AR.Recognition")]
		void MarkerEngineToUpdate (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='IRecognitionListener']/method[@name='markerFound' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.recognition.items.Marker']]"
		[global::Android.Runtime.Register ("markerFound", "(Lcom/teltador/ar/recognition/items/Marker;)V", "GetMarkerFound_Lcom_teltador_ar_recognition_items_Marker_Handler:Com.Teltador.AR.Recognition.IRecognitionListenerInvoker, Com.Teltador.AR.Recognition")]
		void MarkerFound (global::Com.Teltador.AR.Recognition.Items.Marker p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='IRecognitionListener']/method[@name='markerNotFound' and count(parameter)=0]"
		[global::Android.Runtime.Register ("markerNotFound", "()V", "GetMarkerNotFoundHandler:Com.Teltador.AR.Recognition.IRecognitionListenerInvoker, Com.Teltador.AR.Recognition")]
		void MarkerNotFound ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='IRecognitionListener']/method[@name='markerTrackingLost' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("markerTrackingLost", "(Ljava/lang/String;)V", "GetMarkerTrackingLost_Ljava_lang_String_Handler:Com.Teltador.AR.Recognition.IRecognitionListenerInvoker, Com.Teltador.AR.Recognition")]
		void MarkerTrackingLost (string p0);
	}
}
