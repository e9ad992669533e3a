/*
 * Wraps two Java model classes so C# can build and read them through JNI: MarkerSyncRequestData
 * carries two Date values and MarkerSyncResponse carries three String arrays. Each wrapper holds a
 * Java object handle. Its constructor allocates the Java object and runs the matching Java
 * constructor. Each getter calls its Java method through a method ID that is looked up once and
 * cached in a static field. Each getter also has a static n_ method, reached through the handler
 * name in its Register attribute, so Java can call overrides written in C# subclasses.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Util;

namespace Com.Teltador.AR.Recognition.Data.Models
{
    [global::Android.Runtime.Register("com/teltador/ar/recognition/data/models/MarkerSyncRequestData", DoNotGenerateAcw=true)]
    public partial class MarkerSyncRequestData : global::Java.Lang.Object
    {
        /// <summary>
        /// Static JNI class reference shared by all instances; it stays zero until class_ref first
        /// resolves it.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// FindClass fills java_class_handle on the first read and returns the cached value
        /// afterwards, so the class lookup happens once.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/teltador/ar/recognition/data/models/MarkerSyncRequestData", ref java_class_handle);
            }
        }

        /// <summary>
        /// Names the Java class whose implementation non-virtual calls target when this object's
        /// runtime type is a C# subclass.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Each member compares GetType() with this type to tell whether the object is exactly this
        /// wrapper or a C# subclass.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (MarkerSyncRequestData); }
        }

        /// <summary>
        /// Wraps an existing Java object handle; transfer says whether this wrapper takes over that
        /// reference.
        /// </summary>
        protected MarkerSyncRequestData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached method ID of the two-Date Java constructor, filled on the first construction of
        /// this exact type.
        /// </summary>
        static IntPtr id_ctor_Ljava_util_Date_Ljava_util_Date_;
        [Register (".ctor", "(Ljava/util/Date;Ljava/util/Date;)V", "")]
        public unsafe MarkerSyncRequestData (global::Java.Util.Date p0, global::Java.Util.Date p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java peer already exists for this object, so no second
            // Java instance is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Both Date arguments are passed to JNI as a stack array that lives only for this
                // call.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                // A C# subclass needs an instance of the Java class registered for that subclass,
                // not of MarkerSyncRequestData itself. The instance is therefore created from the
                // managed type, and the constructor is found by its signature string.
                if (GetType () != typeof (MarkerSyncRequestData)) {
                    SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/Date;Ljava/util/Date;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    // Allocation and the Java constructor run as two steps, so Handle is already
                    // set before the Java constructor body executes.
                    JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/Date;Ljava/util/Date;)V", __args);
                    return;
                }

                // Exact-type path: the constructor method ID is looked up once and reused for
                // later instances.
                if (id_ctor_Ljava_util_Date_Ljava_util_Date_ == IntPtr.Zero)
                    id_ctor_Ljava_util_Date_Ljava_util_Date_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/Date;Ljava/util/Date;)V");
                // TransferLocalRef hands the new local reference over to this wrapper.
                SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_Date_Ljava_util_Date_, __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_Date_Ljava_util_Date_, __args);
            } finally {
            }
        }

        /// <summary>
        /// The delegate is cached after its first creation, so every registration reuses one
        /// instance.
        /// </summary>
        static Delegate cb_getLastAccessDate;
#pragma warning disable 0169
        /// <summary>
        /// The runtime calls this through the handler name in the LastAccessDate Register attribute
        /// when it binds getLastAccessDate of a Java subclass to managed code.
        /// </summary>
        static Delegate GetGetLastAccessDateHandler ()
        {
            if (cb_getLastAccessDate == null)
                cb_getLastAccessDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastAccessDate);
            return cb_getLastAccessDate;
        }

        /// <summary>
        /// Entry point when Java calls getLastAccessDate on an object backed by a C# subclass. It
        /// finds the managed peer without owning the caller's reference (DoNotTransfer) and reads
        /// the property, which may be overridden. It then returns a local reference that Java can
        /// use.
        /// </summary>
        static IntPtr n_GetLastAccessDate (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Teltador.AR.Recognition.Data.Models.MarkerSyncRequestData __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.Models.MarkerSyncRequestData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.LastAccessDate);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached method ID of getLastAccessDate, used on the virtual call path.
        /// </summary>
        static IntPtr id_getLastAccessDate;
        public virtual unsafe global::Java.Util.Date LastAccessDate {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition.data.models']/class[@name='MarkerSyncRequestData']/method[@name='getLastAccessDate' and count(parameter)=0]"
            [Register ("getLastAccessDate", "()Ljava/util/Date;", "GetGetLastAccessDateHandler")]
            get {
                if (id_getLastAccessDate == IntPtr.Zero)
                    id_getLastAccessDate = JNIEnv.GetMethodID (class_ref, "getLastAccessDate", "()Ljava/util/Date;");
                try {

                    // The exact type makes a normal virtual call. A C# subclass makes a
                    // non-virtual call against ThresholdClass instead. This lets
                    // base.LastAccessDate inside an override reach the Java implementation, rather
                    // than dispatching back through n_GetLastAccessDate into the override without
                    // end. The non-virtual path looks up its method ID on every call.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod (Handle, id_getLastAccessDate), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLastAccessDate", "()Ljava/util/Date;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Same handler caching as for LastAccessDate, here for getUpdateDate.
        /// </summary>
        static Delegate cb_getUpdateDate;
#pragma warning disable 0169
        static Delegate GetGetUpdateDateHandler ()
        {
            if (cb_getUpdateDate == null)
                cb_getUpdateDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUpdateDate);
            return cb_getUpdateDate;
        }

        /// <summary>
        /// Java-to-C# entry for getUpdateDate, working the same way as n_GetLastAccessDate.
        /// </summary>
        static IntPtr n_GetUpdateDate (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Teltador.AR.Recognition.Data.Models.MarkerSyncRequestData __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.Models.MarkerSyncRequestData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.UpdateDate);
        }
#pragma warning restore 0169

        static IntPtr id_getUpdateDate;
        public virtual unsafe global::Java.Util.Date UpdateDate {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition.data.models']/class[@name='MarkerSyncRequestData']/method[@name='getUpdateDate' and count(parameter)=0]"
            [Register ("getUpdateDate", "()Ljava/util/Date;", "GetGetUpdateDateHandler")]
            get {
                // The method ID is resolved on the first read and kept for later reads.
                if (id_getUpdateDate == IntPtr.Zero)
                    id_getUpdateDate = JNIEnv.GetMethodID (class_ref, "getUpdateDate", "()Ljava/util/Date;");
                try {

                    // The exact type makes a virtual call, and subclasses make a non-virtual call
                    // against ThresholdClass, for the same recursion reason as in LastAccessDate.
                    // Ownership of the returned local reference passes to the wrapper that
                    // GetObject returns.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallObjectMethod (Handle, id_getUpdateDate), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUpdateDate", "()Ljava/util/Date;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }
    }

    [global::Android.Runtime.Register("com/teltador/ar/recognition/data/models/MarkerSyncResponse", DoNotGenerateAcw=true)]
    public partial class MarkerSyncResponse : global::Java.Lang.Object
    {
        /// <summary>
        /// Class reference cache for MarkerSyncResponse, resolved lazily through class_ref as in
        /// MarkerSyncRequestData.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/teltador/ar/recognition/data/models/MarkerSyncResponse", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (MarkerSyncResponse); }
        }

        /// <summary>
        /// Wraps an existing Java MarkerSyncResponse handle, with transfer deciding who owns the
        /// reference.
        /// </summary>
        protected MarkerSyncResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached method ID of the constructor that takes three String arrays.
        /// </summary>
        static IntPtr id_ctor_arrayLjava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_;
        [Register (".ctor", "([Ljava/lang/String;[Ljava/lang/String;[Ljava/lang/String;)V", "")]
        public unsafe MarkerSyncResponse (string[] p0, string[] p1, string[] p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java peer already exists.
            if (Handle != IntPtr.Zero)
                return;

            // Each managed string[] is copied into a new Java String[] local reference before the
            // call; the finally block releases them.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            IntPtr native_p2 = JNIEnv.NewArray (p2);
            try {
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (native_p0);
                __args [1] = new JValue (native_p1);
                __args [2] = new JValue (native_p2);
                // Subclass path, as in MarkerSyncRequestData: an instance of the subclass's
                // registered Java class, with the constructor found by its signature.
                if (GetType () != typeof (MarkerSyncResponse)) {
                    SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "([Ljava/lang/String;[Ljava/lang/String;[Ljava/lang/String;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance (Handle, "([Ljava/lang/String;[Ljava/lang/String;[Ljava/lang/String;)V", __args);
                    return;
                }

                // Exact-type path, with the constructor ID looked up once.
                if (id_ctor_arrayLjava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_ == IntPtr.Zero)
                    id_ctor_arrayLjava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "([Ljava/lang/String;[Ljava/lang/String;[Ljava/lang/String;)V");
                SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayLjava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_, __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayLjava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_, __args);
            } finally {
                // Runs even when construction throws. For each non-null argument, the Java array
                // contents are copied back into the managed array, so any change the Java
                // constructor made shows in the caller's array. The local reference is then
                // deleted. Null arguments are skipped.
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }

                if (p1 != null) {
                    JNIEnv.CopyArray (native_p1, p1);
                    JNIEnv.DeleteLocalRef (native_p1);
                }

                if (p2 != null) {
                    JNIEnv.CopyArray (native_p2, p2);
                    JNIEnv.DeleteLocalRef (native_p2);
                }
            }
        }

        /// <summary>
        /// Handler delegate for getMarkersToDelete, created once on first request.
        /// </summary>
        static Delegate cb_getMarkersToDelete;
#pragma warning disable 0169
        static Delegate GetGetMarkersToDeleteHandler ()
        {
            if (cb_getMarkersToDelete == null)
                cb_getMarkersToDelete = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMarkersToDelete);
            return cb_getMarkersToDelete;
        }

        /// <summary>
        /// Called from Java for C# subclasses. It gets the managed peer and calls
        /// GetMarkersToDelete, which may be overridden. It then returns a new Java String[] built
        /// from the managed result.
        /// </summary>
        static IntPtr n_GetMarkersToDelete (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Teltador.AR.Recognition.Data.Models.MarkerSyncResponse __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.Models.MarkerSyncResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetMarkersToDelete ());
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for getMarkersToDelete, cached after the first call.
        /// </summary>
        static IntPtr id_getMarkersToDelete;
        [Register ("getMarkersToDelete", "()[Ljava/lang/String;", "GetGetMarkersToDeleteHandler")]
        public virtual unsafe string[] GetMarkersToDelete ()
        {
            if (id_getMarkersToDelete == IntPtr.Zero)
                id_getMarkersToDelete = JNIEnv.GetMethodID (class_ref, "getMarkersToDelete", "()[Ljava/lang/String;");
            try {

                // GetArray converts the returned Java String[] into a managed string[] and takes
                // over the local reference (TransferLocalRef). The non-virtual branch for
                // subclasses avoids recursion through n_GetMarkersToDelete.
                if (GetType () == ThresholdType)
                    return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getMarkersToDelete), JniHandleOwnership.TransferLocalRef, typeof (string));
                else
                    return (string[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarkersToDelete", "()[Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef, typeof (string));
            } finally {
            }
        }

        /// <summary>
        /// Same lazy delegate caching, here for getMarkersToDownload.
        /// </summary>
        static Delegate cb_getMarkersToDownload;
#pragma warning disable 0169
        static Delegate GetGetMarkersToDownloadHandler ()
        {
            if (cb_getMarkersToDownload == null)
                cb_getMarkersToDownload = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMarkersToDownload);
            return cb_getMarkersToDownload;
        }

        /// <summary>
        /// Java-to-C# bridge for getMarkersToDownload, which converts the managed array result into
        /// a new Java array.
        /// </summary>
        static IntPtr n_GetMarkersToDownload (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Teltador.AR.Recognition.Data.Models.MarkerSyncResponse __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.Models.MarkerSyncResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetMarkersToDownload ());
        }
#pragma warning restore 0169

        static IntPtr id_getMarkersToDownload;
        [Register ("getMarkersToDownload", "()[Ljava/lang/String;", "GetGetMarkersToDownloadHandler")]
        public virtual unsafe string[] GetMarkersToDownload ()
        {
            // Method ID cached on the first call.
            if (id_getMarkersToDownload == IntPtr.Zero)
                id_getMarkersToDownload = JNIEnv.GetMethodID (class_ref, "getMarkersToDownload", "()[Ljava/lang/String;");
            try {

                // Virtual call for the exact type and non-virtual call against ThresholdClass for
                // subclasses; the result becomes a managed string[].
                if (GetType () == ThresholdType)
                    return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getMarkersToDownload), JniHandleOwnership.TransferLocalRef, typeof (string));
                else
                    return (string[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarkersToDownload", "()[Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef, typeof (string));
            } finally {
            }
        }

        /// <summary>
        /// Handler delegate for getMarkersToUpdate, built once.
        /// </summary>
        static Delegate cb_getMarkersToUpdate;
#pragma warning disable 0169
        static Delegate GetGetMarkersToUpdateHandler ()
        {
            if (cb_getMarkersToUpdate == null)
                cb_getMarkersToUpdate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMarkersToUpdate);
            return cb_getMarkersToUpdate;
        }

        /// <summary>
        /// Java-to-C# bridge for getMarkersToUpdate, which returns a new Java array built from the
        /// managed result.
        /// </summary>
        static IntPtr n_GetMarkersToUpdate (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Teltador.AR.Recognition.Data.Models.MarkerSyncResponse __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Recognition.Data.Models.MarkerSyncResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewArray (__this.GetMarkersToUpdate ());
        }
#pragma warning restore 0169

        static IntPtr id_getMarkersToUpdate;
        [Register ("getMarkersToUpdate", "()[Ljava/lang/String;", "GetGetMarkersToUpdateHandler")]
        public virtual unsafe string[] GetMarkersToUpdate ()
        {
            // Method ID cached on the first call.
            if (id_getMarkersToUpdate == IntPtr.Zero)
                id_getMarkersToUpdate = JNIEnv.GetMethodID (class_ref, "getMarkersToUpdate", "()[Ljava/lang/String;");
            try {

                // Same dispatch choice and array conversion as in GetMarkersToDelete.
                if (GetType () == ThresholdType)
                    return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getMarkersToUpdate), JniHandleOwnership.TransferLocalRef, typeof (string));
                else
                    return (string[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarkersToUpdate", "()[Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef, typeof (string));
            } finally {
            }
        }
    }
}
