using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Teltador.Net
{
    [global::Android.Runtime.Register("com/teltador/net/IDownloadManagerCallback", "", "Com.Teltador.Net.IDownloadManagerCallbackInvoker")]
    public partial interface IDownloadManagerCallback : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.net']/interface[@name='IDownloadManagerCallback']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[global::Android.Runtime.Register ("onError", "(Ljava/lang/Exception;)V", "GetOnError_Ljava_lang_Exception_Handler:Com.Teltador.Net.IDownloadManagerCallbackInvoker, Com.Teltador.AR.Recognition")]
		void OnError (global::Java.Lang.Exception p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.net']/interface[@name='IDownloadManagerCallback']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='com.teltador.net.DownloadResponseInfo']]"
		[global::Android.Runtime.Register ("onSuccess", "(Lcom/teltador/net/DownloadResponseInfo;)V", "GetOnSuccess_Lcom_teltador_net_DownloadResponseInfo_Handler:Com.Teltador.Net.IDownloadManagerCallbackInvoker, Com.Teltador.AR.Recognition")]
		void OnSuccess (global::Com.Teltador.Net.DownloadResponseInfo p0);
	}
}
