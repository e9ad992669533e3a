/*
 * Wraps a Java activity class so that managed code can call its members through JNI and can
 * subclass it to override them. Calls from managed code go through the shared _members table. It
 * finds each Java method by a "name.signature" string, packs the arguments into a stack-allocated
 * JniArgumentValue array and turns the result back into a managed value. Calls from Java into an
 * overriding managed subclass go the other way: the runtime asks the Get...Handler method named in
 * a Register attribute for a cached delegate, and the matching n_ method turns raw JNI handles
 * into managed objects before calling the virtual member. Static members pass no instance and act
 * on the Java class itself.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Teltador.AR.Geo {
	/// <java-name>
	/// com/teltador/ar/geo/GeoActivity
	/// </java-name>
	[global::Android.Runtime.Register ("com/teltador/ar/geo/GeoActivity", DoNotGenerateAcw=true)]
	public class GeoActivity : global::Android.Support.V7.App.AppCompatActivity, global::Com.Teltador.AR.Geo.IArGeoListener, global::Com.Teltador.AR.Recognition.IRecognitionListener, global::Com.Teltador.AR.Recognition.INetworkInfoProvider {

		/// <summary>
		/// Lookup table shared by every member below, tied to the Java class named here and to this
		/// managed type. Each call finds its Java method by the text of its key, such as
		/// "isRecognitionActive.()Z", so a key must match the Java method's name and JNI signature
		/// exactly or the lookup fails when the call is made.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/teltador/ar/geo/GeoActivity", typeof (GeoActivity));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same table. The reference belongs to
		/// _members, so callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object machinery this class's table, so inherited invocation
		/// helpers find methods on the Java class declared here and not on a superclass.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Along with ThresholdType, reports the Java class and managed type that this layer
		/// declares, so the base object can tell an instance of exactly this type from one of a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, taken from the same table so the two always
		/// describe the same pair.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected GeoActivity (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: /api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/constructor[@name='GeoActivity' and count(parameter)=0]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe GeoActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When Java creates the activity itself, as the system does when it starts an
			// activity, and then activates this managed peer, the handle is already set by the
			// time this body runs. Returning here stops a second Java object from being made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java instance through the no-argument constructor signature "()V".
				// GetType() is passed instead of typeof(GeoActivity), so a managed subclass gets
				// an instance of its own Java class rather than of the base.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Binds this wrapper to the new object. TransferLocalRef lets the wrapper take
				// over the local reference, and this must happen before FinishCreateInstance
				// receives this.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes the creation begun two lines up. Both calls use the same "()V"
				// signature and have to be paired.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate handed to Java for getFocusMode. It stays null until the runtime first
		/// asks for it, and every cb_ field below follows the same pattern.
		/// </summary>
		static Delegate cb_getFocusMode;
#pragma warning disable 0169
		static Delegate GetGetFocusModeHandler ()
		{
			// Builds the wrapper on the first request only. JNINativeWrapper.CreateDelegate wraps
			// n_GetFocusMode so that a managed exception thrown inside it goes through the
			// runtime's exception handling instead of running straight into Java frames.
			if (cb_getFocusMode == null)
				cb_getFocusMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFocusMode);
			return cb_getFocusMode;
		}

		/// <summary>
		/// Java calls this on a managed subclass for getFocusMode. jnienv is the calling thread's
		/// JNI environment, and native__this is the Java object, which is only borrowed for the
		/// length of the call.
		/// </summary>
		static IntPtr n_GetFocusMode (IntPtr jnienv, IntPtr native__this)
		{
			// Finds or makes the managed peer of the Java object. DoNotTransfer is used because
			// the reference belongs to the Java caller and must not be released here.
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the override's string into a new Java string, and returns that local
			// reference to Java as the method result.
			return JNIEnv.NewString (__this.FocusMode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setter side of FocusMode. It follows the same lazy pattern as
		/// cb_getFocusMode.
		/// </summary>
		static Delegate cb_setFocusMode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetFocusMode_Ljava_lang_String_Handler ()
		{
			if (cb_setFocusMode_Ljava_lang_String_ == null)
				cb_setFocusMode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFocusMode_Ljava_lang_String_);
			return cb_setFocusMode_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string argument is read into a managed string before the override sees it, so
		/// the override never touches the JNI handle.
		/// </summary>
		static void n_SetFocusMode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual property, so a subclass's override runs rather than the
			// Java call in this class's setter.
			__this.FocusMode = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for isRecognitionActive. It is filled on the first request from the
		/// runtime.
		/// </summary>
		static Delegate cb_isRecognitionActive;
#pragma warning disable 0169
		static Delegate GetIsRecognitionActiveHandler ()
		{
			if (cb_isRecognitionActive == null)
				cb_isRecognitionActive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRecognitionActive);
			return cb_isRecognitionActive;
		}

		/// <summary>
		/// Answers Java's isRecognitionActive on a managed subclass. A managed bool maps directly
		/// to a JNI boolean, so no conversion step is needed.
		/// </summary>
		static bool n_IsRecognitionActive (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsRecognitionActive;
		}
#pragma warning restore 0169

		static Delegate cb_ARLogoFound_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetARLogoFound_Ljava_lang_String_IHandler ()
		{
			if (cb_ARLogoFound_Ljava_lang_String_I == null)
				cb_ARLogoFound_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_ARLogoFound_Ljava_lang_String_I);
			return cb_ARLogoFound_Ljava_lang_String_I;
		}

		/// <summary>
		/// Both arguments arrive in Java order. The string handle becomes a managed string and the
		/// int passes through as it is, so a Java call with ("abc", 2) reaches the override as p0 =
		/// "abc", p1 = 2.
		/// </summary>
		static void n_ARLogoFound_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ARLogoFound (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for changeRecognitionOptions. It is created the first time the runtime
		/// asks.
		/// </summary>
		static Delegate cb_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_;
#pragma warning disable 0169
		static Delegate GetChangeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_Handler ()
		{
			if (cb_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_ == null)
				cb_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ChangeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_);
			return cb_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_;
		}

		static void n_ChangeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java options object in its managed peer type, reusing an existing wrapper
			// for the same Java object when the runtime already has one. A zero handle gives null.
			var p0 = Java.Lang.Object.GetObject<Com.Teltador.AR.Recognition.RecognitionOptions> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ChangeRecognitionOptions (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for cloudMarkerNotFound, which takes no arguments beyond the JNI pair.
		/// </summary>
		static Delegate cb_cloudMarkerNotFound;
#pragma warning disable 0169
		static Delegate GetCloudMarkerNotFoundHandler ()
		{
			if (cb_cloudMarkerNotFound == null)
				cb_cloudMarkerNotFound = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloudMarkerNotFound);
			return cb_cloudMarkerNotFound;
		}

		/// <summary>
		/// Nothing needs converting here. The handler only finds the peer and calls the override.
		/// </summary>
		static void n_CloudMarkerNotFound (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloudMarkerNotFound ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for disableTorch. The Func type ends in bool because the Java method
		/// returns a boolean.
		/// </summary>
		static Delegate cb_disableTorch;
#pragma warning disable 0169
		static Delegate GetDisableTorchHandler ()
		{
			if (cb_disableTorch == null)
				cb_disableTorch = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DisableTorch);
			return cb_disableTorch;
		}

		static bool n_DisableTorch (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's bool goes straight back to Java as the result of disableTorch.
			return __this.DisableTorch ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for enableTorch. It has the same shape as the disableTorch cache.
		/// </summary>
		static Delegate cb_enableTorch;
#pragma warning disable 0169
		static Delegate GetEnableTorchHandler ()
		{
			if (cb_enableTorch == null)
				cb_enableTorch = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_EnableTorch);
			return cb_enableTorch;
		}

		static bool n_EnableTorch (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the override's result to Java unchanged.
			return __this.EnableTorch ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for executingCloudSearch, a call with no arguments that returns nothing.
		/// </summary>
		static Delegate cb_executingCloudSearch;
#pragma warning disable 0169
		static Delegate GetExecutingCloudSearchHandler ()
		{
			if (cb_executingCloudSearch == null)
				cb_executingCloudSearch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ExecutingCloudSearch);
			return cb_executingCloudSearch;
		}

		static void n_ExecutingCloudSearch (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ExecutingCloudSearch ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for internetConnectionNeeded. It follows the same no-argument pattern as
		/// executingCloudSearch.
		/// </summary>
		static Delegate cb_internetConnectionNeeded;
#pragma warning disable 0169
		static Delegate GetInternetConnectionNeededHandler ()
		{
			if (cb_internetConnectionNeeded == null)
				cb_internetConnectionNeeded = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InternetConnectionNeeded);
			return cb_internetConnectionNeeded;
		}

		static void n_InternetConnectionNeeded (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InternetConnectionNeeded ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for isConnectionAvailable. The extra IntPtr in the Func type is the
		/// Context argument.
		/// </summary>
		static Delegate cb_isConnectionAvailable_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetIsConnectionAvailable_Landroid_content_Context_Handler ()
		{
			if (cb_isConnectionAvailable_Landroid_content_Context_ == null)
				cb_isConnectionAvailable_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsConnectionAvailable_Landroid_content_Context_);
			return cb_isConnectionAvailable_Landroid_content_Context_;
		}

		static bool n_IsConnectionAvailable_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Context argument is wrapped like any other Java object. A null handle from Java
			// gives a null Context here, so an override must allow for null.
			var p0 = Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The result is held in a local only to return it. Java receives the override's bool
			// as it is.
			bool __ret = __this.IsConnectionAvailable (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for markerEngineToUpdate, which takes one string argument.
		/// </summary>
		static Delegate cb_markerEngineToUpdate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetMarkerEngineToUpdate_Ljava_lang_String_Handler ()
		{
			if (cb_markerEngineToUpdate_Ljava_lang_String_ == null)
				cb_markerEngineToUpdate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MarkerEngineToUpdate_Ljava_lang_String_);
			return cb_markerEngineToUpdate_Ljava_lang_String_;
		}

		static void n_MarkerEngineToUpdate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string handle is borrowed from Java and read into a managed string before the
			// override runs.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MarkerEngineToUpdate (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for markerFound, whose argument is a Marker object.
		/// </summary>
		static Delegate cb_markerFound_Lcom_teltador_ar_recognition_items_Marker_;
#pragma warning disable 0169
		static Delegate GetMarkerFound_Lcom_teltador_ar_recognition_items_Marker_Handler ()
		{
			if (cb_markerFound_Lcom_teltador_ar_recognition_items_Marker_ == null)
				cb_markerFound_Lcom_teltador_ar_recognition_items_Marker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MarkerFound_Lcom_teltador_ar_recognition_items_Marker_);
			return cb_markerFound_Lcom_teltador_ar_recognition_items_Marker_;
		}

		static void n_MarkerFound_Lcom_teltador_ar_recognition_items_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java marker in its managed peer type. Java's null arrives as null.
			var p0 = Java.Lang.Object.GetObject<Com.Teltador.AR.Recognition.Items.Marker> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MarkerFound (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for markerNotFound, which takes no arguments.
		/// </summary>
		static Delegate cb_markerNotFound;
#pragma warning disable 0169
		static Delegate GetMarkerNotFoundHandler ()
		{
			if (cb_markerNotFound == null)
				cb_markerNotFound = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_MarkerNotFound);
			return cb_markerNotFound;
		}

		static void n_MarkerNotFound (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkerNotFound ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for markerTrackingLost, which takes one string argument.
		/// </summary>
		static Delegate cb_markerTrackingLost_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetMarkerTrackingLost_Ljava_lang_String_Handler ()
		{
			if (cb_markerTrackingLost_Ljava_lang_String_ == null)
				cb_markerTrackingLost_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MarkerTrackingLost_Ljava_lang_String_);
			return cb_markerTrackingLost_Ljava_lang_String_;
		}

		static void n_MarkerTrackingLost_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string is converted just as in the markerEngineToUpdate handler, and the JNI
			// handle is left with Java.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MarkerTrackingLost (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for onCompassAccuracyChanged. Its last Func parameter is the int
		/// argument.
		/// </summary>
		static Delegate cb_onCompassAccuracyChanged_I;
#pragma warning disable 0169
		static Delegate GetOnCompassAccuracyChanged_IHandler ()
		{
			if (cb_onCompassAccuracyChanged_I == null)
				cb_onCompassAccuracyChanged_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnCompassAccuracyChanged_I);
			return cb_onCompassAccuracyChanged_I;
		}

		static void n_OnCompassAccuracyChanged_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int argument is passed to the override unchanged. This code applies no range
			// check to it.
			__this.OnCompassAccuracyChanged (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for onGeoBringInterfaceOnTop, which takes no arguments.
		/// </summary>
		static Delegate cb_onGeoBringInterfaceOnTop;
#pragma warning disable 0169
		static Delegate GetOnGeoBringInterfaceOnTopHandler ()
		{
			if (cb_onGeoBringInterfaceOnTop == null)
				cb_onGeoBringInterfaceOnTop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnGeoBringInterfaceOnTop);
			return cb_onGeoBringInterfaceOnTop;
		}

		static void n_OnGeoBringInterfaceOnTop (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnGeoBringInterfaceOnTop ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for onGeoElementClicked, whose argument is a GeoElement.
		/// </summary>
		static Delegate cb_onGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_;
#pragma warning disable 0169
		static Delegate GetOnGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_Handler ()
		{
			if (cb_onGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_ == null)
				cb_onGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_);
			return cb_onGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_;
		}

		static void n_OnGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java element in its managed peer, or gives null for a zero handle.
			var p0 = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoElement> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnGeoElementClicked (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for onGeolocationChanged, whose argument is an Android Location.
		/// </summary>
		static Delegate cb_onGeolocationChanged_Landroid_location_Location_;
#pragma warning disable 0169
		static Delegate GetOnGeolocationChanged_Landroid_location_Location_Handler ()
		{
			if (cb_onGeolocationChanged_Landroid_location_Location_ == null)
				cb_onGeolocationChanged_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnGeolocationChanged_Landroid_location_Location_);
			return cb_onGeolocationChanged_Landroid_location_Location_;
		}

		static void n_OnGeolocationChanged_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Location handle is wrapped as Android.Locations.Location, so the override works
			// with the platform type directly.
			var p0 = Java.Lang.Object.GetObject<Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnGeolocationChanged (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for onMapOrCameraClicked, which takes no arguments.
		/// </summary>
		static Delegate cb_onMapOrCameraClicked;
#pragma warning disable 0169
		static Delegate GetOnMapOrCameraClickedHandler ()
		{
			if (cb_onMapOrCameraClicked == null)
				cb_onMapOrCameraClicked = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnMapOrCameraClicked);
			return cb_onMapOrCameraClicked;
		}

		static void n_OnMapOrCameraClicked (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnMapOrCameraClicked ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for onMapReady, whose Java parameter type is plain java.lang.Object.
		/// </summary>
		static Delegate cb_onMapReady_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetOnMapReady_Ljava_lang_Object_Handler ()
		{
			if (cb_onMapReady_Ljava_lang_Object_ == null)
				cb_onMapReady_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMapReady_Ljava_lang_Object_);
			return cb_onMapReady_Ljava_lang_Object_;
		}

		static void n_OnMapReady_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java declaration gives only java.lang.Object, so the argument is wrapped as a
			// plain Java.Lang.Object. An override has to convert it to a more specific type
			// itself.
			var p0 = Java.Lang.Object.GetObject<Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMapReady (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for sensorsMissing, whose argument is a Java List of strings.
		/// </summary>
		static Delegate cb_sensorsMissing_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSensorsMissing_Ljava_util_List_Handler ()
		{
			if (cb_sensorsMissing_Ljava_util_List_ == null)
				cb_sensorsMissing_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SensorsMissing_Ljava_util_List_);
			return cb_sensorsMissing_Ljava_util_List_;
		}

		static void n_SensorsMissing_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java list as a JavaList<string>. This is a view over the Java list rather
			// than a separate managed list, so reads reach the Java object.
			var p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SensorsMissing (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for setMarkerCacheSize, which takes one int argument.
		/// </summary>
		static Delegate cb_setMarkerCacheSize_I;
#pragma warning disable 0169
		static Delegate GetSetMarkerCacheSize_IHandler ()
		{
			if (cb_setMarkerCacheSize_I == null)
				cb_setMarkerCacheSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMarkerCacheSize_I);
			return cb_setMarkerCacheSize_I;
		}

		static void n_SetMarkerCacheSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMarkerCacheSize (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for startRecognition, whose argument is the options object.
		/// </summary>
		static Delegate cb_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_;
#pragma warning disable 0169
		static Delegate GetStartRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_Handler ()
		{
			if (cb_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_ == null)
				cb_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_);
			return cb_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_;
		}

		static void n_StartRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the options the same way as changeRecognitionOptions does, and passes null on
			// for a zero handle.
			var p0 = Java.Lang.Object.GetObject<Com.Teltador.AR.Recognition.RecognitionOptions> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartRecognition (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for stopRecognition, which takes no arguments.
		/// </summary>
		static Delegate cb_stopRecognition;
#pragma warning disable 0169
		static Delegate GetStopRecognitionHandler ()
		{
			if (cb_stopRecognition == null)
				cb_stopRecognition = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopRecognition);
			return cb_stopRecognition;
		}

		static void n_StopRecognition (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.GeoActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopRecognition ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='getCurrentMarker' and count(parameter)=0]"
		public static unsafe global::Com.Teltador.AR.Recognition.Items.Marker CurrentMarker {
			// Static, so the call goes to the Java class with no instance. This getter has no
			// setter.
			[Register ("getCurrentMarker", "()Lcom/teltador/ar/recognition/items/Marker;", "GetGetCurrentMarkerHandler")]
			get {
				try {
					// Calls the static Java getter and receives a local reference to the marker,
					// or a null reference.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("getCurrentMarker.()Lcom/teltador/ar/recognition/items/Marker;", null);
					// TransferLocalRef makes the wrapper responsible for the returned local
					// reference, so the reference is released rather than left in the thread's
					// table. A null result gives null.
					return global::Java.Lang.Object.GetObject<Com.Teltador.AR.Recognition.Items.Marker> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='getFocusMode' and count(parameter)=0]"
		public virtual unsafe string FocusMode {
			// The handler name here links the getter to n_GetFocusMode, which Java uses when a
			// subclass overrides the property.
			[Register ("getFocusMode", "()Ljava/lang/String;", "GetGetFocusModeHandler")]
			get {
				try {
					// When this runs on an instance of a managed subclass, _members calls the Java
					// method non-virtually on this class. A base call from an override therefore
					// reaches Java's own getFocusMode instead of coming back to the override.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getFocusMode.()Ljava/lang/String;", this, null);
					// Converts the returned Java string to a managed string and releases its local
					// reference as part of the conversion.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The handler name links the setter to n_SetFocusMode_Ljava_lang_String_ above.
			[Register ("setFocusMode", "(Ljava/lang/String;)V", "GetSetFocusMode_Ljava_lang_String_Handler")]
			set {
				// Makes a Java string from the value as a local reference, which this setter owns
				// and must free.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One argument slot on the stack, so no heap allocation is made per call. The
					// slot is only valid until the setter returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setFocusMode.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Frees the local reference even if the Java call throws. Without this, every
					// call would keep one entry in the thread's limited local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='isRecognitionActive' and count(parameter)=0]"
		public virtual unsafe bool IsRecognitionActive {
			// The handler name lets a managed subclass override this read-only property for Java
			// callers.
			[Register ("isRecognitionActive", "()Z", "GetIsRecognitionActiveHandler")]
			get {
				try {
					// The JNI boolean comes back as a managed bool with no further conversion.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isRecognitionActive.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='isTracking' and count(parameter)=0]"
		public static unsafe bool IsTracking {
			// Static and without an instance. Its value comes from the Java class each time it is
			// read and is not cached here.
			[Register ("isTracking", "()Z", "GetIsTrackingHandler")]
			get {
				try {
					var __rm = _members.StaticMethods.InvokeBooleanMethod ("isTracking.()Z", null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='ARLogoFound' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("ARLogoFound", "(Ljava/lang/String;I)V", "GetARLogoFound_Ljava_lang_String_IHandler")]
		public virtual unsafe void ARLogoFound (string p0, int p1)
		{
			// The string argument needs a local reference made for it, unlike the int, which JNI
			// passes by value.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Two slots, in the order of "(Ljava/lang/String;I)V". For ARLogoFound("abc", 2),
				// slot 0 holds the new string's handle and slot 1 holds 2.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("ARLogoFound.(Ljava/lang/String;I)V", this, __args);
			} finally {
				// Frees the string reference made above once the call returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='changeRecognitionOptions' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.recognition.RecognitionOptions']]"
		[Register ("changeRecognitionOptions", "(Lcom/teltador/ar/recognition/RecognitionOptions;)V", "GetChangeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_Handler")]
		public virtual unsafe void ChangeRecognitionOptions (global::Com.Teltador.AR.Recognition.RecognitionOptions p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null options object is sent as a zero handle, which Java receives as null.
				// Otherwise the wrapper's existing handle is passed without making a new
				// reference, so there is nothing to free in finally.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("changeRecognitionOptions.(Lcom/teltador/ar/recognition/RecognitionOptions;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='cloudMarkerNotFound' and count(parameter)=0]"
		[Register ("cloudMarkerNotFound", "()V", "GetCloudMarkerNotFoundHandler")]
		public virtual unsafe void CloudMarkerNotFound ()
		{
			try {
				// No argument array is needed, so null is passed in its place.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("cloudMarkerNotFound.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='disableTorch' and count(parameter)=0]"
		[Register ("disableTorch", "()Z", "GetDisableTorchHandler")]
		public virtual unsafe bool DisableTorch ()
		{
			try {
				// Returns the Java method's boolean result as it is.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("disableTorch.()Z", this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='enableTorch' and count(parameter)=0]"
		[Register ("enableTorch", "()Z", "GetEnableTorchHandler")]
		public virtual unsafe bool EnableTorch ()
		{
			try {
				// Same call shape as DisableTorch, using the enableTorch key.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("enableTorch.()Z", this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='executingCloudSearch' and count(parameter)=0]"
		[Register ("executingCloudSearch", "()V", "GetExecutingCloudSearchHandler")]
		public virtual unsafe void ExecutingCloudSearch ()
		{
			try {
				// Void call with no arguments. Any Java exception comes back through the invoke
				// call.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("executingCloudSearch.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='getCurrentModelViewMatrix' and count(parameter)=0]"
		[Register ("getCurrentModelViewMatrix", "()[F", "")]
		public static unsafe float[] GetCurrentModelViewMatrix ()
		{
			try {
				// Static call. The "()[F" signature means no parameters and a float array result.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getCurrentModelViewMatrix.()[F", null);
				// Converts the returned Java float array into a managed float[] and releases its
				// local reference. A null Java array gives null.
				return (float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='getCurrentProjectionMatrix' and count(parameter)=0]"
		[Register ("getCurrentProjectionMatrix", "()[F", "")]
		public static unsafe float[] GetCurrentProjectionMatrix ()
		{
			try {
				// Same conversion as GetCurrentModelViewMatrix, using the projection getter's key.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getCurrentProjectionMatrix.()[F", null);
				return (float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='internetConnectionNeeded' and count(parameter)=0]"
		[Register ("internetConnectionNeeded", "()V", "GetInternetConnectionNeededHandler")]
		public virtual unsafe void InternetConnectionNeeded ()
		{
			try {
				// Void call with no arguments on this instance.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("internetConnectionNeeded.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='isConnectionAvailable' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isConnectionAvailable", "(Landroid/content/Context;)Z", "GetIsConnectionAvailable_Landroid_content_Context_Handler")]
		public virtual unsafe bool IsConnectionAvailable (global::Android.Content.Context p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Context is passed by its existing handle, with no new reference, and null
				// becomes a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isConnectionAvailable.(Landroid/content/Context;)Z", this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='markerEngineToUpdate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("markerEngineToUpdate", "(Ljava/lang/String;)V", "GetMarkerEngineToUpdate_Ljava_lang_String_Handler")]
		public virtual unsafe void MarkerEngineToUpdate (string p0)
		{
			// The string argument gets its own local reference, which the finally block frees.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("markerEngineToUpdate.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Releases the string reference whether or not the call succeeded.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='markerFound' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.recognition.items.Marker']]"
		[Register ("markerFound", "(Lcom/teltador/ar/recognition/items/Marker;)V", "GetMarkerFound_Lcom_teltador_ar_recognition_items_Marker_Handler")]
		public virtual unsafe void MarkerFound (global::Com.Teltador.AR.Recognition.Items.Marker p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the marker's handle, or a zero handle for null. No reference is created
				// here, so none is freed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("markerFound.(Lcom/teltador/ar/recognition/items/Marker;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='markerNotFound' and count(parameter)=0]"
		[Register ("markerNotFound", "()V", "GetMarkerNotFoundHandler")]
		public virtual unsafe void MarkerNotFound ()
		{
			try {
				// Void call with no arguments, which returns once the Java method returns.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("markerNotFound.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='markerTrackingLost' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("markerTrackingLost", "(Ljava/lang/String;)V", "GetMarkerTrackingLost_Ljava_lang_String_Handler")]
		public virtual unsafe void MarkerTrackingLost (string p0)
		{
			// Makes a Java string for the argument as a local reference owned by this method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("markerTrackingLost.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees that reference on every path out of the method.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='onCompassAccuracyChanged' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onCompassAccuracyChanged", "(I)V", "GetOnCompassAccuracyChanged_IHandler")]
		public virtual unsafe void OnCompassAccuracyChanged (int p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is copied into the slot by value, so no cleanup is needed.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onCompassAccuracyChanged.(I)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='onGeoBringInterfaceOnTop' and count(parameter)=0]"
		[Register ("onGeoBringInterfaceOnTop", "()V", "GetOnGeoBringInterfaceOnTopHandler")]
		public virtual unsafe void OnGeoBringInterfaceOnTop ()
		{
			try {
				// Void call with no arguments on this instance.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onGeoBringInterfaceOnTop.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='onGeoElementClicked' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.geo.GeoElement']]"
		[Register ("onGeoElementClicked", "(Lcom/teltador/ar/geo/GeoElement;)V", "GetOnGeoElementClicked_Lcom_teltador_ar_geo_GeoElement_Handler")]
		public virtual unsafe void OnGeoElementClicked (global::Com.Teltador.AR.Geo.GeoElement p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The element's handle goes straight into the slot, and null becomes a zero handle
				// that Java sees as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onGeoElementClicked.(Lcom/teltador/ar/geo/GeoElement;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='onGeolocationChanged' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
		[Register ("onGeolocationChanged", "(Landroid/location/Location;)V", "GetOnGeolocationChanged_Landroid_location_Location_Handler")]
		public virtual unsafe void OnGeolocationChanged (global::Android.Locations.Location p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Location's handle is passed without a new reference, and null becomes a zero
				// handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onGeolocationChanged.(Landroid/location/Location;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='onMapOrCameraClicked' and count(parameter)=0]"
		[Register ("onMapOrCameraClicked", "()V", "GetOnMapOrCameraClickedHandler")]
		public virtual unsafe void OnMapOrCameraClicked ()
		{
			try {
				// Void call with no arguments on this instance.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onMapOrCameraClicked.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='onMapReady' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("onMapReady", "(Ljava/lang/Object;)V", "GetOnMapReady_Ljava_lang_Object_Handler")]
		public virtual unsafe void OnMapReady (global::Java.Lang.Object p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Any Java object can be passed here, since the Java parameter type is
				// java.lang.Object. Null becomes a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onMapReady.(Ljava/lang/Object;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='renderCamera' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("renderCamera", "(III)V", "")]
		public static unsafe void RenderCamera (int p0, int p1, int p2)
		{
			try {
				// Three int slots in the order of "(III)V". RenderCamera(1, 2, 3) fills __args[0],
				// __args[1] and __args[2] with 1, 2 and 3.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// Static void call on the Java class, with no instance and no result.
				_members.StaticMethods.InvokeVoidMethod ("renderCamera.(III)V", __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='sensorsMissing' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("sensorsMissing", "(Ljava/util/List;)V", "GetSensorsMissing_Ljava_util_List_Handler")]
		public virtual unsafe void SensorsMissing (global::System.Collections.Generic.IList<string> p0)
		{
			// Builds a Java list from the managed list as a local reference owned by this method.
			// A two-string managed list reaches Java as a two-element list.
			IntPtr native_p0 = JavaList<string>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sensorsMissing.(Ljava/util/List;)V", this, __args);
			} finally {
				// Frees the list reference made above, whether the call returned or threw.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='setMarkerCacheSize' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMarkerCacheSize", "(I)V", "GetSetMarkerCacheSize_IHandler")]
		public virtual unsafe void SetMarkerCacheSize (int p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int argument is passed by value in a single slot.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMarkerCacheSize.(I)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='startRecognition' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.recognition.RecognitionOptions']]"
		[Register ("startRecognition", "(Lcom/teltador/ar/recognition/RecognitionOptions;)V", "GetStartRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_Handler")]
		public virtual unsafe void StartRecognition (global::Com.Teltador.AR.Recognition.RecognitionOptions p0)
		{
			try {
				// The options object is passed by its handle, and null becomes a zero handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("startRecognition.(Lcom/teltador/ar/recognition/RecognitionOptions;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoActivity']/method[@name='stopRecognition' and count(parameter)=0]"
		[Register ("stopRecognition", "()V", "GetStopRecognitionHandler")]
		public virtual unsafe void StopRecognition ()
		{
			try {
				// Void call with no arguments. Overrides of StopRecognition reach Java through
				// n_StopRecognition.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("stopRecognition.()V", this, null);
			} finally {
			}
		}

	}
}
