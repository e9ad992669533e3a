/*
 * Exposes a Java options class and its two nested Java enums to C# through JNI. Each enum wrapper
 * reads its constants as static Java fields and passes valueOf and values through to the Java
 * class. The options wrapper builds the Java object from a storage choice, a mode and a cloud info
 * object, then reads them back through Java getters. Every member looks up its class reference,
 * field ID or method ID on first use and keeps it in a static field, so later calls skip the
 * lookup. Java can also call the getters back into C# through delegates that the handler methods
 * build.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.AR.Recognition {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionOptions']"
	[global::Android.Runtime.Register ("com/teltador/ar/recognition/RecognitionOptions", DoNotGenerateAcw=true)]
	public class RecognitionOptions : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionOptions.RecognitionMode']"
		[global::Android.Runtime.Register ("com/teltador/ar/recognition/RecognitionOptions$RecognitionMode", DoNotGenerateAcw=true)]
		public sealed class RecognitionMode : global::Java.Lang.Enum {


			/// <summary>
			/// Cached JNI field ID for the Java constant CONTINUOUS_SCAN; it stays zero until
			/// ContinuousScan is first read.
			/// </summary>
			static IntPtr CONTINUOUS_SCAN_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionOptions.RecognitionMode']/field[@name='CONTINUOUS_SCAN']"
			[Register ("CONTINUOUS_SCAN")]
			public static global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionMode ContinuousScan {
				get {
					// The lookup runs only while the ID is zero, and the type signature must match
					// the Java field's declared type or the lookup fails.
					if (CONTINUOUS_SCAN_jfieldId == IntPtr.Zero)
						CONTINUOUS_SCAN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTINUOUS_SCAN", "Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionMode;");
					// The field read returns a local reference, and TransferLocalRef passes its
					// ownership to the wrapper that GetObject returns, so this getter frees
					// nothing itself.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTINUOUS_SCAN_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				
			}

			/// <summary>
			/// Cached JNI field ID for the Java constant TAP_TO_SCAN, filled in the first time
			/// TapToScan is read.
			/// </summary>
			static IntPtr TAP_TO_SCAN_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionOptions.RecognitionMode']/field[@name='TAP_TO_SCAN']"
			[Register ("TAP_TO_SCAN")]
			public static global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionMode TapToScan {
				get {
					// Same lazy lookup as ContinuousScan, with its own cache field so the two
					// constants never share an ID.
					if (TAP_TO_SCAN_jfieldId == IntPtr.Zero)
						TAP_TO_SCAN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TAP_TO_SCAN", "Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TAP_TO_SCAN_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				
			}

			/// <summary>
			/// Holds the Java class reference for the nested enum; FindClass fills it on the first
			/// call through the ref parameter and hands back the stored value on later calls.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/teltador/ar/recognition/RecognitionOptions$RecognitionMode", ref java_class_handle);
				}
			}

			/// <summary>
			/// Gives the base class the Java class that this wrapper's members are declared on.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Paired with ThresholdClass; the options class compares GetType() with its own
			/// ThresholdType to choose between a virtual and a nonvirtual Java call.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (RecognitionMode); }
			}

			/// <summary>
			/// Wraps an existing Java enum reference; GetObject goes through this constructor when
			/// it turns a returned handle into a RecognitionMode.
			/// </summary>
			internal RecognitionMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached static method ID for the Java enum's valueOf(String).
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionOptions.RecognitionMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionMode;", "")]
			public static unsafe global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionMode ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionMode;");
				// The managed string becomes a Java string local reference, and the finally block
				// deletes it so it is released even if valueOf throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// One JValue slot on the stack holds the single String argument for the static
					// call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// Java's enum valueOf returns the constant whose name matches exactly, for
					// example "TAP_TO_SCAN", and throws IllegalArgumentException for any other
					// name.
					global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionMode __ret = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Cached static method ID for the Java enum's values().
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionOptions.RecognitionMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionMode;", "")]
			public static global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionMode[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionMode;");
				try {
					// GetArray turns the returned Java array into a managed array of wrappers, in
					// the order that Java's values() lists the constants, and takes over the
					// array's local reference.
					return (global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionMode));
				} finally {
				}
			}

		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionOptions.RecognitionStorage']"
		[global::Android.Runtime.Register ("com/teltador/ar/recognition/RecognitionOptions$RecognitionStorage", DoNotGenerateAcw=true)]
		public sealed class RecognitionStorage : global::Java.Lang.Enum {


			/// <summary>
			/// Cached JNI field ID for the Java constant GLOBAL, looked up on the first read of
			/// Global.
			/// </summary>
			static IntPtr GLOBAL_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionOptions.RecognitionStorage']/field[@name='GLOBAL']"
			[Register ("GLOBAL")]
			public static global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionStorage Global {
				get {
					// The lookup is skipped once the ID is nonzero; the signature names the
					// storage enum, not the mode enum.
					if (GLOBAL_jfieldId == IntPtr.Zero)
						GLOBAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GLOBAL", "Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionStorage;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, GLOBAL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionStorage> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				
			}

			/// <summary>
			/// Cached JNI field ID for the Java constant LOCAL, looked up on the first read of
			/// Local.
			/// </summary>
			static IntPtr LOCAL_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionOptions.RecognitionStorage']/field[@name='LOCAL']"
			[Register ("LOCAL")]
			public static global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionStorage Local {
				get {
					// Lazy lookup that follows the same rule as Global.
					if (LOCAL_jfieldId == IntPtr.Zero)
						LOCAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOCAL", "Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionStorage;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LOCAL_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionStorage> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				
			}

			/// <summary>
			/// Class reference for the storage enum, kept apart from the mode enum's handle of the
			/// same name because each nested class has its own static fields.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/teltador/ar/recognition/RecognitionOptions$RecognitionStorage", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (RecognitionStorage); }
			}

			/// <summary>
			/// Called by GetObject when a returned handle has to become a RecognitionStorage
			/// wrapper.
			/// </summary>
			internal RecognitionStorage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionOptions.RecognitionStorage']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionStorage;", "")]
			public static unsafe global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionStorage ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionStorage;");
				// The Java string for the name is freed in the finally block whether or not the
				// call succeeds.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// Returns the storage constant with the given name; Java throws
					// IllegalArgumentException when no constant has that name.
					global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionStorage __ret = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionStorage> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionOptions.RecognitionStorage']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionStorage;", "")]
			public static global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionStorage[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionStorage;");
				try {
					// Converts the Java array from values() into managed RecognitionStorage
					// wrappers.
					return (global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionStorage[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionStorage));
				} finally {
				}
			}

		}
		/// <summary>
		/// Class reference for the outer options class, separate from the two enum class references
		/// above.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/teltador/ar/recognition/RecognitionOptions", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RecognitionOptions); }
		}

		/// <summary>
		/// Wraps an existing Java options object without running a Java constructor.
		/// </summary>
		protected RecognitionOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached constructor ID for the three-argument Java constructor; it is used only when the
		/// exact type RecognitionOptions is being built.
		/// </summary>
		static IntPtr id_ctor_Lcom_teltador_ar_recognition_RecognitionOptions_RecognitionStorage_Lcom_teltador_ar_recognition_RecognitionOptions_RecognitionMode_Lcom_teltador_ar_recognition_data_CloudRecognitionInfo_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionOptions']/constructor[@name='RecognitionOptions' and count(parameter)=3 and parameter[1][@type='com.teltador.ar.recognition.RecognitionOptions.RecognitionStorage'] and parameter[2][@type='com.teltador.ar.recognition.RecognitionOptions.RecognitionMode'] and parameter[3][@type='com.teltador.ar.recognition.data.CloudRecognitionInfo']]"
		[Register (".ctor", "(Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionStorage;Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionMode;Lcom/teltador/ar/recognition/data/CloudRecognitionInfo;)V", "")]
		public unsafe RecognitionOptions (global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionStorage p0, global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionMode p1, global::Com.Teltador.AR.Recognition.Data.CloudRecognitionInfo p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this instance, so the
			// constructor returns early instead of creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument order storage, mode, cloud info must match the order of types in
				// the constructor signature.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// For a managed subclass, the Java object is created for the subclass's own Java
				// type, and the constructor is found by signature on each call instead of through
				// the cached ID.
				if (GetType () != typeof (RecognitionOptions)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionStorage;Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionMode;Lcom/teltador/ar/recognition/data/CloudRecognitionInfo;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs only after SetHandle has tied the new Java object
					// to this managed instance, so Java code called during construction can reach
					// it.
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionStorage;Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionMode;Lcom/teltador/ar/recognition/data/CloudRecognitionInfo;)V", __args);
					return;
				}

				// The exact-type path looks up the constructor on the options class once and then
				// reuses the ID.
				if (id_ctor_Lcom_teltador_ar_recognition_RecognitionOptions_RecognitionStorage_Lcom_teltador_ar_recognition_RecognitionOptions_RecognitionMode_Lcom_teltador_ar_recognition_data_CloudRecognitionInfo_ == IntPtr.Zero)
					id_ctor_Lcom_teltador_ar_recognition_RecognitionOptions_RecognitionStorage_Lcom_teltador_ar_recognition_RecognitionOptions_RecognitionMode_Lcom_teltador_ar_recognition_data_CloudRecognitionInfo_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionStorage;Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionMode;Lcom/teltador/ar/recognition/data/CloudRecognitionInfo;)V");
				// Allocation and the constructor call are split in the same way as in the subclass
				// branch, with the handle set between the two steps.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_teltador_ar_recognition_RecognitionOptions_RecognitionStorage_Lcom_teltador_ar_recognition_RecognitionOptions_RecognitionMode_Lcom_teltador_ar_recognition_data_CloudRecognitionInfo_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_teltador_ar_recognition_RecognitionOptions_RecognitionStorage_Lcom_teltador_ar_recognition_RecognitionOptions_RecognitionMode_Lcom_teltador_ar_recognition_data_CloudRecognitionInfo_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cached for Java-to-C# calls of getCloudInfo; it is built once and then shared.
		/// </summary>
		static Delegate cb_getCloudInfo;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on CloudInfo, so the runtime calls it when it needs the
		/// native callback for getCloudInfo.
		/// </summary>
		static Delegate GetGetCloudInfoHandler ()
		{
			if (cb_getCloudInfo == null)
				cb_getCloudInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCloudInfo);
			return cb_getCloudInfo;
		}

		/// <summary>
		/// Called from Java: the Java object is turned into its managed wrapper with DoNotTransfer
		/// because Java still owns that reference, and the property value goes back as a new local
		/// handle.
		/// </summary>
		static IntPtr n_GetCloudInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Recognition.RecognitionOptions __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CloudInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached instance method ID for getCloudInfo on the options class.
		/// </summary>
		static IntPtr id_getCloudInfo;
		public virtual unsafe global::Com.Teltador.AR.Recognition.Data.CloudRecognitionInfo CloudInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionOptions']/method[@name='getCloudInfo' and count(parameter)=0]"
			[Register ("getCloudInfo", "()Lcom/teltador/ar/recognition/data/CloudRecognitionInfo;", "GetGetCloudInfoHandler")]
			get {
				if (id_getCloudInfo == IntPtr.Zero)
					id_getCloudInfo = JNIEnv.GetMethodID (class_ref, "getCloudInfo", "()Lcom/teltador/ar/recognition/data/CloudRecognitionInfo;");
				try {

					// When the runtime type is exactly RecognitionOptions, a normal virtual Java
					// call is made; for a subclass, a nonvirtual call goes to the Java
					// implementation so that a C# override calling base does not come back into
					// itself through Java dispatch.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.CloudRecognitionInfo> (JNIEnv.CallObjectMethod  (Handle, id_getCloudInfo), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.CloudRecognitionInfo> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCloudInfo", "()Lcom/teltador/ar/recognition/data/CloudRecognitionInfo;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cached for Java-to-C# calls of getMode.
		/// </summary>
		static Delegate cb_getMode;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Mode; it builds the delegate once and returns it on
		/// every call.
		/// </summary>
		static Delegate GetGetModeHandler ()
		{
			if (cb_getMode == null)
				cb_getMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMode);
			return cb_getMode;
		}

		/// <summary>
		/// Resolves the managed wrapper without taking ownership of the Java reference, then
		/// returns its Mode as a local JNI handle.
		/// </summary>
		static IntPtr n_GetMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Recognition.RecognitionOptions __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Mode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached instance method ID for getMode.
		/// </summary>
		static IntPtr id_getMode;
		public virtual unsafe global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionMode Mode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionOptions']/method[@name='getMode' and count(parameter)=0]"
			[Register ("getMode", "()Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionMode;", "GetGetModeHandler")]
			get {
				if (id_getMode == IntPtr.Zero)
					id_getMode = JNIEnv.GetMethodID (class_ref, "getMode", "()Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionMode;");
				try {

					// Chooses a virtual or nonvirtual Java call in the same way as CloudInfo; the
					// nonvirtual branch looks up the method ID on every call.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionMode> (JNIEnv.CallObjectMethod  (Handle, id_getMode), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionMode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMode", "()Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionMode;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cached for Java-to-C# calls of getStorage.
		/// </summary>
		static Delegate cb_getStorage;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Storage and built once on first request.
		/// </summary>
		static Delegate GetGetStorageHandler ()
		{
			if (cb_getStorage == null)
				cb_getStorage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStorage);
			return cb_getStorage;
		}

		/// <summary>
		/// Lets Java reach Storage on the managed object, and returns the result as a local handle
		/// that Java then owns.
		/// </summary>
		static IntPtr n_GetStorage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Recognition.RecognitionOptions __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Storage);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached instance method ID for getStorage.
		/// </summary>
		static IntPtr id_getStorage;
		public virtual unsafe global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionStorage Storage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='RecognitionOptions']/method[@name='getStorage' and count(parameter)=0]"
			[Register ("getStorage", "()Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionStorage;", "GetGetStorageHandler")]
			get {
				if (id_getStorage == IntPtr.Zero)
					id_getStorage = JNIEnv.GetMethodID (class_ref, "getStorage", "()Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionStorage;");
				try {

					// Exact type takes the virtual Java call with the cached ID; a subclass takes
					// the nonvirtual call on ThresholdClass so that a C# override is not
					// dispatched twice.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionStorage> (JNIEnv.CallObjectMethod  (Handle, id_getStorage), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.RecognitionOptions.RecognitionStorage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStorage", "()Lcom/teltador/ar/recognition/RecognitionOptions$RecognitionStorage;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
