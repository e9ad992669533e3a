/*
 * Lets managed code call a Java object that implements the marker-sync callback interface, and
 * forwards calls from Java into a managed implementation. For outgoing calls, OnSyncMarkerError
 * and OnSyncMarkerSuccess look up the Java method ID on the object's class the first time. They
 * then pack the single argument into a JValue array and call through JNI. Incoming calls arrive at
 * the static n_ methods, which JNI reaches through delegates cached by the Get…Handler methods;
 * these resolve the managed callback and convert the argument before forwarding. The constructor
 * fills class_ref, which every method lookup and Dispose depends on.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.AR.Recognition.Data
{
	/// <summary>
	/// Callback to be implemented to receive asynchronous callback from data syncing of markers.
	/// </summary>
	[global::Android.Runtime.Register ("com/teltador/ar/recognition/data/ISyncMarkerCallback", DoNotGenerateAcw=true)]
	internal class ISyncMarkerCallbackInvoker : global::Java.Lang.Object, global::Com.Teltador.AR.Recognition.Data.ISyncMarkerCallback {

		/// <summary>
		/// Looked up once when the type loads; Validate tests every incoming handle against this
		/// class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/teltador/ar/recognition/data/ISyncMarkerCallback");

		/// <summary>
		/// Global reference to the wrapped instance's own runtime class, owned by this invoker and
		/// released in Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ISyncMarkerCallbackInvoker); }
		}

		public static new global::Com.Teltador.AR.Recognition.Data.ISyncMarkerCallback GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.ISyncMarkerCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so an object that does not implement
		/// the Java interface fails here, reporting its actual class name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.teltador.ar.recognition.data.ISyncMarkerCallback"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deleting it keeps a second Dispose from deleting the same global
		/// reference again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISyncMarkerCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local reference is promoted to a global one and then dropped, because local
			// references stop being valid when the current JNI frame ends.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

			/// <summary>
			/// Created lazily on first request and shared by all instances.
			/// </summary>
			static Delegate cb_onSyncMarkerError_Ljava_lang_String_;
			static Delegate cb_onSyncMarkerSuccess_Lcom_teltador_ar_recognition_data_models_Marker_;
#pragma warning disable 0169
		static Delegate GetOnSyncMarkerError_Ljava_lang_String_Handler ()
		{
			if (cb_onSyncMarkerError_Ljava_lang_String_ == null)
				cb_onSyncMarkerError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSyncMarkerError_Ljava_lang_String_);
			return cb_onSyncMarkerError_Ljava_lang_String_;
		}

		/// <summary>
		/// DoNotTransfer is used because Java still owns both references, so neither the wrapper
		/// lookup nor the string conversion may delete them.
		/// </summary>
		static void n_OnSyncMarkerError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Recognition.Data.ISyncMarkerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.ISyncMarkerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSyncMarkerError (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance on the first call; zero means the ID has not been looked up yet.
		/// </summary>
		IntPtr id_onSyncMarkerError_Ljava_lang_String_;
		public unsafe void OnSyncMarkerError (string p0)
		{
			if (id_onSyncMarkerError_Ljava_lang_String_ == IntPtr.Zero)
				id_onSyncMarkerError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onSyncMarkerError", "(Ljava/lang/String;)V");
			// The Java string is a local reference made here, so it is deleted once CallVoidMethod
			// returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_onSyncMarkerError_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

#pragma warning disable 0169
		static Delegate GetOnSyncMarkerSuccess_Lcom_teltador_ar_recognition_data_models_Marker_Handler ()
		{
			if (cb_onSyncMarkerSuccess_Lcom_teltador_ar_recognition_data_models_Marker_ == null)
				cb_onSyncMarkerSuccess_Lcom_teltador_ar_recognition_data_models_Marker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSyncMarkerSuccess_Lcom_teltador_ar_recognition_data_models_Marker_);
			return cb_onSyncMarkerSuccess_Lcom_teltador_ar_recognition_data_models_Marker_;
		}

		static void n_OnSyncMarkerSuccess_Lcom_teltador_ar_recognition_data_models_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Recognition.Data.ISyncMarkerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.ISyncMarkerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The marker is wrapped without taking ownership of its Java reference.
			global::Com.Teltador.AR.Recognition.Data.Models.Marker p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.Models.Marker> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSyncMarkerSuccess (p0);
		}
#pragma warning restore 0169

		IntPtr id_onSyncMarkerSuccess_Lcom_teltador_ar_recognition_data_models_Marker_;
		public unsafe void OnSyncMarkerSuccess (global::Com.Teltador.AR.Recognition.Data.Models.Marker p0)
		{
			if (id_onSyncMarkerSuccess_Lcom_teltador_ar_recognition_data_models_Marker_ == IntPtr.Zero)
				id_onSyncMarkerSuccess_Lcom_teltador_ar_recognition_data_models_Marker_ = JNIEnv.GetMethodID (class_ref, "onSyncMarkerSuccess", "(Lcom/teltador/ar/recognition/data/models/Marker;)V");
			JValue* __args = stackalloc JValue [1];
			// The marker's existing handle is passed and no local reference is made, so unlike
			// OnSyncMarkerError nothing is deleted after the call.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onSyncMarkerSuccess_Lcom_teltador_ar_recognition_data_models_Marker_, __args);
		}

	}
}
