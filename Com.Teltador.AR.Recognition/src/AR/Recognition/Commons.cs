/*
 * Lets managed code call a Java class that has a no-argument constructor and two static methods,
 * copyFolderFromAssets and copyFolderRecursivelyFromAssets, each taking a String and an Android
 * Context. The Java class is found once, and its global reference is cached in java_class_handle.
 * Each method ID is also looked up on its first call and kept in a static field, so later calls
 * skip the lookup. A call turns the string into a Java local reference, passes it with the Context
 * in a two-slot argument array, and deletes that reference afterwards.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.AR.Recognition {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='Commons']"
	[global::Android.Runtime.Register ("com/teltador/ar/recognition/Commons", DoNotGenerateAcw=true)]
	public class Commons : global::Java.Lang.Object {
		/// <summary>
		/// Zero until class_ref first runs, when FindClass stores the class reference here so it is
		/// not looked up again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/teltador/ar/recognition/Commons", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the base Java.Lang.Object which Java class and managed type this wrapper stands
		/// for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Commons); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the
		/// reference it is given.
		/// </summary>
		protected Commons (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='Commons']/constructor[@name='Commons' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Commons () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, so no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
				try {
					// A managed subclass has its own Java class, so the instance is built from
					// GetType() and the signature rather than from the cached Commons constructor
					// ID.
					if (GetType () != typeof (Commons)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id),
								JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id);
						return;
					}

					// The constructor ID is cached after the first direct construction, so later
					// instances skip the lookup.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", __id);
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
		}

		static IntPtr id_copyFolderFromAssets_Ljava_lang_String_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='Commons']/method[@name='copyFolderFromAssets' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.content.Context']]"
		[Register ("copyFolderFromAssets", "(Ljava/lang/String;Landroid/content/Context;)V", "")]
		public static unsafe void CopyFolderFromAssets (string p0, global::Android.Content.Context p1)
		{
			if (id_copyFolderFromAssets_Ljava_lang_String_Landroid_content_Context_ == IntPtr.Zero)
				id_copyFolderFromAssets_Ljava_lang_String_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "copyFolderFromAssets", "(Ljava/lang/String;Landroid/content/Context;)V");

			// p0 becomes a Java local reference that must be released; the try/finally deletes it
			// even if the Java method throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The slots follow the "(Ljava/lang/String;Landroid/content/Context;)V" signature:
				// slot 0 holds the string and slot 1 holds the Context.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_copyFolderFromAssets_Ljava_lang_String_Landroid_content_Context_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_copyFolderRecursivelyFromAssets_Ljava_lang_String_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/class[@name='Commons']/method[@name='copyFolderRecursivelyFromAssets' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.content.Context']]"
		[Register ("copyFolderRecursivelyFromAssets", "(Ljava/lang/String;Landroid/content/Context;)V", "")]
		public static unsafe void CopyFolderRecursivelyFromAssets (string p0, global::Android.Content.Context p1)
		{
			// Marshals its arguments just as CopyFolderFromAssets does and differs only in the
			// Java method it calls.
			if (id_copyFolderRecursivelyFromAssets_Ljava_lang_String_Landroid_content_Context_ == IntPtr.Zero)
				id_copyFolderRecursivelyFromAssets_Ljava_lang_String_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "copyFolderRecursivelyFromAssets", "(Ljava/lang/String;Landroid/content/Context;)V");

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_copyFolderRecursivelyFromAssets_Ljava_lang_String_Landroid_content_Context_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
