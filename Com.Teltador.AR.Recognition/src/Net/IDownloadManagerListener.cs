using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Teltador.Net
{
    [global::Android.Runtime.Register("com/teltador/net/IDownloadManagerListener", "", "Com.Teltador.Net.IDownloadManagerListenerInvoker")]
    public partial interface IDownloadManagerListener : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.net']/interface[@name='IDownloadManagerListener']/method[@name='onDownloadCompleted' and count(parameter)=1 and parameter[1][@type='com.teltador.net.DownloadResponseInfo']]"
		[global::Android.Runtime.Register ("onDownloadCompleted", "(Lcom/teltador/net/DownloadResponseInfo;)V", "GetOnDownloadCompleted_Lcom_teltador_net_DownloadResponseInfo_Handler:Com.Teltador.Net.IDownloadManagerListenerInvoker, Com.Teltador.AR.Recognition")]
		void OnDownloadCompleted (global::Com.Teltador.Net.DownloadResponseInfo p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.net']/interface[@name='IDownloadManagerListener']/method[@name='onDownloadProgress' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onDownloadProgress", "(I)V", "GetOnDownloadProgress_IHandler:Com.Teltador.Net.IDownloadManagerListenerInvoker, Com.Teltador.AR.Recognition")]
		void OnDownloadProgress (int p0);
	}
}
