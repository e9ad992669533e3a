/*
 * Exposes a Java class that stores recognition markers and marker databases to C#, forwarding each
 * member across JNI to the Java class or to the Java object behind Handle. Every instance member
 * follows one pattern. A static method ID is looked up once and cached, arguments are packed into
 * a stack-allocated JValue array, and the call goes virtually for this exact type or non-virtually
 * to this class's Java code for managed subclasses. Overridable members also name a handler that
 * builds a delegate for an n_ callback, so Java can reach a C# override after JNI handles are
 * unwrapped. Strings and arrays made for a call are local references deleted in finally blocks,
 * and returned objects take over their local reference.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.AR.Recognition.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='LocalRecognitionService']"
	[global::Android.Runtime.Register ("com/teltador/ar/recognition/data/LocalRecognitionService", DoNotGenerateAcw=true)]
	public partial class LocalRecognitionService : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='LocalRecognitionService']/field[@name='MARKER_TABLENAME']"
		[Register ("MARKER_TABLENAME")]
		protected const string MarkerTablename = (string) "Markers";

		/// <summary>
		/// Cached JNI field ID for the Java _databaseHelper field. It is filled on the first get or
		/// set and then shared by all instances, since field IDs belong to the class rather than to
		/// an object.
		/// </summary>
		static IntPtr _databaseHelper_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='LocalRecognitionService']/field[@name='_databaseHelper']"
		[Register ("_databaseHelper")]
		protected global::Com.Teltador.AR.Recognition.Data.SQLiteRecognitionStorageOpenHelper DatabaseHelper {
			// Reads the Java field directly instead of calling a Java getter. GetObjectField
			// yields a new local reference, and TransferLocalRef hands it to the returned wrapper
			// so no reference is left behind in this frame.
			get {
				const string __id = "_databaseHelper.Lcom/teltador/ar/recognition/data/SQLiteRecognitionStorageOpenHelper;";
				// The lookup is made on class_ref, so the field is resolved on
				// LocalRecognitionService itself even when this instance belongs to a managed
				// subclass.
				if (_databaseHelper_jfieldId == IntPtr.Zero)
					_databaseHelper_jfieldId = JNIEnv.GetFieldID (class_ref, "_databaseHelper", "Lcom/teltador/ar/recognition/data/SQLiteRecognitionStorageOpenHelper;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, _databaseHelper_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.SQLiteRecognitionStorageOpenHelper> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes the Java field directly. The Java field holds its own reference to the
			// object, so the local reference made from value is needed only for the duration of
			// the SetField call.
			set {
				const string __id = "_databaseHelper.Lcom/teltador/ar/recognition/data/SQLiteRecognitionStorageOpenHelper;";
				if (_databaseHelper_jfieldId == IntPtr.Zero)
					_databaseHelper_jfieldId = JNIEnv.GetFieldID (class_ref, "_databaseHelper", "Lcom/teltador/ar/recognition/data/SQLiteRecognitionStorageOpenHelper;");
				// ToLocalJniHandle creates a local reference for the wrapper's Java object. The
				// finally deletes it even if SetField throws, so repeated assignments do not fill
				// the local reference table.
				IntPtr __value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, _databaseHelper_jfieldId, __value);
				} finally {
					JNIEnv.DeleteLocalRef (__value);
				}
			}
		}
		/// <summary>
		/// Receives the class reference that FindClass stores on the first read of class_ref. Later
		/// reads reuse it instead of searching for the class again.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Every method ID, field ID and static call in this class is resolved against this class
		/// reference, never against the runtime class of an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/teltador/ar/recognition/data/LocalRecognitionService", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type that own these
		/// bindings. Each instance member compares GetType() with ThresholdType to choose between a
		/// virtual and a non-virtual JNI call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LocalRecognitionService); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. The transfer value says
		/// whether this wrapper takes ownership of javaReference or only borrows it.
		/// </summary>
		protected LocalRecognitionService (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the Java no-argument constructor. It is resolved only on the path where
		/// exactly this type, not a subclass, is being created.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='LocalRecognitionService']/constructor[@name='LocalRecognitionService' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		protected unsafe LocalRecognitionService ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle at this point means the Java object already exists and this
			// managed peer is being attached to it, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a C# subclass the Java object has to be an instance of that subclass's own
				// Java type, or its overrides would be unreachable from Java. StartCreateInstance
				// therefore resolves the type from GetType() and the constructor from the
				// signature string instead of the cached ID.
				if (GetType () != typeof (LocalRecognitionService)) {
					// SetHandle binds the newly allocated object before FinishCreateInstance runs
					// the Java constructor. Callbacks made during construction can therefore find
					// this managed instance.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// On the exact-type path the constructor ID is cached on first use and reused for
				// every later instance.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID of the Java constructor that takes a Context. It is used only when exactly
		/// this type is created.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='LocalRecognitionService']/constructor[@name='LocalRecognitionService' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe LocalRecognitionService (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as in the no-argument constructor: an already attached Java object
			// must never be replaced.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JValue slot holds the Context. new JValue(p0) passes the wrapper's existing
				// handle, so no local reference is created here and none has to be deleted.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Subclasses pass the same argument array but let the runtime pick the Java type
				// from GetType(), exactly as in the no-argument constructor.
				if (GetType () != typeof (LocalRecognitionService)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the Java-to-C# callback. It is built once and kept in a static field, so
		/// later registrations reuse the same instance.
		/// </summary>
		static Delegate cb_getLocalMarkersCount;
		/// <summary>
		/// This handler is named in the Register attribute on LocalMarkersCount.
		/// JNINativeWrapper.CreateDelegate wraps n_GetLocalMarkersCount so that managed exceptions
		/// are handled at the JNI boundary instead of escaping into Java.
		/// </summary>
		static Delegate GetGetLocalMarkersCountHandler ()
		{
			if (cb_getLocalMarkersCount == null)
				cb_getLocalMarkersCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLocalMarkersCount);
			return cb_getLocalMarkersCount;
		}

		/// <summary>
		/// Entry point from Java. native__this is borrowed from the caller (DoNotTransfer), so
		/// GetObject finds or creates the peer without taking ownership. Reading the virtual
		/// property then runs any C# override.
		/// </summary>
		static int n_GetLocalMarkersCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LocalMarkersCount;
		}

		/// <summary>
		/// The cached ID is used only on the virtual path. The non-virtual branch looks up its
		/// method ID again on every call.
		/// </summary>
		static IntPtr id_getLocalMarkersCount;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='LocalRecognitionService']/method[@name='getLocalMarkersCount' and count(parameter)=0]"
		public virtual int LocalMarkersCount {
			[Register ("getLocalMarkersCount", "()I", "GetGetLocalMarkersCountHandler")]
			get {
				if (id_getLocalMarkersCount == IntPtr.Zero)
					id_getLocalMarkersCount = JNIEnv.GetMethodID (class_ref, "getLocalMarkersCount", "()I");
				try {
					// When the instance is exactly this type, a normal virtual call lets Java
					// dispatch. For a subclass, a virtual call would reach the subclass's Java
					// override and then the C# override again, so a base call from that override
					// would recurse. The non-virtual call runs this class's Java code instead.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getLocalMarkersCount);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLocalMarkersCount", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for MarkersSyncRequestData. It is created on first request by its
		/// handler and cached like the others.
		/// </summary>
		static Delegate cb_getMarkersSyncRequestData;
		static Delegate GetGetMarkersSyncRequestDataHandler ()
		{
			if (cb_getMarkersSyncRequestData == null)
				cb_getMarkersSyncRequestData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMarkersSyncRequestData);
			return cb_getMarkersSyncRequestData;
		}

		/// <summary>
		/// Java calls this when a C# subclass overrides MarkersSyncRequestData. The override's
		/// managed dictionary is converted into a Java map handle, a local reference that becomes
		/// the JNI return value.
		/// </summary>
		static IntPtr n_GetMarkersSyncRequestData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, global::Com.Teltador.AR.Recognition.Data.Models.MarkerSyncRequestData>.ToLocalJniHandle (__this.MarkersSyncRequestData);
		}

		static IntPtr id_getMarkersSyncRequestData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='LocalRecognitionService']/method[@name='getMarkersSyncRequestData' and count(parameter)=0]"
		public virtual global::System.Collections.Generic.IDictionary<string, global::Com.Teltador.AR.Recognition.Data.Models.MarkerSyncRequestData> MarkersSyncRequestData {
			[Register ("getMarkersSyncRequestData", "()Ljava/util/HashMap;", "GetGetMarkersSyncRequestDataHandler")]
			get {
				if (id_getMarkersSyncRequestData == IntPtr.Zero)
					id_getMarkersSyncRequestData = JNIEnv.GetMethodID (class_ref, "getMarkersSyncRequestData", "()Ljava/util/HashMap;");
				try {
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, global::Com.Teltador.AR.Recognition.Data.Models.MarkerSyncRequestData>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getMarkersSyncRequestData), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, global::Com.Teltador.AR.Recognition.Data.Models.MarkerSyncRequestData>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarkersSyncRequestData", "()Ljava/util/HashMap;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for DeleteMarker. The Action type matches the JNI arguments:
		/// environment, this, Context and String.
		/// </summary>
		static Delegate cb_deleteMarker_Landroid_content_Context_Ljava_lang_String_;
		static Delegate GetDeleteMarker_Landroid_content_Context_Ljava_lang_String_Handler ()
		{
			if (cb_deleteMarker_Landroid_content_Context_Ljava_lang_String_ == null)
				cb_deleteMarker_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DeleteMarker_Landroid_content_Context_Ljava_lang_String_);
			return cb_deleteMarker_Landroid_content_Context_Ljava_lang_String_;
		}

		/// <summary>
		/// Unwraps the borrowed Context and string before calling the virtual DeleteMarker.
		/// GetString copies the Java string into a managed string, while the Java reference stays
		/// with the caller.
		/// </summary>
		static void n_DeleteMarker_Landroid_content_Context_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DeleteMarker (p0, p1);
		}

		/// <summary>
		/// DeleteMarker sends a Context and a string. Only the string needs a new local reference,
		/// because JValue(p0) reuses the Context wrapper's handle.
		/// </summary>
		static IntPtr id_deleteMarker_Landroid_content_Context_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='LocalRecognitionService']/method[@name='deleteMarker' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("deleteMarker", "(Landroid/content/Context;Ljava/lang/String;)V", "GetDeleteMarker_Landroid_content_Context_Ljava_lang_String_Handler")]
		public virtual unsafe void DeleteMarker (global::Android.Content.Context p0, string p1)
		{
			if (id_deleteMarker_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_deleteMarker_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "deleteMarker", "(Landroid/content/Context;Ljava/lang/String;)V");
			// NewString creates a local reference for p1. The finally deletes it whatever the call
			// does, including when the Java method throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// Same dispatch choice as LocalMarkersCount, so a C# override that calls
				// base.DeleteMarker reaches the Java implementation without looping.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_deleteMarker_Landroid_content_Context_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deleteMarker", "(Landroid/content/Context;Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Callback delegate for DeleteMarkerDatabase, created once by the handler below.
		/// </summary>
		static Delegate cb_deleteMarkerDatabase_Ljava_lang_String_;
		static Delegate GetDeleteMarkerDatabase_Ljava_lang_String_Handler ()
		{
			if (cb_deleteMarkerDatabase_Ljava_lang_String_ == null)
				cb_deleteMarkerDatabase_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteMarkerDatabase_Ljava_lang_String_);
			return cb_deleteMarkerDatabase_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the borrowed Java string into a managed one and passes it to the virtual method,
		/// so a C# override receives a plain string.
		/// </summary>
		static void n_DeleteMarkerDatabase_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteMarkerDatabase (p0);
		}

		/// <summary>
		/// Takes a single string. Its local reference is created before the try block and deleted
		/// in the finally.
		/// </summary>
		static IntPtr id_deleteMarkerDatabase_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='LocalRecognitionService']/method[@name='deleteMarkerDatabase' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("deleteMarkerDatabase", "(Ljava/lang/String;)V", "GetDeleteMarkerDatabase_Ljava_lang_String_Handler")]
		public virtual unsafe void DeleteMarkerDatabase (string p0)
		{
			if (id_deleteMarkerDatabase_Ljava_lang_String_ == IntPtr.Zero)
				id_deleteMarkerDatabase_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "deleteMarkerDatabase", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Virtual call for the exact type; for subclasses, a non-virtual call to this
				// class's Java method with a freshly looked-up ID.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_deleteMarkerDatabase_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deleteMarkerDatabase", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Callback delegate for DeleteMarkers. Its signature carries the bool as a managed bool
		/// rather than a handle.
		/// </summary>
		static Delegate cb_deleteMarkers_Landroid_content_Context_arrayLjava_lang_String_Z;
		static Delegate GetDeleteMarkers_Landroid_content_Context_arrayLjava_lang_String_ZHandler ()
		{
			if (cb_deleteMarkers_Landroid_content_Context_arrayLjava_lang_String_Z == null)
				cb_deleteMarkers_Landroid_content_Context_arrayLjava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_DeleteMarkers_Landroid_content_Context_arrayLjava_lang_String_Z);
			return cb_deleteMarkers_Landroid_content_Context_arrayLjava_lang_String_Z;
		}

		/// <summary>
		/// The Java string array is copied into a managed array for the override. After the
		/// override returns, the array contents are copied back into the Java array, so element
		/// changes made in C# are visible to the Java caller.
		/// </summary>
		static void n_DeleteMarkers_Landroid_content_Context_arrayLjava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string[] p1 = (string[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.DeleteMarkers (p0, p1, p2);
			// Skipped when the Java argument produced no managed array, since then there is
			// nothing to copy back.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

		/// <summary>
		/// DeleteMarkers passes a Context, a string array and a flag. The array is the only
		/// argument that needs a new JNI object.
		/// </summary>
		static IntPtr id_deleteMarkers_Landroid_content_Context_arrayLjava_lang_String_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='LocalRecognitionService']/method[@name='deleteMarkers' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String[]'] and parameter[3][@type='boolean']]"
		[Register ("deleteMarkers", "(Landroid/content/Context;[Ljava/lang/String;Z)V", "GetDeleteMarkers_Landroid_content_Context_arrayLjava_lang_String_ZHandler")]
		public virtual unsafe void DeleteMarkers (global::Android.Content.Context p0, string[] p1, bool p2)
		{
			if (id_deleteMarkers_Landroid_content_Context_arrayLjava_lang_String_Z == IntPtr.Zero)
				id_deleteMarkers_Landroid_content_Context_arrayLjava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "deleteMarkers", "(Landroid/content/Context;[Ljava/lang/String;Z)V");
			// NewArray builds a Java String array from p1's elements as a local reference. Element
			// changes made by Java affect that array, not p1, until they are copied back.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// The boolean is passed by value in its own slot and needs no cleanup.
				__args [2] = new JValue (p2);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_deleteMarkers_Landroid_content_Context_arrayLjava_lang_String_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deleteMarkers", "(Landroid/content/Context;[Ljava/lang/String;Z)V"), __args);
			} finally {
				// After the call, element changes made on the Java side are copied back into p1,
				// and then the local array reference is released. Both steps are skipped when p1
				// is null.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

		/// <summary>
		/// Static members have no callback handler, so C# subclasses cannot override them. The ID
		/// therefore comes from GetStaticMethodID rather than GetMethodID.
		/// </summary>
		static IntPtr id_deleteObsoleteLocalData_Landroid_content_Context_ZZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='LocalRecognitionService']/method[@name='deleteObsoleteLocalData' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean']]"
		[Register ("deleteObsoleteLocalData", "(Landroid/content/Context;ZZ)V", "")]
		public static unsafe void DeleteObsoleteLocalData (global::Android.Content.Context p0, bool p1, bool p2)
		{
			if (id_deleteObsoleteLocalData_Landroid_content_Context_ZZ == IntPtr.Zero)
				id_deleteObsoleteLocalData_Landroid_content_Context_ZZ = JNIEnv.GetStaticMethodID (class_ref, "deleteObsoleteLocalData", "(Landroid/content/Context;ZZ)V");
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// Called on class_ref rather than Handle, so no instance is needed. The two flags
				// reach Java unchanged and in this order after the Context.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_deleteObsoleteLocalData_Landroid_content_Context_ZZ, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for DeleteOldestMarkers. The argument order int, string, bool, Context
		/// follows the Java signature, not the order of the other delete methods.
		/// </summary>
		static Delegate cb_deleteOldestMarkers_ILjava_lang_String_ZLandroid_content_Context_;
		static Delegate GetDeleteOldestMarkers_ILjava_lang_String_ZLandroid_content_Context_Handler ()
		{
			if (cb_deleteOldestMarkers_ILjava_lang_String_ZLandroid_content_Context_ == null)
				cb_deleteOldestMarkers_ILjava_lang_String_ZLandroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, bool, IntPtr>) n_DeleteOldestMarkers_ILjava_lang_String_ZLandroid_content_Context_);
			return cb_deleteOldestMarkers_ILjava_lang_String_ZLandroid_content_Context_;
		}

		/// <summary>
		/// The int and bool arrive as plain values. Only the string and Context handles need to be
		/// turned into managed objects before the virtual call.
		/// </summary>
		static void n_DeleteOldestMarkers_ILjava_lang_String_ZLandroid_content_Context_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, bool p2, IntPtr native_p3)
		{
			global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p3 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.DeleteOldestMarkers (p0, p1, p2, p3);
		}

		/// <summary>
		/// Four arguments go into four JValue slots in Java signature order. Reordering them would
		/// break the match with "(ILjava/lang/String;ZLandroid/content/Context;)V".
		/// </summary>
		static IntPtr id_deleteOldestMarkers_ILjava_lang_String_ZLandroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='LocalRecognitionService']/method[@name='deleteOldestMarkers' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean'] and parameter[4][@type='android.content.Context']]"
		[Register ("deleteOldestMarkers", "(ILjava/lang/String;ZLandroid/content/Context;)V", "GetDeleteOldestMarkers_ILjava_lang_String_ZLandroid_content_Context_Handler")]
		public virtual unsafe void DeleteOldestMarkers (int p0, string p1, bool p2, global::Android.Content.Context p3)
		{
			if (id_deleteOldestMarkers_ILjava_lang_String_ZLandroid_content_Context_ == IntPtr.Zero)
				id_deleteOldestMarkers_ILjava_lang_String_ZLandroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "deleteOldestMarkers", "(ILjava/lang/String;ZLandroid/content/Context;)V");
			// Only p1 gets a new local reference; the int, the bool and the Context wrapper handle
			// do not.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_deleteOldestMarkers_ILjava_lang_String_ZLandroid_content_Context_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deleteOldestMarkers", "(ILjava/lang/String;ZLandroid/content/Context;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Callback delegate for GetMarker, returning a handle to Java.
		/// </summary>
		static Delegate cb_getMarker_Ljava_lang_String_;
		static Delegate GetGetMarker_Ljava_lang_String_Handler ()
		{
			if (cb_getMarker_Ljava_lang_String_ == null)
				cb_getMarker_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetMarker_Ljava_lang_String_);
			return cb_getMarker_Ljava_lang_String_;
		}

		/// <summary>
		/// Looks up the managed peer and the key string, then calls the virtual GetMarker.
		/// </summary>
		static IntPtr n_GetMarker_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the Marker returned by the override into a local reference
			// that becomes the JNI return value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetMarker (p0));
			return __ret;
		}

		/// <summary>
		/// GetMarker takes a string and returns a Marker wrapper. The Marker wrapper takes over the
		/// returned local reference through TransferLocalRef.
		/// </summary>
		static IntPtr id_getMarker_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='LocalRecognitionService']/method[@name='getMarker' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getMarker", "(Ljava/lang/String;)Lcom/teltador/ar/recognition/data/models/Marker;", "GetGetMarker_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Teltador.AR.Recognition.Data.Models.Marker GetMarker (string p0)
		{
			if (id_getMarker_Ljava_lang_String_ == IntPtr.Zero)
				id_getMarker_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getMarker", "(Ljava/lang/String;)Lcom/teltador/ar/recognition/data/models/Marker;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Teltador.AR.Recognition.Data.Models.Marker __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.Models.Marker> (JNIEnv.CallObjectMethod  (Handle, id_getMarker_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.Models.Marker> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarker", "(Ljava/lang/String;)Lcom/teltador/ar/recognition/data/models/Marker;"), __args), JniHandleOwnership.TransferLocalRef);
				// Returning inside the try still runs the finally, so native_p0 is released only
				// after __ret has been wrapped.
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Callback delegate for GetMarkerDatabase. It takes two string handles and returns one
		/// object handle.
		/// </summary>
		static Delegate cb_getMarkerDatabase_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetGetMarkerDatabase_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getMarkerDatabase_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getMarkerDatabase_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetMarkerDatabase_Ljava_lang_String_Ljava_lang_String_);
			return cb_getMarkerDatabase_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both Java strings are copied into managed strings before the override runs. Its
		/// MarkerDatabase result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetMarkerDatabase_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetMarkerDatabase (p0, p1));
			return __ret;
		}

		/// <summary>
		/// GetMarkerDatabase works like GetMarker but with two string arguments, passed in the same
		/// order as the parameters.
		/// </summary>
		static IntPtr id_getMarkerDatabase_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='LocalRecognitionService']/method[@name='getMarkerDatabase' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("getMarkerDatabase", "(Ljava/lang/String;Ljava/lang/String;)Lcom/teltador/ar/recognition/data/models/MarkerDatabase;", "GetGetMarkerDatabase_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Teltador.AR.Recognition.Data.Models.MarkerDatabase GetMarkerDatabase (string p0, string p1)
		{
			if (id_getMarkerDatabase_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_getMarkerDatabase_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getMarkerDatabase", "(Ljava/lang/String;Ljava/lang/String;)Lcom/teltador/ar/recognition/data/models/MarkerDatabase;");
			// Two local string references are created before the try block, and the finally
			// deletes both.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				global::Com.Teltador.AR.Recognition.Data.Models.MarkerDatabase __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.Models.MarkerDatabase> (JNIEnv.CallObjectMethod  (Handle, id_getMarkerDatabase_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.Models.MarkerDatabase> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarkerDatabase", "(Ljava/lang/String;Ljava/lang/String;)Lcom/teltador/ar/recognition/data/models/MarkerDatabase;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Protected static: callable from subclasses but not overridable from C#, since it names
		/// no handler. It calls the Java static method with the Context and wraps the returned
		/// helper, taking over its local reference.
		/// </summary>
		static IntPtr id_getSQLiteStorageOpenHelper_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='LocalRecognitionService']/method[@name='getSQLiteStorageOpenHelper' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getSQLiteStorageOpenHelper", "(Landroid/content/Context;)Lcom/teltador/ar/recognition/data/SQLiteRecognitionStorageOpenHelper;", "")]
		protected static unsafe global::Com.Teltador.AR.Recognition.Data.SQLiteRecognitionStorageOpenHelper GetSQLiteStorageOpenHelper (global::Android.Content.Context p0)
		{
			if (id_getSQLiteStorageOpenHelper_Landroid_content_Context_ == IntPtr.Zero)
				id_getSQLiteStorageOpenHelper_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getSQLiteStorageOpenHelper", "(Landroid/content/Context;)Lcom/teltador/ar/recognition/data/SQLiteRecognitionStorageOpenHelper;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Com.Teltador.AR.Recognition.Data.SQLiteRecognitionStorageOpenHelper __ret = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.SQLiteRecognitionStorageOpenHelper> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSQLiteStorageOpenHelper_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for SaveMarker, created once by the handler below.
		/// </summary>
		static Delegate cb_saveMarker_Lcom_teltador_ar_recognition_data_models_Marker_Z;
		static Delegate GetSaveMarker_Lcom_teltador_ar_recognition_data_models_Marker_ZHandler ()
		{
			if (cb_saveMarker_Lcom_teltador_ar_recognition_data_models_Marker_Z == null)
				cb_saveMarker_Lcom_teltador_ar_recognition_data_models_Marker_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_SaveMarker_Lcom_teltador_ar_recognition_data_models_Marker_Z);
			return cb_saveMarker_Lcom_teltador_ar_recognition_data_models_Marker_Z;
		}

		/// <summary>
		/// Wraps the borrowed Marker handle without taking ownership and passes it, with the flag,
		/// to the virtual SaveMarker.
		/// </summary>
		static void n_SaveMarker_Lcom_teltador_ar_recognition_data_models_Marker_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Recognition.Data.Models.Marker p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.Models.Marker> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SaveMarker (p0, p1);
		}

		/// <summary>
		/// SaveMarker creates no local references: the Marker is passed by its wrapper's handle and
		/// the flag by value, so the finally has nothing to release.
		/// </summary>
		static IntPtr id_saveMarker_Lcom_teltador_ar_recognition_data_models_Marker_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='LocalRecognitionService']/method[@name='saveMarker' and count(parameter)=2 and parameter[1][@type='com.teltador.ar.recognition.data.models.Marker'] and parameter[2][@type='boolean']]"
		[Register ("saveMarker", "(Lcom/teltador/ar/recognition/data/models/Marker;Z)V", "GetSaveMarker_Lcom_teltador_ar_recognition_data_models_Marker_ZHandler")]
		public virtual unsafe void SaveMarker (global::Com.Teltador.AR.Recognition.Data.Models.Marker p0, bool p1)
		{
			if (id_saveMarker_Lcom_teltador_ar_recognition_data_models_Marker_Z == IntPtr.Zero)
				id_saveMarker_Lcom_teltador_ar_recognition_data_models_Marker_Z = JNIEnv.GetMethodID (class_ref, "saveMarker", "(Lcom/teltador/ar/recognition/data/models/Marker;Z)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_saveMarker_Lcom_teltador_ar_recognition_data_models_Marker_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "saveMarker", "(Lcom/teltador/ar/recognition/data/models/Marker;Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for SaveMarkerDatabase, created on first use like the other handlers.
		/// </summary>
		static Delegate cb_saveMarkerDatabase_Lcom_teltador_ar_recognition_data_models_MarkerDatabase_Z;
		static Delegate GetSaveMarkerDatabase_Lcom_teltador_ar_recognition_data_models_MarkerDatabase_ZHandler ()
		{
			if (cb_saveMarkerDatabase_Lcom_teltador_ar_recognition_data_models_MarkerDatabase_Z == null)
				cb_saveMarkerDatabase_Lcom_teltador_ar_recognition_data_models_MarkerDatabase_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_SaveMarkerDatabase_Lcom_teltador_ar_recognition_data_models_MarkerDatabase_Z);
			return cb_saveMarkerDatabase_Lcom_teltador_ar_recognition_data_models_MarkerDatabase_Z;
		}

		/// <summary>
		/// Wraps the borrowed MarkerDatabase handle and forwards it, with the flag, to the virtual
		/// SaveMarkerDatabase.
		/// </summary>
		static void n_SaveMarkerDatabase_Lcom_teltador_ar_recognition_data_models_MarkerDatabase_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.LocalRecognitionService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Recognition.Data.Models.MarkerDatabase p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.Models.MarkerDatabase> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SaveMarkerDatabase (p0, p1);
		}

		/// <summary>
		/// Same shape as SaveMarker but for a MarkerDatabase. Both arguments go in by handle or by
		/// value, so no cleanup is needed.
		/// </summary>
		static IntPtr id_saveMarkerDatabase_Lcom_teltador_ar_recognition_data_models_MarkerDatabase_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition.data']/class[@name='LocalRecognitionService']/method[@name='saveMarkerDatabase' and count(parameter)=2 and parameter[1][@type='com.teltador.ar.recognition.data.models.MarkerDatabase'] and parameter[2][@type='boolean']]"
		[Register ("saveMarkerDatabase", "(Lcom/teltador/ar/recognition/data/models/MarkerDatabase;Z)V", "GetSaveMarkerDatabase_Lcom_teltador_ar_recognition_data_models_MarkerDatabase_ZHandler")]
		public virtual unsafe void SaveMarkerDatabase (global::Com.Teltador.AR.Recognition.Data.Models.MarkerDatabase p0, bool p1)
		{
			if (id_saveMarkerDatabase_Lcom_teltador_ar_recognition_data_models_MarkerDatabase_Z == IntPtr.Zero)
				id_saveMarkerDatabase_Lcom_teltador_ar_recognition_data_models_MarkerDatabase_Z = JNIEnv.GetMethodID (class_ref, "saveMarkerDatabase", "(Lcom/teltador/ar/recognition/data/models/MarkerDatabase;Z)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Virtual dispatch for the exact type; non-virtual dispatch for subclasses, so a
				// C# override can call base safely.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_saveMarkerDatabase_Lcom_teltador_ar_recognition_data_models_MarkerDatabase_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "saveMarkerDatabase", "(Lcom/teltador/ar/recognition/data/models/MarkerDatabase;Z)V"), __args);
			} finally {
			}
		}

	}
}
