/*
 * Binds a Java listener interface for marker progress. It reports completion with a boolean and a
 * string, progress as a double with the related Marker, and errors as a string with a
 * MarkerProgressListenerRef. The Invoker named in the Register attribute wraps Java objects that
 * implement it. C# implementations receive Java calls through the handler named in each method's
 * Register attribute.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;


using Com.Teltador.AR.Recognition.Data.Models;

namespace Com.Teltador.AR.Recognition.Data
{

    [global::Android.Runtime.Register("com/teltador/ar/recognition/data/IMarkerProgressListener", "", "Com.Teltador.AR.Recognition.Data.IMarkerProgressListenerInvoker")]
    public partial interface IMarkerProgressListener : IJavaObject
    {

        [global::Android.Runtime.Register("onComplete", "(ZLjava/lang/String;)V", "GetOnComplete_ZLjava_lang_String_Handler:Com.Teltador.AR.Recognition.Data.IMarkerProgressListenerInvoker, Com.Teltador.AR.Recognition")]
        void OnComplete (bool p0, string p1);

        [global::Android.Runtime.Register("onProgressChange", "(DLcom/teltador/ar/recognition/data/models/Marker;)V", "GetOnProgressChange_DLcom_teltador_ar_recognition_data_models_Marker_Handler:Com.Teltador.AR.Recognition.Data.IMarkerProgressListenerInvoker, Com.Teltador.AR.Recognition")]
        void OnProgressChange (double p0, global::Com.Teltador.AR.Recognition.Data.Models.Marker p1);

        /// <summary>
        /// The Java nested type IMarkerProgressListener$Ref binds here to the top-level C# type
        /// MarkerProgressListenerRef.
        /// </summary>
        [global::Android.Runtime.Register("onProgressError", "(Ljava/lang/String;Lcom/teltador/ar/recognition/data/IMarkerProgressListener$Ref;)V", "GetOnProgressError_Ljava_lang_String_Lcom_teltador_ar_recognition_data_IMarkerProgressListener_Ref_Handler:Com.Teltador.AR.Recognition.Data.IMarkerProgressListenerInvoker, Com.Teltador.AR.Recognition")]
        void OnProgressError (string p0, global::Com.Teltador.AR.Recognition.Data.MarkerProgressListenerRef p1);
    }

}
