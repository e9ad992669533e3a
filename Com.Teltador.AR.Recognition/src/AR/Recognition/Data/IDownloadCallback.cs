/*
 * Binds a Java callback interface so C# code can receive or implement the onRensponse
 * notification, which carries a CloudResponse. Java objects that implement it are wrapped by the
 * Invoker named in the Register attribute.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;


using Com.Teltador.AR.Recognition.Data.Models;
using Com.Teltador.AR.Recognition.Data;
namespace Com.Teltador.AR.Recognition.Data
{
    [global::Android.Runtime.Register("com/teltador/ar/recognition/data/IDownloadCallback", "", "Com.Teltador.AR.Recognition.Data.IDownloadCallbackInvoker")]
    public partial interface IDownloadCallback : IJavaObject
    {

        /// <summary>
        /// JNI signature: one CloudResponse argument and a void return.
        /// </summary>
        [global::Android.Runtime.Register("onRensponse", "(Lcom/teltador/ar/recognition/data/models/CloudResponse;)V", "GetOnRensponse_Lcom_teltador_ar_recognition_data_models_CloudResponse_Handler:Com.Teltador.AR.Recognition.Data.IDownloadCallbackInvoker, Com.Teltador.AR.Recognition")]
        void OnRensponse (Com.Teltador.AR.Recognition.Data.Models.CloudResponse p0);

    }
}
