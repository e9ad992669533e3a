using Android.Runtime;

#pragma warning disable 1591

namespace Com.Teltador.AR.Geo
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.teltador.ar.geo']/interface[@name='IArGeoListener']"
	[Register ("com/teltador/ar/geo/IArGeoListener", "", "Com.Teltador.AR.Geo.IArGeoListenerInvoker")]
	public interface IArGeoListener : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/interface[@name='IArGeoListener']/method[@name='onCompassAccuracyChanged' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onCompassAccuracyChanged", "(I)V", "GetOnCompassAccuracyChanged_IHandler:Com.Teltador.AR.Geo.IArGeoListenerInvoker, Com.Teltador.AR.Geo")]
		void OnCompassAccuracyChanged (int p0);

		/// <summary>
		/// Registered as the Java method onGeoBringInterfaceOnTop with descriptor ()V, so the
		/// override takes no arguments and returns nothing. Renaming the Java side breaks the
		/// binding unless this attribute changes too.
		/// </summary>
		[Register ("onGeoBringInterfaceOnTop", "()V", "GetOnGeoBringInterfaceOnTopHandler:Com.Teltador.AR.Geo.IArGeoListenerInvoker, Com.Teltador.AR.Geo")]
		void OnGeoBringInterfaceOnTop ();

		/// <summary>
		/// The Java side passes a com.teltador.ar.geo.GeoElement, wrapped here as the bound
		/// GeoElement type; the descriptor must keep naming that exact Java class.
		/// </summary>
		[Register ("onGeoElementClicked", "(Lcom/teltador/ar/geo/GeoElement;)V", "GetOnGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_Handler:Com.Teltador.AR.Geo.IArGeoListenerInvoker, Com.Teltador.AR.Geo")]
		void OnGeoElementClicked (global::Com.Teltador.AR.Geo.GeoElement p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/interface[@name='IArGeoListener']/method[@name='onGeolocationChanged' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
		[Register ("onGeolocationChanged", "(Landroid/location/Location;)V", "GetOnGeolocationChanged_Landroid_location_Location_Handler:Com.Teltador.AR.Geo.IArGeoListenerInvoker, Com.Teltador.AR.Geo")]
		void OnGeolocationChanged (global::Android.Locations.Location p0);

		/// <summary>
		/// Takes no arguments, so the callback does not say which view was tapped.
		/// </summary>
		[Register ("onMapOrCameraClicked", "()V", "GetOnMapOrCameraClickedHandler:Com.Teltador.AR.Geo.IArGeoListenerInvoker, Com.Teltador.AR.Geo")]
		void OnMapOrCameraClicked ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/interface[@name='IArGeoListener']/method[@name='onMapReady' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("onMapReady", "(Ljava/lang/Object;)V", "GetOnMapReady_Ljava_lang_Object_Handler:Com.Teltador.AR.Geo.IArGeoListenerInvoker, Com.Teltador.AR.Geo")]
		void OnMapReady (global::Java.Lang.Object p0);

		/// <summary>
		/// The Java parameter is a java.util.List, marshalled to IList&lt;string&gt; through the
		/// handler named here; the element type string exists only on the C# side.
		/// </summary>
		[Register ("sensorsMissing", "(Ljava/util/List;)V", "GetSensorsMissing_Ljava_util_List_Handler:Com.Teltador.AR.Geo.IArGeoListenerInvoker, Com.Teltador.AR.Geo")]
		void SensorsMissing (global::System.Collections.Generic.IList<string> p0);
	}
}
#pragma warning restore 1591
