using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Android.Content;


namespace Com.Teltador.AR.Recognition
{
    [global::Android.Runtime.Register("com/teltador/ar/recognition/INetworkInfoProvider", "", "Com.Teltador.AR.Recognition.INetworkInfoProviderInvoker")]
    public partial interface INetworkInfoProvider : IJavaObject
    {

		/// <summary>
		/// Java passes an Android Context. The result crosses JNI as Z in the signature, so the
		/// managed return type must stay bool.
		/// </summary>
		[global::Android.Runtime.Register ("isConnectionAvailable", "(Landroid/content/Context;)Z", "GetIsConnectionAvailable_Landroid_content_Context_Handler:Com.Teltador.AR.Recognition.INetworkInfoProviderInvoker, Com.Teltador.AR.Recognition")]
		bool IsConnectionAvailable (global::Android.Content.Context p0);

    }
}
