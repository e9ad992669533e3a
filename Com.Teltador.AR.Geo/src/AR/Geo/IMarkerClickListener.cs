/*
 * Declares the callbacks the Java AR geo library makes when a marker is clicked or deselected;
 * each Register attribute binds a C# method to its Java name and JNI signature and names the
 * handler on IMarkerClickListenerInvoker that routes the Java call to an implementation.
 * IArMapListener extends this interface.
 */
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Teltador.AR.Geo
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.teltador.ar.geo']/interface[@name='IMarkerClickListener']"
	[Register ("com/teltador/ar/geo/IMarkerClickListener", "", "Com.Teltador.AR.Geo.IMarkerClickListenerInvoker")]
	public interface IMarkerClickListener : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/interface[@name='IMarkerClickListener']/method[@name='onAugmentedOrMapClickListener' and count(parameter)=2 and parameter[1][@type='com.teltador.ar.geo.GeoElement'] and parameter[2][@type='java.lang.Class&lt;?&gt;']]"
		[Register ("onAugmentedOrMapClickListener", "(Lcom/teltador/ar/geo/GeoElement;Ljava/lang/Class;)V", "GetOnAugmentedOrMapClickListener_Lcom_teltador_ar_geo_GeoElement_Ljava_lang_Class_Handler:Com.Teltador.AR.Geo.IMarkerClickListenerInvoker, Com.Teltador.AR.Geo")]
		void OnAugmentedOrMapClickListener (global::Com.Teltador.AR.Geo.GeoElement p0, global::Java.Lang.Class p1);

		/// <summary>
		/// The descriptor (Ljava/lang/Class;)V must keep matching the Java method's single Class
		/// parameter and void return, and the handler name must exist on the invoker type, or Java
		/// calls will not reach this method.
		/// </summary>
		[Register ("onAugmentedOrMapMarkerDeselected", "(Ljava/lang/Class;)V", "GetOnAugmentedOrMapMarkerDeselected_Ljava_lang_Class_Handler:Com.Teltador.AR.Geo.IMarkerClickListenerInvoker, Com.Teltador.AR.Geo")]
		void OnAugmentedOrMapMarkerDeselected (global::Java.Lang.Class p0);
	}
}
#pragma warning restore 1591
