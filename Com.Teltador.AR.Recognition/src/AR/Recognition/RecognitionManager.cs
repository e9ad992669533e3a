/*
 * Exposes the Java class com.teltador.ar.recognition.RecognitionManager to C# by forwarding every
 * property, constructor and method over JNI to the Java object held in Handle, or to the Java
 * class for static members. Each JNI field or method ID is looked up on first use and cached in a
 * static IntPtr, where zero means "not resolved yet". Instance calls compare the runtime type with
 * ThresholdType and use either virtual or non-virtual JNI dispatch, so managed subclasses can
 * override methods and still call the base. For each overridable method, a handler and an n_ entry
 * point let Java call back into a managed override. Local references created for arguments are
 * released in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Teltador.AR.Recognition
{
	/// <summary>
	/// <para>Springboard class for managing the recognition of new AR targets and data.</para>
	/// </summary>
	/// <remarks>
	/// <para>Java class declaration:
	///  com.teltador.ar.recognition.RecognitionManager extends CameraManager implements com.teltador.ar.recognition.data.IRecognitionDataProviderListener, INetworkInfoProvider</para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/teltador/ar/recognition/RecognitionManager", DoNotGenerateAcw=true)]
	public class RecognitionManager : global::Com.Teltador.AR.Recognition.CameraManager, global::Com.Teltador.AR.Recognition.Data.IRecognitionDataProviderListener, global::Com.Teltador.AR.Recognition.INetworkInfoProvider
	{

		/// <summary>
		/// Cached JNI field ID for the static Java int field MarkerCacheSize. It stays zero until
		/// the property is first read or written.
		/// </summary>
		static IntPtr MarkerCacheSize_jfieldId;

		/// <summary>
		/// Reads and writes the Java static int field directly, with no managed copy, so every
		/// instance and all Java code share one value. For example, setting 50 here makes later
		/// reads from any place return 50 until something changes it again.
		/// </summary>
		[global::Android.Runtime.Register ("MarkerCacheSize")]
		public static int MarkerCacheSize {
			get {
				// The field ID is resolved lazily against class_ref with JNI type signature "I"
				// (int) and then reused by both accessors.
				if (MarkerCacheSize_jfieldId == IntPtr.Zero)
					MarkerCacheSize_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MarkerCacheSize", "I");
				return JNIEnv.GetStaticIntField (class_ref, MarkerCacheSize_jfieldId);
			}
			// An int needs no JNI reference, so nothing has to be released after the write and the
			// finally block is empty.
			set {
				if (MarkerCacheSize_jfieldId == IntPtr.Zero)
					MarkerCacheSize_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MarkerCacheSize", "I");
				try {
					JNIEnv.SetStaticField (class_ref, MarkerCacheSize_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached JNI field ID for the static Java boolean field NativeWrapperInitialized; zero
		/// until first use.
		/// </summary>
		static IntPtr NativeWrapperInitialized_jfieldId;

		/// <summary>
		/// Maps to the Java static boolean field (signature "Z"). The value lives only on the Java
		/// side and is shared by the whole class, not by one instance.
		/// </summary>
		[global::Android.Runtime.Register ("NativeWrapperInitialized")]
		public static bool NativeWrapperInitialized {
			get {
				if (NativeWrapperInitialized_jfieldId == IntPtr.Zero)
					NativeWrapperInitialized_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NativeWrapperInitialized", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, NativeWrapperInitialized_jfieldId);
			}
			set {
				if (NativeWrapperInitialized_jfieldId == IntPtr.Zero)
					NativeWrapperInitialized_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NativeWrapperInitialized", "Z");
				try {
					JNIEnv.SetStaticField (class_ref, NativeWrapperInitialized_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached JNI field ID for the instance field _context; the same ID works for every
		/// RecognitionManager object.
		/// </summary>
		static IntPtr _context_jfieldId;

		/// <summary>
		/// Protected so that subclasses can read or replace the Java object's own _context field.
		/// Each get and set goes straight to the Java field of the object behind Handle.
		/// </summary>
		[global::Android.Runtime.Register ("_context")]
		protected global::Android.Content.Context Context {
			get {
				if (_context_jfieldId == IntPtr.Zero)
					_context_jfieldId = JNIEnv.GetFieldID (class_ref, "_context", "Landroid/content/Context;");
				// GetObjectField returns a new local reference to the stored object, or a null
				// handle if the field is null.
				IntPtr __rm = JNIEnv.GetObjectField (Handle, _context_jfieldId);
				// TransferLocalRef hands the local reference to the wrapper lookup, which takes
				// ownership of it. As a result, repeated reads do not pile up local references.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (_context_jfieldId == IntPtr.Zero)
					_context_jfieldId = JNIEnv.GetFieldID (class_ref, "_context", "Landroid/content/Context;");
				// The managed wrapper is turned into a fresh local reference, because SetField
				// needs a raw JNI handle.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, _context_jfieldId, native_value);
				} finally {
					// Once the Java field holds its own reference, the temporary local reference
					// is deleted. Without this step, each assignment would use up one slot in the
					// thread's local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached JNI field ID for _dataProvider, resolved with the full class signature of
		/// RecognitionDataProvider.
		/// </summary>
		static IntPtr _dataProvider_jfieldId;

		/// <summary>
		/// Returns a wrapper around the same Java RecognitionDataProvider that the Java object
		/// holds, not a copy, so calls through it act on the live provider.
		/// </summary>
		[global::Android.Runtime.Register ("_dataProvider")]
		protected global::Com.Teltador.AR.Recognition.Data.RecognitionDataProvider DataProvider {
			get {
				if (_dataProvider_jfieldId == IntPtr.Zero)
					_dataProvider_jfieldId = JNIEnv.GetFieldID (class_ref, "_dataProvider", "Lcom/teltador/ar/recognition/data/RecognitionDataProvider;");
				IntPtr __rm = JNIEnv.GetObjectField (Handle, _dataProvider_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.RecognitionDataProvider> (__rm, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (_dataProvider_jfieldId == IntPtr.Zero)
					_dataProvider_jfieldId = JNIEnv.GetFieldID (class_ref, "_dataProvider", "Lcom/teltador/ar/recognition/data/RecognitionDataProvider;");
				// The same pattern as the Context setter: make a local reference, store it, then
				// delete the temporary reference in finally.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, _dataProvider_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached JNI field ID for the Java String field _deviceId.
		/// </summary>
		static IntPtr _deviceId_jfieldId;

		/// <summary>
		/// Protected access to the Java object's _deviceId string. Each read converts a Java string
		/// into a new managed string.
		/// </summary>
		[global::Android.Runtime.Register ("_deviceId")]
		protected string DeviceId {
			get {
				if (_deviceId_jfieldId == IntPtr.Zero)
					_deviceId_jfieldId = JNIEnv.GetFieldID (class_ref, "_deviceId", "Ljava/lang/String;");
				IntPtr __rm = JNIEnv.GetObjectField (Handle, _deviceId_jfieldId);
				// GetString copies the Java characters into a managed string and, because of
				// TransferLocalRef, releases the local reference returned by GetObjectField.
				return global::Android.Runtime.JNIEnv.GetString (__rm, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (_deviceId_jfieldId == IntPtr.Zero)
					_deviceId_jfieldId = JNIEnv.GetFieldID (class_ref, "_deviceId", "Ljava/lang/String;");
				// NewString builds a new Java string from the managed value, giving a local
				// reference that the finally block deletes after SetField stores it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, _deviceId_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached JNI field ID for _markerIds, typed as java.util.HashSet.
		/// </summary>
		static IntPtr _markerIds_jfieldId;

		/// <summary>
		/// The getter wraps the Java HashSet itself, so adding or removing entries through the
		/// returned object changes the set the Java object uses. The setter replaces the whole set.
		/// </summary>
		[global::Android.Runtime.Register ("_markerIds")]
		protected global::Java.Util.HashSet MarkerIds {
			get {
				if (_markerIds_jfieldId == IntPtr.Zero)
					_markerIds_jfieldId = JNIEnv.GetFieldID (class_ref, "_markerIds", "Ljava/util/HashSet;");
				IntPtr __rm = JNIEnv.GetObjectField (Handle, _markerIds_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Java.Util.HashSet> (__rm, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (_markerIds_jfieldId == IntPtr.Zero)
					_markerIds_jfieldId = JNIEnv.GetFieldID (class_ref, "_markerIds", "Ljava/util/HashSet;");
				// ToLocalJniHandle gives the raw reference needed by SetField. It is released in
				// finally, whether or not the write throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, _markerIds_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached JNI field ID for _recognitionListener, typed as the Java interface
		/// IRecognitionListener.
		/// </summary>
		static IntPtr _recognitionListener_jfieldId;

		/// <summary>
		/// Reads or replaces the listener stored in the Java object. The getter returns a managed
		/// wrapper for whatever Java object currently implements the interface.
		/// </summary>
		[global::Android.Runtime.Register ("_recognitionListener")]
		protected global::Com.Teltador.AR.Recognition.IRecognitionListener RecognitionListener {
			get {
				if (_recognitionListener_jfieldId == IntPtr.Zero)
					_recognitionListener_jfieldId = JNIEnv.GetFieldID (class_ref, "_recognitionListener", "Lcom/teltador/ar/recognition/IRecognitionListener;");
				IntPtr __rm = JNIEnv.GetObjectField (Handle, _recognitionListener_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.IRecognitionListener> (__rm, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (_recognitionListener_jfieldId == IntPtr.Zero)
					_recognitionListener_jfieldId = JNIEnv.GetFieldID (class_ref, "_recognitionListener", "Lcom/teltador/ar/recognition/IRecognitionListener;");
				// The listener wrapper becomes a local JNI reference only for the duration of
				// SetField, and the finally block deletes it.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, _recognitionListener_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the resolved Java class reference once FindClass has run. It is declared new so it
		/// hides CameraManager's own handle and this type resolves its own class.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Used as the target for every static call, every field and method ID lookup, and the
		/// plain-type constructor path below.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				// FindClass with a ref argument resolves the class on the first call, stores it in
				// java_class_handle, and returns the stored handle on later calls.
				return Android.Runtime.JNIEnv.FindClass ("com/teltador/ar/recognition/RecognitionManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that non-virtual calls are bound to when the runtime type is a subclass.
		/// It must be this class so that base calls reach RecognitionManager's own Java code.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each instance method. Equality means no managed subclass is
		/// involved, so plain virtual dispatch is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (RecognitionManager); }
		}

		/// <summary>
		/// Used when the runtime already has a Java object and needs a managed wrapper for it. No
		/// Java constructor runs; the given handle is adopted according to transfer.
		/// </summary>
		protected RecognitionManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		/// <summary>
		/// Cached constructor ID for the three-argument Java &lt;init&gt;. It is only used when the
		/// exact type RecognitionManager is being constructed.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_app_Fragment_Landroid_content_res_AssetManager_;

		// Metadata.xml XPath constructor reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/constructor[@name='RecognitionManager' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.app.Fragment'] and parameter[3][@type='android.content.res.AssetManager']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/app/Fragment;Landroid/content/res/AssetManager;)V", "")]
		public unsafe RecognitionManager (global::Android.Content.Context p0, global::Android.App.Fragment p1, global::Android.Content.Res.AssetManager p2) :
			base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer already exists, its construction is already done, so the constructor
			// returns at once. Without this check, a second Java object would be created and
			// bound.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The JNI argument buffer lives on the stack and only has to last until
				// FinishCreateInstance returns. Slots 0 to 2 hold the Context, the Fragment and
				// the AssetManager, in the order of the signature.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// For a managed subclass, such as a class derived from RecognitionManager, the
				// Java object must be an instance of the Java type registered for that subclass.
				// Otherwise Java would never call the subclass's overrides.
				if (GetType () != typeof (RecognitionManager)) {
					// StartCreateInstance allocates the Java object, and SetHandle binds it to
					// this wrapper before the Java constructor body runs. That way, callbacks made
					// during Java construction can already find the managed peer.
					SetHandle (
							Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/app/Fragment;Landroid/content/res/AssetManager;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance runs the Java constructor with the same signature and
					// arguments on the object that was just allocated.
					Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/app/Fragment;Landroid/content/res/AssetManager;)V", __args);
					return;
				}

				// Plain RecognitionManager path: the <init> method ID is resolved once against
				// class_ref and reused for later constructions.
				if (id_ctor_Landroid_content_Context_Landroid_app_Fragment_Landroid_content_res_AssetManager_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_app_Fragment_Landroid_content_res_AssetManager_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/app/Fragment;Landroid/content/res/AssetManager;)V");
				// Allocates a RecognitionManager Java object and binds it to Handle first.
				// FinishCreateInstance then invokes the cached constructor on it.
				SetHandle (
						Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_app_Fragment_Landroid_content_res_AssetManager_, __args),
						JniHandleOwnership.TransferLocalRef);
				Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_app_Fragment_Landroid_content_res_AssetManager_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached constructor ID for the four-argument Java &lt;init&gt;, whose last parameter is a
		/// Java boolean.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_app_Fragment_Landroid_content_res_AssetManager_Z;

		// Metadata.xml XPath constructor reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/constructor[@name='RecognitionManager' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.app.Fragment'] and parameter[3][@type='android.content.res.AssetManager'] and parameter[4][@type='boolean']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/app/Fragment;Landroid/content/res/AssetManager;Z)V", "")]
		public unsafe RecognitionManager (global::Android.Content.Context p0, global::Android.App.Fragment p1, global::Android.Content.Res.AssetManager p2, bool p3) :
			base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already bound, just as the three-argument
			// constructor does.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Four slots this time. The fourth holds p3 as a JNI boolean, which matches the
				// trailing Z in the constructor signature.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// The subclass path creates the Java object from GetType(), so the Java peer of a
				// managed subclass is built with this same four-argument signature.
				if (GetType () != typeof (RecognitionManager)) {
					SetHandle (
							Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/app/Fragment;Landroid/content/res/AssetManager;Z)V", __args),
							JniHandleOwnership.TransferLocalRef);
					Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/app/Fragment;Landroid/content/res/AssetManager;Z)V", __args);
					return;
				}

				// The four-argument <init> ID is cached separately from the three-argument one,
				// because the two signatures resolve to different constructors.
				if (id_ctor_Landroid_content_Context_Landroid_app_Fragment_Landroid_content_res_AssetManager_Z == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_app_Fragment_Landroid_content_res_AssetManager_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/app/Fragment;Landroid/content/res/AssetManager;Z)V");
				SetHandle (
						Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_app_Fragment_Landroid_content_res_AssetManager_Z, __args),
						JniHandleOwnership.TransferLocalRef);
				Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_app_Fragment_Landroid_content_res_AssetManager_Z, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate that Java calls when it reads IsRecognitionEnabled on an object whose
		/// managed type overrides the property. It is created only once.
		/// </summary>
		static Delegate cb_IsRecognitionEnabled;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the getter names this method, and it is called when the native
		/// method is bound. CreateDelegate wraps n_IsRecognitionEnabled so that a managed exception
		/// is passed to Java instead of crossing JNI unhandled.
		/// </summary>
		static Delegate GetIsRecognitionEnabledHandler ()
		{
			if (cb_IsRecognitionEnabled == null)
				cb_IsRecognitionEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRecognitionEnabled);
			return cb_IsRecognitionEnabled;
		}

		/// <summary>
		/// Java's entry point into managed code. It finds the managed peer of native__this, reads
		/// the virtual property so any override runs, and returns the bool to Java.
		/// </summary>
		static bool n_IsRecognitionEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI reference for this belongs to the calling Java
			// frame. The lookup must not delete it.
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsRecognitionEnabled;
		}
#pragma warning restore 0169

		static IntPtr id_IsRecognitionEnabled;
		/// <summary>
		/// Calls the Java method whose name really is "IsRecognitionEnabled", with a capital I, and
		/// the signature ()Z. Each read asks Java again; nothing is cached on the managed side.
		/// </summary>
		public virtual bool IsRecognitionEnabled {
			// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='IsRecognitionEnabled' and count(parameter)=0]"
			[Register ("IsRecognitionEnabled", "()Z", "GetIsRecognitionEnabledHandler")]
			get {
				if (id_IsRecognitionEnabled == IntPtr.Zero)
					id_IsRecognitionEnabled = JNIEnv.GetMethodID (class_ref, "IsRecognitionEnabled", "()Z");
				try {

					// GetType() equals ThresholdType only when the object is exactly
					// RecognitionManager, and then a normal virtual call is used. For a subclass
					// that overrides this member and calls base, a virtual call would reach the
					// subclass's Java peer, which would call back into the managed override and
					// loop forever. The non-virtual call runs RecognitionManager's Java code
					// directly.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_IsRecognitionEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "IsRecognitionEnabled", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of ARLogoFound, which takes a string and an
		/// int.
		/// </summary>
		static Delegate cb_ARLogoFound_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// Built once, on first request, from n_ARLogoFound_Ljava_lang_String_I with the Action
		/// shape (env, this, string handle, int).
		/// </summary>
		static Delegate GetARLogoFound_Ljava_lang_String_IHandler ()
		{
			if (cb_ARLogoFound_Ljava_lang_String_I == null)
				cb_ARLogoFound_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_ARLogoFound_Ljava_lang_String_I);
			return cb_ARLogoFound_Ljava_lang_String_I;
		}

		/// <summary>
		/// Java calls this entry point. It converts the Java string to a managed string, passes the
		/// int as it is, and calls the virtual ARLogoFound so any override runs.
		/// </summary>
		static void n_ARLogoFound_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string reference is borrowed from the caller, so DoNotTransfer copies the
			// text without releasing the reference.
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ARLogoFound (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_ARLogoFound_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='ARLogoFound' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("ARLogoFound", "(Ljava/lang/String;I)V", "GetARLogoFound_Ljava_lang_String_IHandler")]
		public virtual unsafe void ARLogoFound (string p0, int p1)
		{
			// The method ID is looked up once with signature (Ljava/lang/String;I)V and reused for
			// every virtual call.
			if (id_ARLogoFound_Ljava_lang_String_I == IntPtr.Zero)
				id_ARLogoFound_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "ARLogoFound", "(Ljava/lang/String;I)V");
			// Java needs its own string object, so NewString creates one and returns a local
			// reference that the finally block releases.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				// Virtual dispatch for exact RecognitionManager instances, non-virtual for
				// subclasses, for the recursion reason given at IsRecognitionEnabled. The
				// non-virtual branch looks up the method ID on each call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_ARLogoFound_Ljava_lang_String_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "ARLogoFound", "(Ljava/lang/String;I)V"), __args);
			} finally {
				// The local string reference is deleted even if the Java call throws, so repeated
				// calls do not fill the local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for the no-argument method DisableRecognition.
		/// </summary>
		static Delegate cb_DisableRecognition;
#pragma warning disable 0169
		static Delegate GetDisableRecognitionHandler ()
		{
			if (cb_DisableRecognition == null)
				cb_DisableRecognition = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisableRecognition);
			return cb_DisableRecognition;
		}

		/// <summary>
		/// Called from Java to run a managed override of DisableRecognition. No arguments need
		/// converting, only the peer lookup.
		/// </summary>
		static void n_DisableRecognition (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisableRecognition ();
		}
#pragma warning restore 0169

		static IntPtr id_DisableRecognition;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='DisableRecognition' and count(parameter)=0]"
		[Register ("DisableRecognition", "()V", "GetDisableRecognitionHandler")]
		public virtual void DisableRecognition ()
		{
			// Resolved once with signature ()V. There are no arguments, so no buffer or reference
			// cleanup is needed.
			if (id_DisableRecognition == IntPtr.Zero)
				id_DisableRecognition = JNIEnv.GetMethodID (class_ref, "DisableRecognition", "()V");
			try {

				// Chooses virtual or non-virtual dispatch, as the other instance methods do, so
				// that base.DisableRecognition() in a subclass reaches the Java implementation.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_DisableRecognition);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "DisableRecognition", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for EnableRecognition, a no-argument method like
		/// DisableRecognition.
		/// </summary>
		static Delegate cb_EnableRecognition;
#pragma warning disable 0169
		static Delegate GetEnableRecognitionHandler ()
		{
			if (cb_EnableRecognition == null)
				cb_EnableRecognition = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnableRecognition);
			return cb_EnableRecognition;
		}

		/// <summary>
		/// Java entry point that forwards EnableRecognition to the managed peer, so a subclass
		/// override runs when Java calls it.
		/// </summary>
		static void n_EnableRecognition (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableRecognition ();
		}
#pragma warning restore 0169

		static IntPtr id_EnableRecognition;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='EnableRecognition' and count(parameter)=0]"
		[Register ("EnableRecognition", "()V", "GetEnableRecognitionHandler")]
		public virtual void EnableRecognition ()
		{
			// The method ID for the Java enableRecognition-style method "EnableRecognition" with
			// signature ()V is resolved on first call.
			if (id_EnableRecognition == IntPtr.Zero)
				id_EnableRecognition = JNIEnv.GetMethodID (class_ref, "EnableRecognition", "()V");
			try {

				// Exact-type instances use normal virtual dispatch; subclasses call
				// RecognitionManager's Java version directly.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_EnableRecognition);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "EnableRecognition", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for changeRecognitionOptions. Its single argument is a Java
		/// RecognitionOptions object.
		/// </summary>
		static Delegate cb_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_;
#pragma warning disable 0169
		static Delegate GetChangeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_Handler ()
		{
			if (cb_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_ == null)
				cb_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ChangeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_);
			return cb_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_;
		}

		/// <summary>
		/// Wraps the incoming Java RecognitionOptions without taking ownership of the reference,
		/// then calls the virtual managed method.
		/// </summary>
		static void n_ChangeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Recognition.RecognitionOptions p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionOptions> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ChangeRecognitionOptions (p0);
		}
#pragma warning restore 0169

		static IntPtr id_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='changeRecognitionOptions' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.recognition.RecognitionOptions']]"
		[Register ("changeRecognitionOptions", "(Lcom/teltador/ar/recognition/RecognitionOptions;)V", "GetChangeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_Handler")]
		public virtual unsafe void ChangeRecognitionOptions (global::Com.Teltador.AR.Recognition.RecognitionOptions p0)
		{
			// Note the lowercase Java name changeRecognitionOptions behind the PascalCase managed
			// name; the lookup uses the Java name.
			if (id_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_ == IntPtr.Zero)
				id_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_ = JNIEnv.GetMethodID (class_ref, "changeRecognitionOptions", "(Lcom/teltador/ar/recognition/RecognitionOptions;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// JValue wraps the options object's existing JNI handle, so no new reference is
				// created and nothing needs releasing afterwards.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "changeRecognitionOptions", "(Lcom/teltador/ar/recognition/RecognitionOptions;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for the Java method close.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Java entry point that runs the managed Close, or an override of it, on the peer of
		/// native__this.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		static IntPtr id_close;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual void Close ()
		{
			// The Java method is close with signature ()V. The managed name Close differs only in
			// case.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			try {

				// Virtual call for exact instances, non-virtual for subclasses. A subclass
				// override of Close that calls base.Close() therefore reaches Java's close once,
				// without recursion.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_close);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for closeWithAlert.
		/// </summary>
		static Delegate cb_closeWithAlert;
#pragma warning disable 0169
		static Delegate GetCloseWithAlertHandler ()
		{
			if (cb_closeWithAlert == null)
				cb_closeWithAlert = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseWithAlert);
			return cb_closeWithAlert;
		}

		/// <summary>
		/// Forwards a Java call of closeWithAlert to the managed CloseWithAlert of the peer object.
		/// </summary>
		static void n_CloseWithAlert (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloseWithAlert ();
		}
#pragma warning restore 0169

		static IntPtr id_closeWithAlert;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='closeWithAlert' and count(parameter)=0]"
		[Register ("closeWithAlert", "()V", "GetCloseWithAlertHandler")]
		public virtual void CloseWithAlert ()
		{
			// Lazily resolves closeWithAlert ()V against class_ref.
			if (id_closeWithAlert == IntPtr.Zero)
				id_closeWithAlert = JNIEnv.GetMethodID (class_ref, "closeWithAlert", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_closeWithAlert);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closeWithAlert", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for findMarkerCallback, which receives a Java Marker model
		/// object.
		/// </summary>
		static Delegate cb_findMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_;
#pragma warning disable 0169
		static Delegate GetFindMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_Handler ()
		{
			if (cb_findMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_ == null)
				cb_findMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FindMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_);
			return cb_findMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_;
		}

		/// <summary>
		/// Wraps the incoming Java Marker as a managed Marker without taking ownership, then calls
		/// the virtual FindMarkerCallback so overrides see it.
		/// </summary>
		static void n_FindMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Recognition.Data.Models.Marker p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.Models.Marker> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FindMarkerCallback (p0);
		}
#pragma warning restore 0169

		static IntPtr id_findMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='findMarkerCallback' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.recognition.data.models.Marker']]"
		[Register ("findMarkerCallback", "(Lcom/teltador/ar/recognition/data/models/Marker;)V", "GetFindMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_Handler")]
		public virtual unsafe void FindMarkerCallback (global::Com.Teltador.AR.Recognition.Data.Models.Marker p0)
		{
			// Resolved once with the Marker class signature. A mismatch with the Java declaration
			// would make GetMethodID fail at first use.
			if (id_findMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_ == IntPtr.Zero)
				id_findMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_ = JNIEnv.GetMethodID (class_ref, "findMarkerCallback", "(Lcom/teltador/ar/recognition/data/models/Marker;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The Marker wrapper's own handle is passed as the argument, so no local reference
				// is made and the finally block has nothing to release.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_findMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "findMarkerCallback", "(Lcom/teltador/ar/recognition/data/models/Marker;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for findSimilarMarkerCallback, which takes a Java String array.
		/// </summary>
		static Delegate cb_findSimilarMarkerCallback_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetFindSimilarMarkerCallback_arrayLjava_lang_String_Handler ()
		{
			if (cb_findSimilarMarkerCallback_arrayLjava_lang_String_ == null)
				cb_findSimilarMarkerCallback_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_FindSimilarMarkerCallback_arrayLjava_lang_String_);
			return cb_findSimilarMarkerCallback_arrayLjava_lang_String_;
		}

		/// <summary>
		/// When Java calls back, the Java String[] is copied into a managed string[]. The virtual
		/// method runs on that copy, and the copy is then written back.
		/// </summary>
		static void n_FindSimilarMarkerCallback_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies each element into a new managed array. Changes made to p0 do not
			// reach Java until they are copied back.
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.FindSimilarMarkerCallback (p0);
			// Copy-back only happens when p0 is non-null. For example, if an override sets p0[0]
			// to "x", the Java array element 0 becomes "x" once this returns.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		static IntPtr id_findSimilarMarkerCallback_arrayLjava_lang_String_;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='findSimilarMarkerCallback' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("findSimilarMarkerCallback", "([Ljava/lang/String;)V", "GetFindSimilarMarkerCallback_arrayLjava_lang_String_Handler")]
		public virtual unsafe void FindSimilarMarkerCallback (string[] p0)
		{
			// Lazily resolves findSimilarMarkerCallback with signature ([Ljava/lang/String;)V.
			if (id_findSimilarMarkerCallback_arrayLjava_lang_String_ == IntPtr.Zero)
				id_findSimilarMarkerCallback_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "findSimilarMarkerCallback", "([Ljava/lang/String;)V");
			// NewArray copies the managed strings into a new Java array and returns a local
			// reference to it.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_findSimilarMarkerCallback_arrayLjava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "findSimilarMarkerCallback", "([Ljava/lang/String;)V"), __args);
			} finally {
				// After the call, any changes Java made to its array elements are copied back into
				// p0 and the local array reference is deleted. Both steps happen only when p0 is
				// non-null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for forceMarkerSearch, which takes one string.
		/// </summary>
		static Delegate cb_forceMarkerSearch_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetForceMarkerSearch_Ljava_lang_String_Handler ()
		{
			if (cb_forceMarkerSearch_Ljava_lang_String_ == null)
				cb_forceMarkerSearch_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ForceMarkerSearch_Ljava_lang_String_);
			return cb_forceMarkerSearch_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed Java string to managed text and calls the virtual
		/// ForceMarkerSearch on the peer.
		/// </summary>
		static void n_ForceMarkerSearch_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ForceMarkerSearch (p0);
		}
#pragma warning restore 0169

		static IntPtr id_forceMarkerSearch_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='forceMarkerSearch' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("forceMarkerSearch", "(Ljava/lang/String;)V", "GetForceMarkerSearch_Ljava_lang_String_Handler")]
		public virtual unsafe void ForceMarkerSearch (string p0)
		{
			// Lazily resolves forceMarkerSearch (Ljava/lang/String;)V.
			if (id_forceMarkerSearch_Ljava_lang_String_ == IntPtr.Zero)
				id_forceMarkerSearch_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "forceMarkerSearch", "(Ljava/lang/String;)V");
			// A fresh Java string for p0; it is deleted in finally after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_forceMarkerSearch_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "forceMarkerSearch", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached static method ID for getAppDataPath. The Register attribute has an empty
		/// connector, so this static method has no Java-to-managed callback and cannot be
		/// overridden.
		/// </summary>
		static IntPtr id_getAppDataPath_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='getAppDataPath' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getAppDataPath", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string GetAppDataPath (global::Android.Content.Context p0)
		{
			// Static methods resolve their ID with GetStaticMethodID and are always called on
			// class_ref, so they need no Handle or dispatch choice.
			if (id_getAppDataPath_Landroid_content_Context_ == IntPtr.Zero)
				id_getAppDataPath_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getAppDataPath", "(Landroid/content/Context;)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// CallStaticObjectMethod returns a local reference to the Java String result.
				// GetString with TransferLocalRef converts it and releases that reference.
				string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAppDataPath_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for getCameraParamCallback, which takes a Java double array.
		/// </summary>
		static Delegate cb_getCameraParamCallback_arrayD;
#pragma warning disable 0169
		static Delegate GetGetCameraParamCallback_arrayDHandler ()
		{
			if (cb_getCameraParamCallback_arrayD == null)
				cb_getCameraParamCallback_arrayD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetCameraParamCallback_arrayD);
			return cb_getCameraParamCallback_arrayD;
		}

		/// <summary>
		/// Copies the Java double[] into managed memory, runs the virtual method, then copies the
		/// values back. Edits made by an override are therefore seen by the Java caller.
		/// </summary>
		static void n_GetCameraParamCallback_arrayD (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Element-by-element copy. For example, a Java array {1.0, 2.0} arrives as a new
			// managed double[] {1.0, 2.0}.
			double[] p0 = (double[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (double));
			__this.GetCameraParamCallback (p0);
			// If the override changed p0[1] to 5.0, this copy-back makes the Java array read {1.0,
			// 5.0}. It is skipped when p0 is null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		static IntPtr id_getCameraParamCallback_arrayD;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='getCameraParamCallback' and count(parameter)=1 and parameter[1][@type='double[]']]"
		[Register ("getCameraParamCallback", "([D)V", "GetGetCameraParamCallback_arrayDHandler")]
		public virtual unsafe void GetCameraParamCallback (double[] p0)
		{
			// Lazily resolves getCameraParamCallback with signature ([D)V.
			if (id_getCameraParamCallback_arrayD == IntPtr.Zero)
				id_getCameraParamCallback_arrayD = JNIEnv.GetMethodID (class_ref, "getCameraParamCallback", "([D)V");
			// NewArray copies the managed doubles into a new Java double array for the call.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_getCameraParamCallback_arrayD, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCameraParamCallback", "([D)V"), __args);
			} finally {
				// Values the Java method writes into the array are copied back into p0 before the
				// local reference is deleted. With a null p0, neither step runs.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached static method ID for getDeviceId(Context). It has no callback connector, so it
		/// always runs the Java code.
		/// </summary>
		static IntPtr id_getDeviceId_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='getDeviceId' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getDeviceId", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string GetDeviceId (global::Android.Content.Context p0)
		{
			// Resolved once against class_ref with signature
			// (Landroid/content/Context;)Ljava/lang/String;.
			if (id_getDeviceId_Landroid_content_Context_ == IntPtr.Zero)
				id_getDeviceId_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getDeviceId", "(Landroid/content/Context;)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Converts the returned Java string to managed text and releases its local
				// reference through TransferLocalRef.
				string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getDeviceId_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		static Delegate cb_getMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_;
#pragma warning disable 0169
		static Delegate GetGetMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_Handler ()
		{
			if (cb_getMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_ == null)
				cb_getMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_);
			return cb_getMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_;
		}

		static void n_GetMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Recognition.Data.Models.Marker p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.Models.Marker> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetMarkerCallback (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='getMarkerCallback' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.recognition.data.models.Marker']]"
		[Register ("getMarkerCallback", "(Lcom/teltador/ar/recognition/data/models/Marker;)V", "GetGetMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_Handler")]
		public virtual unsafe void GetMarkerCallback (global::Com.Teltador.AR.Recognition.Data.Models.Marker p0)
		{
			if (id_getMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_ == IntPtr.Zero)
				id_getMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_ = JNIEnv.GetMethodID (class_ref, "getMarkerCallback", "(Lcom/teltador/ar/recognition/data/models/Marker;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_getMarkerCallback_Lcom_teltador_ar_recognition_data_models_Marker_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarkerCallback", "(Lcom/teltador/ar/recognition/data/models/Marker;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached static method ID for getScreenInches(Context), which returns a Java float.
		/// </summary>
		static IntPtr id_getScreenInches_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='getScreenInches' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getScreenInches", "(Landroid/content/Context;)F", "")]
		public static unsafe float GetScreenInches (global::Android.Content.Context p0)
		{
			if (id_getScreenInches_Landroid_content_Context_ == IntPtr.Zero)
				id_getScreenInches_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getScreenInches", "(Landroid/content/Context;)F");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A primitive float comes back by value, so there is no reference to release. The
				// finally block stays empty.
				float __ret = JNIEnv.CallStaticFloatMethod  (class_ref, id_getScreenInches_Landroid_content_Context_, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for isConnectionAvailable. Unlike most callbacks here, it
		/// returns a value to Java.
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
		/// Java entry point that wraps the Context argument, calls the virtual managed method and
		/// hands its bool result back to Java as the return value.
		/// </summary>
		static bool n_IsConnectionAvailable_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// An override of IsConnectionAvailable decides what Java code receives here whenever
			// Java calls isConnectionAvailable on a subclass instance.
			bool __ret = __this.IsConnectionAvailable (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_isConnectionAvailable_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='isConnectionAvailable' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isConnectionAvailable", "(Landroid/content/Context;)Z", "GetIsConnectionAvailable_Landroid_content_Context_Handler")]
		public virtual unsafe bool IsConnectionAvailable (global::Android.Content.Context p0)
		{
			// Lazily resolves isConnectionAvailable (Landroid/content/Context;)Z.
			if (id_isConnectionAvailable_Landroid_content_Context_ == IntPtr.Zero)
				id_isConnectionAvailable_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "isConnectionAvailable", "(Landroid/content/Context;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The result is captured from whichever dispatch branch runs and returned after
				// the branch.
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod  (Handle, id_isConnectionAvailable_Landroid_content_Context_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isConnectionAvailable", "(Landroid/content/Context;)Z"), __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for loadLocalMarkersOnStartup, which takes a single boolean.
		/// </summary>
		static Delegate cb_loadLocalMarkersOnStartup_Z;
#pragma warning disable 0169
		static Delegate GetLoadLocalMarkersOnStartup_ZHandler ()
		{
			if (cb_loadLocalMarkersOnStartup_Z == null)
				cb_loadLocalMarkersOnStartup_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_LoadLocalMarkersOnStartup_Z);
			return cb_loadLocalMarkersOnStartup_Z;
		}

		/// <summary>
		/// The Java boolean reaches managed code as a bool, with no conversion, and is passed on to
		/// the virtual method.
		/// </summary>
		static void n_LoadLocalMarkersOnStartup_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadLocalMarkersOnStartup (p0);
		}
#pragma warning restore 0169

		static IntPtr id_loadLocalMarkersOnStartup_Z;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='loadLocalMarkersOnStartup' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("loadLocalMarkersOnStartup", "(Z)V", "GetLoadLocalMarkersOnStartup_ZHandler")]
		public virtual unsafe void LoadLocalMarkersOnStartup (bool p0)
		{
			// Lazily resolves loadLocalMarkersOnStartup (Z)V.
			if (id_loadLocalMarkersOnStartup_Z == IntPtr.Zero)
				id_loadLocalMarkersOnStartup_Z = JNIEnv.GetMethodID (class_ref, "loadLocalMarkersOnStartup", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The bool goes into a single JValue slot. Primitives need no reference cleanup.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_loadLocalMarkersOnStartup_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadLocalMarkersOnStartup", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for localMarkerFound, which takes one string.
		/// </summary>
		static Delegate cb_localMarkerFound_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLocalMarkerFound_Ljava_lang_String_Handler ()
		{
			if (cb_localMarkerFound_Ljava_lang_String_ == null)
				cb_localMarkerFound_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LocalMarkerFound_Ljava_lang_String_);
			return cb_localMarkerFound_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the borrowed Java string and forwards it to the virtual LocalMarkerFound, so a
		/// subclass override receives managed text.
		/// </summary>
		static void n_LocalMarkerFound_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LocalMarkerFound (p0);
		}
#pragma warning restore 0169

		static IntPtr id_localMarkerFound_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='localMarkerFound' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("localMarkerFound", "(Ljava/lang/String;)V", "GetLocalMarkerFound_Ljava_lang_String_Handler")]
		public virtual unsafe void LocalMarkerFound (string p0)
		{
			// Lazily resolves localMarkerFound (Ljava/lang/String;)V.
			if (id_localMarkerFound_Ljava_lang_String_ == IntPtr.Zero)
				id_localMarkerFound_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "localMarkerFound", "(Ljava/lang/String;)V");
			// A new Java string for the argument, released in finally after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_localMarkerFound_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "localMarkerFound", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for the no-argument localMarkerNotFound.
		/// </summary>
		static Delegate cb_localMarkerNotFound;
#pragma warning disable 0169
		static Delegate GetLocalMarkerNotFoundHandler ()
		{
			if (cb_localMarkerNotFound == null)
				cb_localMarkerNotFound = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LocalMarkerNotFound);
			return cb_localMarkerNotFound;
		}

		/// <summary>
		/// Java entry point that runs the managed LocalMarkerNotFound, or an override of it, on the
		/// peer.
		/// </summary>
		static void n_LocalMarkerNotFound (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LocalMarkerNotFound ();
		}
#pragma warning restore 0169

		static IntPtr id_localMarkerNotFound;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='localMarkerNotFound' and count(parameter)=0]"
		[Register ("localMarkerNotFound", "()V", "GetLocalMarkerNotFoundHandler")]
		public virtual void LocalMarkerNotFound ()
		{
			// Lazily resolves localMarkerNotFound ()V.
			if (id_localMarkerNotFound == IntPtr.Zero)
				id_localMarkerNotFound = JNIEnv.GetMethodID (class_ref, "localMarkerNotFound", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_localMarkerNotFound);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "localMarkerNotFound", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for markerEngineToUpdate, which takes one string.
		/// </summary>
		static Delegate cb_markerEngineToUpdate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetMarkerEngineToUpdate_Ljava_lang_String_Handler ()
		{
			if (cb_markerEngineToUpdate_Ljava_lang_String_ == null)
				cb_markerEngineToUpdate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MarkerEngineToUpdate_Ljava_lang_String_);
			return cb_markerEngineToUpdate_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed Java string and calls the virtual MarkerEngineToUpdate on the
		/// managed peer.
		/// </summary>
		static void n_MarkerEngineToUpdate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MarkerEngineToUpdate (p0);
		}
#pragma warning restore 0169

		static IntPtr id_markerEngineToUpdate_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='markerEngineToUpdate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("markerEngineToUpdate", "(Ljava/lang/String;)V", "GetMarkerEngineToUpdate_Ljava_lang_String_Handler")]
		public virtual unsafe void MarkerEngineToUpdate (string p0)
		{
			// Lazily resolves markerEngineToUpdate (Ljava/lang/String;)V.
			if (id_markerEngineToUpdate_Ljava_lang_String_ == IntPtr.Zero)
				id_markerEngineToUpdate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "markerEngineToUpdate", "(Ljava/lang/String;)V");
			// Creates the Java string argument; its local reference is deleted in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_markerEngineToUpdate_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "markerEngineToUpdate", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for markerTrackingLost, which takes one string.
		/// </summary>
		static Delegate cb_markerTrackingLost_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetMarkerTrackingLost_Ljava_lang_String_Handler ()
		{
			if (cb_markerTrackingLost_Ljava_lang_String_ == null)
				cb_markerTrackingLost_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MarkerTrackingLost_Ljava_lang_String_);
			return cb_markerTrackingLost_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards a Java call of markerTrackingLost, with its string argument copied to managed
		/// text, to the virtual MarkerTrackingLost.
		/// </summary>
		static void n_MarkerTrackingLost_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MarkerTrackingLost (p0);
		}
#pragma warning restore 0169

		static IntPtr id_markerTrackingLost_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='markerTrackingLost' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("markerTrackingLost", "(Ljava/lang/String;)V", "GetMarkerTrackingLost_Ljava_lang_String_Handler")]
		public virtual unsafe void MarkerTrackingLost (string p0)
		{
			// Lazily resolves markerTrackingLost (Ljava/lang/String;)V.
			if (id_markerTrackingLost_Ljava_lang_String_ == IntPtr.Zero)
				id_markerTrackingLost_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "markerTrackingLost", "(Ljava/lang/String;)V");
			// A fresh Java string, released in finally even if the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_markerTrackingLost_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "markerTrackingLost", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for the no-argument scheduleTimers.
		/// </summary>
		static Delegate cb_scheduleTimers;
#pragma warning disable 0169
		static Delegate GetScheduleTimersHandler ()
		{
			if (cb_scheduleTimers == null)
				cb_scheduleTimers = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ScheduleTimers);
			return cb_scheduleTimers;
		}

		/// <summary>
		/// Java entry point that runs the managed ScheduleTimers, or an override of it.
		/// </summary>
		static void n_ScheduleTimers (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ScheduleTimers ();
		}
#pragma warning restore 0169

		static IntPtr id_scheduleTimers;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='scheduleTimers' and count(parameter)=0]"
		[Register ("scheduleTimers", "()V", "GetScheduleTimersHandler")]
		public virtual void ScheduleTimers ()
		{
			// Lazily resolves scheduleTimers ()V.
			if (id_scheduleTimers == IntPtr.Zero)
				id_scheduleTimers = JNIEnv.GetMethodID (class_ref, "scheduleTimers", "()V");
			try {

				// Subclasses get a non-virtual call, so a base call from an override runs the Java
				// scheduleTimers instead of looping back.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_scheduleTimers);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "scheduleTimers", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for startRecognition, which takes an options object and a
		/// listener.
		/// </summary>
		static Delegate cb_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_Lcom_teltador_ar_recognition_IRecognitionListener_;
#pragma warning disable 0169
		static Delegate GetStartRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_Lcom_teltador_ar_recognition_IRecognitionListener_Handler ()
		{
			if (cb_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_Lcom_teltador_ar_recognition_IRecognitionListener_ == null)
				cb_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_Lcom_teltador_ar_recognition_IRecognitionListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StartRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_Lcom_teltador_ar_recognition_IRecognitionListener_);
			return cb_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_Lcom_teltador_ar_recognition_IRecognitionListener_;
		}

		/// <summary>
		/// Both Java arguments are wrapped without taking ownership. The listener comes back as the
		/// managed IRecognitionListener interface type before the virtual StartRecognition is
		/// called.
		/// </summary>
		static void n_StartRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_Lcom_teltador_ar_recognition_IRecognitionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Recognition.RecognitionOptions p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionOptions> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Recognition.IRecognitionListener p1 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.IRecognitionListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StartRecognition (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_Lcom_teltador_ar_recognition_IRecognitionListener_;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='startRecognition' and count(parameter)=2 and parameter[1][@type='com.teltador.ar.recognition.RecognitionOptions'] and parameter[2][@type='com.teltador.ar.recognition.IRecognitionListener']]"
		[Register ("startRecognition", "(Lcom/teltador/ar/recognition/RecognitionOptions;Lcom/teltador/ar/recognition/IRecognitionListener;)V", "GetStartRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_Lcom_teltador_ar_recognition_IRecognitionListener_Handler")]
		public virtual unsafe void StartRecognition (global::Com.Teltador.AR.Recognition.RecognitionOptions p0, global::Com.Teltador.AR.Recognition.IRecognitionListener p1)
		{
			// Lazily resolves startRecognition with the two-parameter signature, options first and
			// listener second.
			if (id_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_Lcom_teltador_ar_recognition_IRecognitionListener_ == IntPtr.Zero)
				id_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_Lcom_teltador_ar_recognition_IRecognitionListener_ = JNIEnv.GetMethodID (class_ref, "startRecognition", "(Lcom/teltador/ar/recognition/RecognitionOptions;Lcom/teltador/ar/recognition/IRecognitionListener;)V");
			try {
				// Two slots, in signature order: options in slot 0, listener in slot 1. Swapping
				// them would pass objects of the wrong Java types.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_Lcom_teltador_ar_recognition_IRecognitionListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startRecognition", "(Lcom/teltador/ar/recognition/RecognitionOptions;Lcom/teltador/ar/recognition/IRecognitionListener;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for the no-argument stopRecognition.
		/// </summary>
		static Delegate cb_stopRecognition;
#pragma warning disable 0169
		static Delegate GetStopRecognitionHandler ()
		{
			if (cb_stopRecognition == null)
				cb_stopRecognition = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopRecognition);
			return cb_stopRecognition;
		}

		/// <summary>
		/// Java entry point that runs the managed StopRecognition on the peer of native__this.
		/// </summary>
		static void n_StopRecognition (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopRecognition ();
		}
#pragma warning restore 0169

		static IntPtr id_stopRecognition;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='stopRecognition' and count(parameter)=0]"
		[Register ("stopRecognition", "()V", "GetStopRecognitionHandler")]
		public virtual void StopRecognition ()
		{
			// Lazily resolves stopRecognition ()V.
			if (id_stopRecognition == IntPtr.Zero)
				id_stopRecognition = JNIEnv.GetMethodID (class_ref, "stopRecognition", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_stopRecognition);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopRecognition", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for the no-argument stopTimers.
		/// </summary>
		static Delegate cb_stopTimers;
#pragma warning disable 0169
		static Delegate GetStopTimersHandler ()
		{
			if (cb_stopTimers == null)
				cb_stopTimers = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopTimers);
			return cb_stopTimers;
		}

		/// <summary>
		/// Forwards a Java call of stopTimers to the managed StopTimers, or an override of it.
		/// </summary>
		static void n_StopTimers (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Recognition.RecognitionManager __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopTimers ();
		}
#pragma warning restore 0169

		static IntPtr id_stopTimers;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='stopTimers' and count(parameter)=0]"
		[Register ("stopTimers", "()V", "GetStopTimersHandler")]
		public virtual void StopTimers ()
		{
			// Lazily resolves stopTimers ()V.
			if (id_stopTimers == IntPtr.Zero)
				id_stopTimers = JNIEnv.GetMethodID (class_ref, "stopTimers", "()V");
			try {

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_stopTimers);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopTimers", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached static method ID for syncMarkersWithFolder. It has no callback connector and
		/// needs no instance.
		/// </summary>
		static IntPtr id_syncMarkersWithFolder;
		// Metadata.xml XPath method reference: path="/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionManager']/method[@name='syncMarkersWithFolder' and count(parameter)=0]"
		[Register ("syncMarkersWithFolder", "()V", "")]
		public static void SyncMarkersWithFolder ()
		{
			if (id_syncMarkersWithFolder == IntPtr.Zero)
				id_syncMarkersWithFolder = JNIEnv.GetStaticMethodID (class_ref, "syncMarkersWithFolder", "()V");
			try {
				// Called on class_ref with no arguments and no result, so there is nothing to
				// marshal or release.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_syncMarkersWithFolder);
			} finally {
			}
		}

	}
}
