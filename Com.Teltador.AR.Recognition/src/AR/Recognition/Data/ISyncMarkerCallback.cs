/*
 * Binds a Java callback interface for the outcome of a marker sync: OnSyncMarkerError receives a
 * string and OnSyncMarkerSuccess receives the Marker. Each Register attribute links the method to
 * its Java name, its JNI signature and the Invoker handler used when Java calls a C#
 * implementation.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;


using Com.Teltador.AR.Recognition.Data.Models;

namespace Com.Teltador.AR.Recognition.Data
{
    [global::Android.Runtime.Register("com/teltador/ar/recognition/data/ISyncMarkerCallback", "", "Com.Teltador.AR.Recognition.Data.ISyncMarkerCallbackInvoker")]
    public partial interface ISyncMarkerCallback : IJavaObject
    {

        [global::Android.Runtime.Register("onSyncMarkerError", "(Ljava/lang/String;)V", "GetOnSyncMarkerError_Ljava_lang_String_Handler:Com.Teltador.AR.Recognition.Data.ISyncMarkerCallbackInvoker, Com.Teltador.AR.Recognition")]
        void OnSyncMarkerError (string p0);

        [global::Android.Runtime.Register("onSyncMarkerSuccess", "(Lcom/teltador/ar/recognition/data/models/Marker;)V", "GetOnSyncMarkerSuccess_Lcom_teltador_ar_recognition_data_models_Marker_Handler:Com.Teltador.AR.Recognition.Data.ISyncMarkerCallbackInvoker, Com.Teltador.AR.Recognition")]
        void OnSyncMarkerSuccess (global::Com.Teltador.AR.Recognition.Data.Models.Marker p0);
    }

}
