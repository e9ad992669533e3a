/*
 * Connects a Java listener interface to managed code in both directions. IArGeoListener declares
 * seven callbacks. IArGeoListenerInvoker wraps a Java object that implements the interface so
 * managed code can call it through JNI, and its static n_ methods are the entry points Java uses
 * to reach a managed implementation. IArGeoListenerImplementor is a Java-visible managed object
 * that turns each callback into a call on a .NET event-handler field, passing its stored sender
 * and a callback-specific EventArgs. Method IDs and callback delegates are looked up on first use
 * and kept in fields.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Teltador.AR.Geo {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.teltador.ar.geo']/interface[@name='IArGeoListener']"
	[Register ("com/teltador/ar/geo/IArGeoListener", "", "Com.Teltador.AR.Geo.IArGeoListenerInvoker")]
	public partial interface IArGeoListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/interface[@name='IArGeoListener']/method[@name='onCompassAccuracyChanged' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onCompassAccuracyChanged", "(I)V", "GetOnCompassAccuracyChanged_IHandler:Com.Teltador.AR.Geo.IArGeoListenerInvoker, Com.Teltador.AR.Geo")]
		void OnCompassAccuracyChanged (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/interface[@name='IArGeoListener']/method[@name='onGeoBringInterfaceOnTop' and count(parameter)=0]"
		[Register ("onGeoBringInterfaceOnTop", "()V", "GetOnGeoBringInterfaceOnTopHandler:Com.Teltador.AR.Geo.IArGeoListenerInvoker, Com.Teltador.AR.Geo")]
		void OnGeoBringInterfaceOnTop ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/interface[@name='IArGeoListener']/method[@name='onGeoElementClicked' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.geo.GeoElement']]"
		[Register ("onGeoElementClicked", "(Lcom/teltador/ar/geo/GeoElement;)V", "GetOnGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_Handler:Com.Teltador.AR.Geo.IArGeoListenerInvoker, Com.Teltador.AR.Geo")]
		void OnGeoElementClicked (global::Com.Teltador.AR.Geo.GeoElement p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/interface[@name='IArGeoListener']/method[@name='onGeolocationChanged' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
		[Register ("onGeolocationChanged", "(Landroid/location/Location;)V", "GetOnGeolocationChanged_Landroid_location_Location_Handler:Com.Teltador.AR.Geo.IArGeoListenerInvoker, Com.Teltador.AR.Geo")]
		void OnGeolocationChanged (global::Android.Locations.Location p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/interface[@name='IArGeoListener']/method[@name='onMapOrCameraClicked' and count(parameter)=0]"
		[Register ("onMapOrCameraClicked", "()V", "GetOnMapOrCameraClickedHandler:Com.Teltador.AR.Geo.IArGeoListenerInvoker, Com.Teltador.AR.Geo")]
		void OnMapOrCameraClicked ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/interface[@name='IArGeoListener']/method[@name='onMapReady' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("onMapReady", "(Ljava/lang/Object;)V", "GetOnMapReady_Ljava_lang_Object_Handler:Com.Teltador.AR.Geo.IArGeoListenerInvoker, Com.Teltador.AR.Geo")]
		void OnMapReady (global::Java.Lang.Object p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/interface[@name='IArGeoListener']/method[@name='sensorsMissing' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("sensorsMissing", "(Ljava/util/List;)V", "GetSensorsMissing_Ljava_util_List_Handler:Com.Teltador.AR.Geo.IArGeoListenerInvoker, Com.Teltador.AR.Geo")]
		void SensorsMissing (global::System.Collections.Generic.IList<string> p0);

	}

	/// <summary>
	/// DoNotGenerateAcw marks that no Java-side class is created for this type; it only wraps Java
	/// objects that already implement the interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/teltador/ar/geo/IArGeoListener", DoNotGenerateAcw=true)]
	internal class IArGeoListenerInvoker : global::Java.Lang.Object, IArGeoListener {

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/teltador/ar/geo/IArGeoListener", typeof (IArGeoListenerInvoker));

		/// <summary>
		/// Handle of the interface type itself. Validate uses it for instance checks, while
		/// per-instance method lookups use class_ref instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete class of the wrapped object, not the interface, because that is the
		/// class class_ref holds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A global reference to the runtime class of the wrapped Java object. Every GetMethodID
		/// below resolves against it, so it is set in the constructor and freed in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for handle, with transfer deciding whether ownership of that
		/// reference passes to the wrapper.
		/// </summary>
		public static global::Com.Teltador.AR.Geo.IArGeoListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.IArGeoListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle that is not an instance of the interface
		/// never gets wrapped. The exception names the handle's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.teltador.ar.geo.IArGeoListener"));
			return handle;
		}

		/// <summary>
		/// The class reference is freed before base disposal. Zeroing the field means a second
		/// Dispose call skips DeleteGlobalRef instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IArGeoListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid within the current JNI
			// frame. It is promoted to a global reference so later calls can use it, and the local
			// one is released at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The delegate is created on the first request and kept in a static field, so every later
		/// request returns the same instance and it stays reachable while Java may still call it.
		/// </summary>
		static Delegate cb_onCompassAccuracyChanged_I;
		static Delegate GetOnCompassAccuracyChanged_IHandler ()
		{
			if (cb_onCompassAccuracyChanged_I == null)
				cb_onCompassAccuracyChanged_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnCompassAccuracyChanged_I);
			return cb_onCompassAccuracyChanged_I;
		}

		/// <summary>
		/// Java calls this entry point with its environment and its own object. The managed
		/// implementation is found for native__this without taking ownership of the reference, and
		/// the int is forwarded unchanged.
		/// </summary>
		static void n_OnCompassAccuracyChanged_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Teltador.AR.Geo.IArGeoListener __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.IArGeoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCompassAccuracyChanged (p0);
		}
		/// <summary>
		/// Method IDs are cached per instance rather than statically, because each wrapper looks
		/// them up on its own object's class_ref.
		/// </summary>
		IntPtr id_onCompassAccuracyChanged_I;
		public unsafe void OnCompassAccuracyChanged (int p0)
		{
			if (id_onCompassAccuracyChanged_I == IntPtr.Zero)
				id_onCompassAccuracyChanged_I = JNIEnv.GetMethodID (class_ref, "onCompassAccuracyChanged", "(I)V");
			// JValue slots carry the arguments in the order of the "(I)V" signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onCompassAccuracyChanged_I, __args);
		}

		static Delegate cb_onGeoBringInterfaceOnTop;
		static Delegate GetOnGeoBringInterfaceOnTopHandler ()
		{
			if (cb_onGeoBringInterfaceOnTop == null)
				cb_onGeoBringInterfaceOnTop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnGeoBringInterfaceOnTop);
			return cb_onGeoBringInterfaceOnTop;
		}

		static void n_OnGeoBringInterfaceOnTop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.IArGeoListener __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.IArGeoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnGeoBringInterfaceOnTop ();
		}
		IntPtr id_onGeoBringInterfaceOnTop;
		public void OnGeoBringInterfaceOnTop ()
		{
			if (id_onGeoBringInterfaceOnTop == IntPtr.Zero)
				id_onGeoBringInterfaceOnTop = JNIEnv.GetMethodID (class_ref, "onGeoBringInterfaceOnTop", "()V");
			// Methods with no parameters use the overload that takes no argument array.
			JNIEnv.CallVoidMethod (Handle, id_onGeoBringInterfaceOnTop);
		}

		static Delegate cb_onGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_;
		static Delegate GetOnGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_Handler ()
		{
			if (cb_onGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_ == null)
				cb_onGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_);
			return cb_onGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_;
		}

		static void n_OnGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.IArGeoListener __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.IArGeoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The element argument is wrapped without owning it, since Java still holds the
			// reference it passed in.
			global::Com.Teltador.AR.Geo.GeoElement p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.GeoElement> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnGeoElementClicked (p0);
		}
		IntPtr id_onGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_;
		public unsafe void OnGeoElementClicked (global::Com.Teltador.AR.Geo.GeoElement p0)
		{
			if (id_onGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_ == IntPtr.Zero)
				id_onGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_ = JNIEnv.GetMethodID (class_ref, "onGeoElementClicked", "(Lcom/teltador/ar/geo/GeoElement;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_, __args);
		}

		static Delegate cb_onGeolocationChanged_Landroid_location_Location_;
		static Delegate GetOnGeolocationChanged_Landroid_location_Location_Handler ()
		{
			if (cb_onGeolocationChanged_Landroid_location_Location_ == null)
				cb_onGeolocationChanged_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnGeolocationChanged_Landroid_location_Location_);
			return cb_onGeolocationChanged_Landroid_location_Location_;
		}

		/// <summary>
		/// Same path as the other entry points: find the managed listener, wrap the Java Location
		/// without taking ownership, then forward it.
		/// </summary>
		static void n_OnGeolocationChanged_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.IArGeoListener __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.IArGeoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Locations.Location p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnGeolocationChanged (p0);
		}
		IntPtr id_onGeolocationChanged_Landroid_location_Location_;
		public unsafe void OnGeolocationChanged (global::Android.Locations.Location p0)
		{
			if (id_onGeolocationChanged_Landroid_location_Location_ == IntPtr.Zero)
				id_onGeolocationChanged_Landroid_location_Location_ = JNIEnv.GetMethodID (class_ref, "onGeolocationChanged", "(Landroid/location/Location;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onGeolocationChanged_Landroid_location_Location_, __args);
		}

		static Delegate cb_onMapOrCameraClicked;
		static Delegate GetOnMapOrCameraClickedHandler ()
		{
			if (cb_onMapOrCameraClicked == null)
				cb_onMapOrCameraClicked = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnMapOrCameraClicked);
			return cb_onMapOrCameraClicked;
		}

		static void n_OnMapOrCameraClicked (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.IArGeoListener __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.IArGeoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnMapOrCameraClicked ();
		}
		IntPtr id_onMapOrCameraClicked;
		public void OnMapOrCameraClicked ()
		{
			if (id_onMapOrCameraClicked == IntPtr.Zero)
				id_onMapOrCameraClicked = JNIEnv.GetMethodID (class_ref, "onMapOrCameraClicked", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onMapOrCameraClicked);
		}

		static Delegate cb_onMapReady_Ljava_lang_Object_;
		static Delegate GetOnMapReady_Ljava_lang_Object_Handler ()
		{
			if (cb_onMapReady_Ljava_lang_Object_ == null)
				cb_onMapReady_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMapReady_Ljava_lang_Object_);
			return cb_onMapReady_Ljava_lang_Object_;
		}

		static void n_OnMapReady_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.IArGeoListener __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.IArGeoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The map argument arrives as a plain Java.Lang.Object, so handlers must cast it to
			// whatever type they expect.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMapReady (p0);
		}
		IntPtr id_onMapReady_Ljava_lang_Object_;
		public unsafe void OnMapReady (global::Java.Lang.Object p0)
		{
			if (id_onMapReady_Ljava_lang_Object_ == IntPtr.Zero)
				id_onMapReady_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onMapReady", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onMapReady_Ljava_lang_Object_, __args);
		}

		static Delegate cb_sensorsMissing_Ljava_util_List_;
		static Delegate GetSensorsMissing_Ljava_util_List_Handler ()
		{
			if (cb_sensorsMissing_Ljava_util_List_ == null)
				cb_sensorsMissing_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SensorsMissing_Ljava_util_List_);
			return cb_sensorsMissing_Ljava_util_List_;
		}

		static void n_SensorsMissing_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.IArGeoListener __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.IArGeoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java list is wrapped as IList<string> without owning its reference, so reads go
			// through to the Java list.
			global::System.Collections.Generic.IList<string> p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SensorsMissing (p0);
		}
		IntPtr id_sensorsMissing_Ljava_util_List_;
		public unsafe void SensorsMissing (global::System.Collections.Generic.IList<string> p0)
		{
			if (id_sensorsMissing_Ljava_util_List_ == IntPtr.Zero)
				id_sensorsMissing_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "sensorsMissing", "(Ljava/util/List;)V");
			// The managed list becomes a local Java reference for the call, and it is freed right
			// after CallVoidMethod returns.
			IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_sensorsMissing_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}

	/// <summary>
	/// The Java class name registered here is the type Java instantiates and calls; its callbacks
	/// land in this managed object.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/teltador/ar/geo/IArGeoListenerImplementor")]
	internal sealed class IArGeoListenerImplementor : global::Java.Lang.Object, IArGeoListener {

		/// <summary>
		/// Passed as the sender to every handler, so subscribers see the owning object rather than
		/// this implementor.
		/// </summary>
		object sender;

		/// <summary>
		/// The base constructor creates the Java instance and takes over its local reference.
		/// FinishCreateInstance then runs the Java "()V" constructor on that handle, and only after
		/// that is sender stored.
		/// </summary>
		public IArGeoListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/teltador/ar/geo/IArGeoListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// These fields are public so the owning object can combine and remove delegates on them
		/// directly. Each callback reads only its own field.
		/// </summary>
		public global::System.EventHandler<global::Com.Teltador.AR.Geo.CompassAccuracyChangedEventArgs> OnCompassAccuracyChangedHandler;
		public global::System.EventHandler OnGeoBringInterfaceOnTopHandler;
		public global::System.EventHandler<global::Com.Teltador.AR.Geo.GeoElementClickedEventArgs> OnGeoElementClickedHandler;
		public global::System.EventHandler<global::Com.Teltador.AR.Geo.GeolocationChangedEventArgs> OnGeolocationChangedHandler;
		public global::System.EventHandler OnMapOrCameraClickedHandler;
		public global::System.EventHandler<global::Com.Teltador.AR.Geo.MapReadyEventArgs> OnMapReadyHandler;
		public global::System.EventHandler<global::Com.Teltador.AR.Geo.SensorsMissingEventArgs> SensorsMissingHandler;

		/// <summary>
		/// Returns true only when all seven handler fields are null. If even one field still has a
		/// subscriber, it returns false.
		/// </summary>
		internal static bool __IsEmpty (IArGeoListenerImplementor value)
		{
			return value.OnCompassAccuracyChangedHandler == null && value.OnGeoBringInterfaceOnTopHandler == null && value.OnGeoElementClickedHandler == null && value.OnGeolocationChangedHandler == null && value.OnMapOrCameraClickedHandler == null && value.OnMapReadyHandler == null && value.SensorsMissingHandler == null;
		}

		public void OnCompassAccuracyChanged (int p0)
		{
			// The field is copied to a local before the null check, so an unsubscribe on another
			// thread between the check and the call cannot leave a null delegate to invoke.
			var __h = OnCompassAccuracyChangedHandler;
			if (__h != null)
				__h (sender, new global::Com.Teltador.AR.Geo.CompassAccuracyChangedEventArgs (p0));
		}

		public void OnGeoBringInterfaceOnTop ()
		{
			// Callbacks with no argument pass a fresh EventArgs instance each time.
			var __h = OnGeoBringInterfaceOnTopHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		public void OnGeoElementClicked (global::Com.Teltador.AR.Geo.GeoElement p0)
		{
			// With no subscriber, the click is dropped and no event args object is created.
			var __h = OnGeoElementClickedHandler;
			if (__h != null)
				__h (sender, new global::Com.Teltador.AR.Geo.GeoElementClickedEventArgs (p0));
		}

		public void OnGeolocationChanged (global::Android.Locations.Location p0)
		{
			// The Location is handed to subscribers inside GeolocationChangedEventArgs, and the
			// same object Java passed is forwarded.
			var __h = OnGeolocationChangedHandler;
			if (__h != null)
				__h (sender, new global::Com.Teltador.AR.Geo.GeolocationChangedEventArgs (p0));
		}

		public void OnMapOrCameraClicked ()
		{
			var __h = OnMapOrCameraClickedHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		public void OnMapReady (global::Java.Lang.Object p0)
		{
			// The map object is forwarded inside MapReadyEventArgs with its type still
			// Java.Lang.Object.
			var __h = OnMapReadyHandler;
			if (__h != null)
				__h (sender, new global::Com.Teltador.AR.Geo.MapReadyEventArgs (p0));
		}

		public void SensorsMissing (global::System.Collections.Generic.IList<string> p0)
		{
			// The list of sensor names reaches subscribers inside SensorsMissingEventArgs; when no
			// handler is attached, the callback has no effect.
			var __h = SensorsMissingHandler;
			if (__h != null)
				__h (sender, new global::Com.Teltador.AR.Geo.SensorsMissingEventArgs (p0));
		}
	}
}
