/*
 * Bridges a Java listener interface in both directions: it has eight void callbacks and inherits
 * the boolean connection check from INetworkInfoProvider. For a managed implementation, the
 * handler named in each Register attribute returns a lazily built delegate to a static n_ method.
 * That method wraps the JNI handles without taking ownership and calls the managed listener. For a
 * Java implementation, IRecognitionListenerInvoker holds a global reference to the object's class,
 * caches one method ID per callback on first use, and marshals arguments into stack-allocated
 * JValue arrays. String arguments become local references that are deleted after each call.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.AR.Recognition {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='IRecognitionListener']"
	[Register ("com/teltador/ar/recognition/IRecognitionListener", "", "Com.Teltador.AR.Recognition.IRecognitionListenerInvoker")]
	public interface IRecognitionListener : IJavaObject, INetworkInfoProvider {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='IRecognitionListener']/method[@name='ARLogoFound' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("ARLogoFound", "(Ljava/lang/String;I)V", "GetARLogoFound_Ljava_lang_String_IHandler:Com.Teltador.AR.Recognition.IRecognitionListenerInvoker, Com.Teltador.AR.Recognition")]
		void ARLogoFound (string p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='IRecognitionListener']/method[@name='cloudMarkerNotFound' and count(parameter)=0]"
		[Register ("cloudMarkerNotFound", "()V", "GetCloudMarkerNotFoundHandler:Com.Teltador.AR.Recognition.IRecognitionListenerInvoker, Com.Teltador.AR.Recognition")]
		void CloudMarkerNotFound ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='IRecognitionListener']/method[@name='executingCloudSearch' and count(parameter)=0]"
		[Register ("executingCloudSearch", "()V", "GetExecutingCloudSearchHandler:Com.Teltador.AR.Recognition.IRecognitionListenerInvoker, Com.Teltador.AR.Recognition")]
		void ExecutingCloudSearch ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='IRecognitionListener']/method[@name='internetConnectionNeeded' and count(parameter)=0]"
		[Register ("internetConnectionNeeded", "()V", "GetInternetConnectionNeededHandler:Com.Teltador.AR.Recognition.IRecognitionListenerInvoker, Com.Teltador.AR.Recognition")]
		void InternetConnectionNeeded ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='IRecognitionListener']/method[@name='markerEngineToUpdate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("markerEngineToUpdate", "(Ljava/lang/String;)V", "GetMarkerEngineToUpdate_Ljava_lang_String_Handler:Com.Teltador.AR.Recognition.IRecognitionListenerInvoker, Com.Teltador.AR.Recognition")]
		void MarkerEngineToUpdate (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='IRecognitionListener']/method[@name='markerFound' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.recognition.items.Marker']]"
		[Register ("markerFound", "(Lcom/teltador/ar/recognition/items/Marker;)V", "GetMarkerFound_Lcom_teltador_ar_recognition_items_Marker_Handler:Com.Teltador.AR.Recognition.IRecognitionListenerInvoker, Com.Teltador.AR.Recognition")]
		void MarkerFound (global::Com.Teltador.AR.Recognition.Items.Marker p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='IRecognitionListener']/method[@name='markerNotFound' and count(parameter)=0]"
		[Register ("markerNotFound", "()V", "GetMarkerNotFoundHandler:Com.Teltador.AR.Recognition.IRecognitionListenerInvoker, Com.Teltador.AR.Recognition")]
		void MarkerNotFound ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='IRecognitionListener']/method[@name='markerTrackingLost' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("markerTrackingLost", "(Ljava/lang/String;)V", "GetMarkerTrackingLost_Ljava_lang_String_Handler:Com.Teltador.AR.Recognition.IRecognitionListenerInvoker, Com.Teltador.AR.Recognition")]
		void MarkerTrackingLost (string p0);
	}

	/// <summary>
	/// Managed code calls a Java listener through this wrapper; outgoing calls resolve their method
	/// IDs on the wrapped object's runtime class, and incoming calls arrive through the static n_
	/// methods.
	/// </summary>
	[global::Android.Runtime.Register ("com/teltador/ar/recognition/IRecognitionListener", DoNotGenerateAcw=true)]
	internal class IRecognitionListenerInvoker : Java.Lang.Object, IRecognitionListener {

		/// <summary>
		/// Set once when the type is first used and read only by Validate; it checks that a handle
		/// implements the interface, and is not used to find methods.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/teltador/ar/recognition/IRecognitionListener");
		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// released in Dispose; every per-instance method ID is looked up on it.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IRecognitionListenerInvoker); }
		}

		/// <summary>
		/// Returns an existing managed peer or a new wrapper for the handle, with transfer deciding
		/// who owns the reference.
		/// </summary>
		public static IRecognitionListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IRecognitionListener> (handle, transfer);
		}

		/// <summary>
		/// Called in the base-constructor argument, so a handle to an object that does not
		/// implement the listener throws InvalidCastException, naming its actual class, before any
		/// wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.teltador.ar.recognition.IRecognitionListener"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deleting the global reference stops a repeated Dispose from
		/// deleting it twice; the base class then handles the object reference itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is freed when the native frame ends, so it
		/// is promoted to a global reference for the wrapper's lifetime and the local one is
		/// deleted at once.
		/// </summary>
		public IRecognitionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_ARLogoFound_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute of ARLogoFound names this handler; the delegate wrapping
		/// n_ARLogoFound_Ljava_lang_String_I is built on the first request and reused afterwards.
		/// </summary>
		static Delegate GetARLogoFound_Ljava_lang_String_IHandler ()
		{
			if (cb_ARLogoFound_Ljava_lang_String_I == null)
				cb_ARLogoFound_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_ARLogoFound_Ljava_lang_String_I);
			return cb_ARLogoFound_Ljava_lang_String_I;
		}

		/// <summary>
		/// The listener and string handles are borrowed from the Java caller, so both are read with
		/// DoNotTransfer; the int arrives as a plain value and needs no conversion.
		/// </summary>
		static void n_ARLogoFound_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			IRecognitionListener __this = global::Java.Lang.Object.GetObject<Com.Teltador.AR.Recognition.IRecognitionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ARLogoFound (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept per instance rather than static, since the ID comes from this object's class_ref,
		/// which may differ between wrapped listeners.
		/// </summary>
		IntPtr id_ARLogoFound_Ljava_lang_String_I;
		public unsafe void ARLogoFound (string p0, int p1)
		{
			if (id_ARLogoFound_Ljava_lang_String_I == IntPtr.Zero)
				id_ARLogoFound_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "ARLogoFound", "(Ljava/lang/String;I)V");
			// For ARLogoFound("logo", 3), slot 0 gets the new Java string's handle and slot 1 gets
			// 3, matching "(Ljava/lang/String;I)V"; the string's local reference is deleted once
			// CallVoidMethod returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_ARLogoFound_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_cloudMarkerNotFound;
#pragma warning disable 0169
		static Delegate GetCloudMarkerNotFoundHandler ()
		{
			if (cb_cloudMarkerNotFound == null)
				cb_cloudMarkerNotFound = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloudMarkerNotFound);
			return cb_cloudMarkerNotFound;
		}

		/// <summary>
		/// A callback with no arguments only needs the receiver handle turned into its managed
		/// listener before the call is forwarded.
		/// </summary>
		static void n_CloudMarkerNotFound (IntPtr jnienv, IntPtr native__this)
		{
			IRecognitionListener __this = global::Java.Lang.Object.GetObject<Com.Teltador.AR.Recognition.IRecognitionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloudMarkerNotFound ();
		}
#pragma warning restore 0169

		IntPtr id_cloudMarkerNotFound;
		public void CloudMarkerNotFound ()
		{
			if (id_cloudMarkerNotFound == IntPtr.Zero)
				id_cloudMarkerNotFound = JNIEnv.GetMethodID (class_ref, "cloudMarkerNotFound", "()V");
			// A "()V" method takes no argument array, so only the object handle and the cached
			// method ID are passed.
			JNIEnv.CallVoidMethod (Handle, id_cloudMarkerNotFound);
		}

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
			IRecognitionListener __this = global::Java.Lang.Object.GetObject<Com.Teltador.AR.Recognition.IRecognitionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ExecutingCloudSearch ();
		}
#pragma warning restore 0169

		IntPtr id_executingCloudSearch;
		public void ExecutingCloudSearch ()
		{
			if (id_executingCloudSearch == IntPtr.Zero)
				id_executingCloudSearch = JNIEnv.GetMethodID (class_ref, "executingCloudSearch", "()V");
			// Follows the same no-argument pattern as CloudMarkerNotFound, with its own cached
			// method ID.
			JNIEnv.CallVoidMethod (Handle, id_executingCloudSearch);
		}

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
			IRecognitionListener __this = global::Java.Lang.Object.GetObject<Com.Teltador.AR.Recognition.IRecognitionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InternetConnectionNeeded ();
		}
#pragma warning restore 0169

		IntPtr id_internetConnectionNeeded;
		public void InternetConnectionNeeded ()
		{
			if (id_internetConnectionNeeded == IntPtr.Zero)
				id_internetConnectionNeeded = JNIEnv.GetMethodID (class_ref, "internetConnectionNeeded", "()V");
			// The method ID is fetched on the first call for this wrapper and reused for later
			// calls.
			JNIEnv.CallVoidMethod (Handle, id_internetConnectionNeeded);
		}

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
			IRecognitionListener __this = global::Java.Lang.Object.GetObject<Com.Teltador.AR.Recognition.IRecognitionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string without taking ownership, so the
			// caller's local reference is left for Java to release.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MarkerEngineToUpdate (p0);
		}
#pragma warning restore 0169

		IntPtr id_markerEngineToUpdate_Ljava_lang_String_;
		public unsafe void MarkerEngineToUpdate (string p0)
		{
			if (id_markerEngineToUpdate_Ljava_lang_String_ == IntPtr.Zero)
				id_markerEngineToUpdate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "markerEngineToUpdate", "(Ljava/lang/String;)V");
			// This local reference exists only for the duration of the Java call and is deleted
			// right after it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_markerEngineToUpdate_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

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
			IRecognitionListener __this = global::Java.Lang.Object.GetObject<Com.Teltador.AR.Recognition.IRecognitionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Marker handle is matched to an existing managed peer or wrapped anew as
			// Items.Marker, again without taking ownership.
			global::Com.Teltador.AR.Recognition.Items.Marker p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Items.Marker> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MarkerFound (p0);
		}
#pragma warning restore 0169

		IntPtr id_markerFound_Lcom_teltador_ar_recognition_items_Marker_;
		public unsafe void MarkerFound (global::Com.Teltador.AR.Recognition.Items.Marker p0)
		{
			if (id_markerFound_Lcom_teltador_ar_recognition_items_Marker_ == IntPtr.Zero)
				id_markerFound_Lcom_teltador_ar_recognition_items_Marker_ = JNIEnv.GetMethodID (class_ref, "markerFound", "(Lcom/teltador/ar/recognition/items/Marker;)V");
			// A Marker is already a Java object, so JValue carries its handle directly; unlike the
			// string callbacks, no local reference is created or deleted.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_markerFound_Lcom_teltador_ar_recognition_items_Marker_, __args);
		}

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
			IRecognitionListener __this = global::Java.Lang.Object.GetObject<Com.Teltador.AR.Recognition.IRecognitionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarkerNotFound ();
		}
#pragma warning restore 0169

		IntPtr id_markerNotFound;
		public void MarkerNotFound ()
		{
			if (id_markerNotFound == IntPtr.Zero)
				id_markerNotFound = JNIEnv.GetMethodID (class_ref, "markerNotFound", "()V");
			// Same no-argument call shape as the other parameterless callbacks.
			JNIEnv.CallVoidMethod (Handle, id_markerNotFound);
		}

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
			IRecognitionListener __this = global::Java.Lang.Object.GetObject<Com.Teltador.AR.Recognition.IRecognitionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Marshals the string argument just as n_MarkerEngineToUpdate_Ljava_lang_String_ does.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MarkerTrackingLost (p0);
		}
#pragma warning restore 0169

		IntPtr id_markerTrackingLost_Ljava_lang_String_;
		public unsafe void MarkerTrackingLost (string p0)
		{
			if (id_markerTrackingLost_Ljava_lang_String_ == IntPtr.Zero)
				id_markerTrackingLost_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "markerTrackingLost", "(Ljava/lang/String;)V");
			// Created before the argument array is filled and deleted after the call, so each call
			// adds one local reference and then releases it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_markerTrackingLost_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// IRecognitionListener extends INetworkInfoProvider, so this wrapper also implements the
		/// inherited method, with its own delegate cache.
		/// </summary>
		static Delegate cb_isConnectionAvailable_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetIsConnectionAvailable_Landroid_content_Context_Handler ()
		{
			if (cb_isConnectionAvailable_Landroid_content_Context_ == null)
				cb_isConnectionAvailable_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsConnectionAvailable_Landroid_content_Context_);
			return cb_isConnectionAvailable_Landroid_content_Context_;
		}

		/// <summary>
		/// The managed listener's boolean result is returned unchanged to Java as the Z value of
		/// the inherited method.
		/// </summary>
		static bool n_IsConnectionAvailable_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IRecognitionListener __this = global::Java.Lang.Object.GetObject<Com.Teltador.AR.Recognition.IRecognitionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsConnectionAvailable (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_isConnectionAvailable_Landroid_content_Context_;
		/// <summary>
		/// Looks up the inherited method by its "(Landroid/content/Context;)Z" signature on this
		/// object's class, caches the ID, and returns Java's boolean result.
		/// </summary>
		public unsafe bool IsConnectionAvailable (global::Android.Content.Context p0)
		{
			if (id_isConnectionAvailable_Landroid_content_Context_ == IntPtr.Zero)
				id_isConnectionAvailable_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "isConnectionAvailable", "(Landroid/content/Context;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_isConnectionAvailable_Landroid_content_Context_, __args);
			return __ret;
		}

	}

}
