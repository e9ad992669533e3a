using Android.Runtime;

#pragma warning disable 1591

namespace Com.Teltador.AR.Geo
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.teltador.ar.geo']/interface[@name='IArMapListener']"
	[Register ("com/teltador/ar/geo/IArMapListener", "", "Com.Teltador.AR.Geo.IArMapListenerInvoker")]
	public interface IArMapListener : global::Com.Teltador.AR.Geo.IMarkerClickListener, global::Android.Runtime.IJavaObject, global::System.IDisposable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/interface[@name='IArMapListener']/method[@name='onMapReady' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.maps.GoogleMap']]"
		[Register ("onMapReady", "(Lcom/google/android/gms/maps/GoogleMap;)V", "GetOnMapReady_Lcom_google_android_gms_maps_GoogleMap_Handler:Com.Teltador.AR.Geo.IArMapListenerInvoker, Com.Teltador.AR.Geo")]
		void OnMapReady (global::Android.Gms.Maps.GoogleMap p0);
	}
}
#pragma warning restore 1591
