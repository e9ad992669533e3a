/*
 * Wraps an existing Java activity class so managed code can call its recognition, tracking, torch,
 * focus and network members through JNI, and so a managed subclass can override its callbacks.
 * Each instance member looks up its Java method ID once and caches it in a static field. It then
 * calls virtually when the object is exactly this type, or non-virtually on ThresholdClass when a
 * managed subclass is calling base. Each Get…Handler and n_… pair forms the reverse path: Java
 * invokes the cached delegate, which finds the managed peer and calls the virtual member, so a
 * subclass override runs. Static members call class_ref directly and cannot be overridden from
 * managed code.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Com.Teltador.AR.Recognition.Items;
using Android.Content;

namespace Com.Teltador.AR.Recognition {
    /// <summary>
    /// DoNotGenerateAcw tells the Android build not to emit a Java wrapper class for this type,
    /// because the Java class with this name already exists in the bound library; the managed type
    /// only maps onto it.
    /// </summary>
    [Register("com/teltador/ar/recognition/RecognitionActivity", DoNotGenerateAcw = true)]
    public class RecognitionActivity : global::Android.Support.V7.App.AppCompatActivity, IRecognitionListener, INetworkInfoProvider {
        /// <summary>
        /// Holds the JNI class reference that FindClass fills in on first use; it starts as
        /// IntPtr.Zero and is passed by ref so later lookups reuse it.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Every method-ID lookup and static call in this class goes through this reference, so
        /// FindClass must succeed before any member can run; the ref argument makes the first call
        /// resolve the class and later calls return the cached handle.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("com/teltador/ar/recognition/RecognitionActivity", ref java_class_handle);
            }
        }

        /// <summary>
        /// Names the Java class whose implementation the non-virtual branches call; returning
        /// class_ref means a base call from a managed subclass lands on this Java class's own
        /// method body.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Each instance wrapper compares GetType() with this value: equal means the object is a
        /// plain RecognitionActivity and a normal virtual JNI call is used, anything else means a
        /// managed subclass and a non-virtual call is used instead.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof(RecognitionActivity); }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists, such as one passed in a
        /// callback; transfer says whether the wrapper takes over the given JNI reference or leaves
        /// it with the caller.
        /// </summary>
        protected RecognitionActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Caches the method ID of the Java no-argument constructor; it is filled only on the
        /// plain-type path of the public constructor, since subclasses are created by type instead.
        /// </summary>
        static IntPtr id_ctor;
        [Register(".ctor", "()V", "")]
        public RecognitionActivity() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle can already be set when the Java side created the object first and the
            // runtime is building its managed peer; creating a second Java instance here would
            // detach the peer from the real activity.
            if (Handle != IntPtr.Zero)
                return;
            try
            {
                // For a managed subclass the Java object must be an instance of that subclass's
                // own Java wrapper class, not of RecognitionActivity, so creation goes by the
                // runtime type rather than by class_ref and the cached id_ctor.
                if (((object)this).GetType() != typeof(RecognitionActivity))
                {
                    // Creation is split into start and finish so the handle is bound to this
                    // managed object before the Java constructor runs; Java code that calls back
                    // into overridden members during construction then reaches this instance.
                    SetHandle(JNIEnv.StartCreateInstance(((object)this).GetType(), "()V", Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "()V", Array.Empty<JValue>());
                    return;
                }
                // Only the exact type reaches here, so the constructor ID is looked up against
                // class_ref once and reused for every later RecognitionActivity created this way.
                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
                // TransferLocalRef lets SetHandle take ownership of the local reference returned
                // by StartCreateInstance, so it need not be deleted here.
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, Array.Empty<JValue>());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Caches the static method ID for getCurrentMarker; static IDs come from GetStaticMethodID
        /// and are not valid for instance calls.
        /// </summary>
        static IntPtr id_getCurrentMarker;
		/// <summary>
		/// Static, so it reads class-wide state from Java and has no override path; each read makes
		/// a fresh JNI call instead of keeping a managed copy.
		/// </summary>
		public static Marker CurrentMarker {
			[Register("getCurrentMarker", "()Lcom/teltador/ar/recognition/items/Marker;", "GetGetCurrentMarkerHandler")]
			get {
				if (id_getCurrentMarker == IntPtr.Zero)
					id_getCurrentMarker = JNIEnv.GetStaticMethodID(class_ref, "getCurrentMarker", "()Lcom/teltador/ar/recognition/items/Marker;");
				// GetObject takes over the returned local reference and yields the Marker wrapper
				// for it, either an existing managed peer or a newly made one.
				return Java.Lang.Object.GetObject<Com.Teltador.AR.Recognition.Items.Marker>(JNIEnv.CallStaticObjectMethod(class_ref, id_getCurrentMarker), JniHandleOwnership.TransferLocalRef);
			}
		}

        /// <summary>
        /// Holds the delegate Java calls for getFocusMode once a managed subclass overrides
        /// FocusMode; it is created lazily and then shared by all instances.
        /// </summary>
        static Delegate cb_getFocusMode;
        /// <summary>
        /// The runtime finds this method by the name given in the getter's Register attribute;
        /// CreateDelegate wraps n_GetFocusMode so managed exceptions are passed back across JNI
        /// rather than escaping into native code.
        /// </summary>
        static Delegate GetGetFocusModeHandler()
        {
            if (cb_getFocusMode == null)
                cb_getFocusMode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetFocusMode);
            return cb_getFocusMode;
        }

        /// <summary>
        /// Entry point from Java: the first argument is the JNI environment and the second the Java
        /// object, and the return value is a new Java string that the Java caller receives.
        /// </summary>
        static IntPtr n_GetFocusMode(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the reference belongs to the JNI frame of the caller; the
            // lookup only finds the managed peer and must not free or take over that reference.
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reading the virtual FocusMode property here is what lets a subclass override answer
            // the Java call; NewString turns the result into a Java string to return.
            return JNIEnv.NewString(__this.FocusMode);
        }

        static Delegate cb_setFocusMode_Ljava_lang_String_;
        static Delegate GetSetFocusMode_Ljava_lang_String_Handler()
        {
            if (cb_setFocusMode_Ljava_lang_String_ == null)
                cb_setFocusMode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetFocusMode_Ljava_lang_String_);
            return cb_setFocusMode_Ljava_lang_String_;
        }

        /// <summary>
        /// Reverse path for setFocusMode: turns the Java string argument into a managed string and
        /// assigns it through the virtual setter.
        /// </summary>
        static void n_SetFocusMode_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java string is copied into a managed string without taking ownership, since the
            // caller's frame still owns native_value.
            string value = JNIEnv.GetString(native_value, JniHandleOwnership.DoNotTransfer);
            __this.FocusMode = value;
        }

        static IntPtr id_getFocusMode;
        static IntPtr id_setFocusMode_Ljava_lang_String_;
        /// <summary>
        /// Virtual so a subclass can override the getter and setter; the n_ wrappers above route
        /// Java-side calls into those overrides.
        /// </summary>
        public virtual unsafe string FocusMode
        {
            [Register("getFocusMode", "()Ljava/lang/String;", "GetGetFocusModeHandler")]
            get
            {
                const string __id = "getFocusMode.()Ljava/lang/String;";
                if (id_getFocusMode == IntPtr.Zero)
                    id_getFocusMode = JNIEnv.GetMethodID(class_ref, "getFocusMode", "()Ljava/lang/String;");
                try
                {
                    // Example: for a plain RecognitionActivity GetType() equals ThresholdType and
                    // the cached ID is called virtually. For a subclass that overrides FocusMode
                    // and calls base, the non-virtual call runs RecognitionActivity's Java getter
                    // directly, whereas a virtual call would reach the subclass's Java override,
                    // which forwards back into the managed override and repeats endlessly.
                    if (((object)this).GetType() == ThresholdType)
                        return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getFocusMode), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getFocusMode", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
            [Register("setFocusMode", "(Ljava/lang/String;)V", "GetSetFocusMode_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setFocusMode.(Ljava/lang/String;)V";
                if (id_setFocusMode_Ljava_lang_String_ == IntPtr.Zero)
                    id_setFocusMode_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setFocusMode", "(Ljava/lang/String;)V");
                // NewString creates a JNI local reference that this method owns; it is created
                // before the try so the finally block always has a valid value to release.
                IntPtr native_p0 = JNIEnv.NewString(value);
                try
                {
                    // The arguments array is allocated on the stack and lives only for this call,
                    // so it needs no cleanup; its length must match the Java signature, here one
                    // String.
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_p0);
                    if (((object)this).GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_setFocusMode_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setFocusMode", "(Ljava/lang/String;)V"), __args);
                }
                finally
                {
                    // Local references take slots in a limited per-thread table, so the string is
                    // released whether the Java call returns or throws.
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }
        }

        static Delegate cb_isRecognitionActive;
        static Delegate GetIsRecognitionActiveHandler()
        {
            if (cb_isRecognitionActive == null)
                cb_isRecognitionActive = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsRecognitionActive);
            return cb_isRecognitionActive;
        }

        /// <summary>
        /// Reverse path for isRecognitionActive: Java asks the managed peer, so a subclass override
        /// of IsRecognitionActive decides the answer.
        /// </summary>
        static bool n_IsRecognitionActive(IntPtr jnienv, IntPtr native__this)
        {
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsRecognitionActive;
        }

        static IntPtr id_isRecognitionActive;
        /// <summary>
        /// Getter only; the boolean comes straight from the Java method each time and is not cached
        /// on the managed side.
        /// </summary>
        public virtual bool IsRecognitionActive
        {
            [Register("isRecognitionActive", "()Z", "GetIsRecognitionActiveHandler")]
            get
            {
                const string __id = "isRecognitionActive.()Z";
                if (id_isRecognitionActive == IntPtr.Zero)
                    id_isRecognitionActive = JNIEnv.GetMethodID(class_ref, "isRecognitionActive", "()Z");
                try
                {
                    if (((object)this).GetType() == ThresholdType)
                        return JNIEnv.CallBooleanMethod(Handle, id_isRecognitionActive);
                    else
                        return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isRecognitionActive", "()Z"));
                }
                finally
                {
                }
            }
        }

        static IntPtr id_isTracking;
        /// <summary>
        /// Static, so it asks the Java class rather than an instance and always calls class_ref
        /// with the static method ID, with no virtual or non-virtual choice.
        /// </summary>
        public static bool IsTracking
        {
            [Register("isTracking", "()Z", "GetIsTrackingHandler")]
            get
            {
                const string __id = "isTracking.()Z";
                if (id_isTracking == IntPtr.Zero)
                    id_isTracking = JNIEnv.GetStaticMethodID(class_ref, "isTracking", "()Z");
                try
                {
                    return JNIEnv.CallStaticBooleanMethod(class_ref, id_isTracking);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate for Java calls to ARLogoFound(String, int), created on first request and
        /// reused.
        /// </summary>
        static Delegate cb_ARLogoFound_Ljava_lang_String_I;
        static Delegate GetARLogoFound_Ljava_lang_String_IHandler()
        {
            if (cb_ARLogoFound_Ljava_lang_String_I == null)
                cb_ARLogoFound_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>)n_ARLogoFound_Ljava_lang_String_I);
            return cb_ARLogoFound_Ljava_lang_String_I;
        }

        /// <summary>
        /// Takes a Java String and an int: the string is copied into a managed string and the int
        /// arrives as a plain value with no conversion.
        /// </summary>
        static void n_ARLogoFound_Ljava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ARLogoFound(p0, p1);
        }

        static IntPtr id_ARLogoFound_Ljava_lang_String_I;
        /// <summary>
        /// Calling this from managed code invokes the Java ARLogoFound; when Java invokes it on a
        /// subclassed activity, the handler above routes it into a managed override instead.
        /// </summary>
        [Register("ARLogoFound", "(Ljava/lang/String;I)V", "GetARLogoFound_Ljava_lang_String_IHandler")]
        public virtual unsafe void ARLogoFound(string p0, int p1)
        {
            const string __id = "ARLogoFound.(Ljava/lang/String;I)V";
            if (id_ARLogoFound_Ljava_lang_String_I == IntPtr.Zero)
                id_ARLogoFound_Ljava_lang_String_I = JNIEnv.GetMethodID(class_ref, "ARLogoFound", "(Ljava/lang/String;I)V");
            // The managed string is turned into a Java local reference that this method must
            // release after the call.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                // Two slots in the same order as the signature (Ljava/lang/String;I): the string
                // reference first, then the int.
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(native_p0);
                __args[1] = new JValue(p1);
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_ARLogoFound_Ljava_lang_String_I, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "ARLogoFound", "(Ljava/lang/String;I)V"), __args);
            }
            finally
            {
                // Released in finally so a Java exception does not leave the string's local
                // reference in the table.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Delegate Java uses to reach a managed override of ChangeRecognitionOptions.
        /// </summary>
        static Delegate cb_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_;
        static Delegate GetChangeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_Handler()
        {
            if (cb_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_ == null)
                cb_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_ChangeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_);
            return cb_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_;
        }

        static void n_ChangeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming RecognitionOptions reference without owning it; the wrapper is
            // valid for this call, and the caller keeps the reference.
            RecognitionOptions p0 = Java.Lang.Object.GetObject<RecognitionOptions>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ChangeRecognitionOptions(p0);
        }

        static IntPtr id_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_;
        [Register("changeRecognitionOptions", "(Lcom/teltador/ar/recognition/RecognitionOptions;)V", "GetChangeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_Handler")]
        public virtual unsafe void ChangeRecognitionOptions(global::Com.Teltador.AR.Recognition.RecognitionOptions p0)
        {
            const string __id = "changeRecognitionOptions.(Lcom/teltador/ar/recognition/RecognitionOptions;)V";
            if (id_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_ == IntPtr.Zero)
                id_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_ = JNIEnv.GetMethodID(class_ref, "changeRecognitionOptions", "(Lcom/teltador/ar/recognition/RecognitionOptions;)V");
            try
            {
                JValue* __args = stackalloc JValue[1];
                // The JValue carries the handle of the existing Java RecognitionOptions object.
                __args[0] = new JValue(p0);
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_changeRecognitionOptions_Lcom_teltador_ar_recognition_RecognitionOptions_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "changeRecognitionOptions", "(Lcom/teltador/ar/recognition/RecognitionOptions;)V"), __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate for the no-argument cloudMarkerNotFound callback, created once and then shared.
        /// </summary>
        static Delegate cb_cloudMarkerNotFound;
        static Delegate GetCloudMarkerNotFoundHandler()
        {
            if (cb_cloudMarkerNotFound == null)
                cb_cloudMarkerNotFound = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_CloudMarkerNotFound);
            return cb_cloudMarkerNotFound;
        }

        /// <summary>
        /// Forwards the Java call into the virtual CloudMarkerNotFound so a subclass override can
        /// react; there are no arguments to convert.
        /// </summary>
        static void n_CloudMarkerNotFound(IntPtr jnienv, IntPtr native__this)
        {
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CloudMarkerNotFound();
        }

        static IntPtr id_cloudMarkerNotFound;
        [Register("cloudMarkerNotFound", "()V", "GetCloudMarkerNotFoundHandler")]
        public virtual void CloudMarkerNotFound()
        {
            const string __id = "cloudMarkerNotFound.()V";
            if (id_cloudMarkerNotFound == IntPtr.Zero)
                id_cloudMarkerNotFound = JNIEnv.GetMethodID(class_ref, "cloudMarkerNotFound", "()V");
            try
            {
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_cloudMarkerNotFound);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "cloudMarkerNotFound", "()V"));
            }
            finally
            {
            }
        }

        static Delegate cb_disableTorch;
        static Delegate GetDisableTorchHandler()
        {
            if (cb_disableTorch == null)
                cb_disableTorch = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_DisableTorch);
            return cb_disableTorch;
        }

        /// <summary>
        /// Returns to Java the boolean produced by the virtual DisableTorch, so an override can
        /// change the result Java sees.
        /// </summary>
        static bool n_DisableTorch(IntPtr jnienv, IntPtr native__this)
        {
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DisableTorch();
        }

        static IntPtr id_disableTorch;
        [Register("disableTorch", "()Z", "GetDisableTorchHandler")]
        public virtual bool DisableTorch()
        {
            const string __id = "disableTorch.()Z";
            if (id_disableTorch == IntPtr.Zero)
                id_disableTorch = JNIEnv.GetMethodID(class_ref, "disableTorch", "()Z");
            try
            {
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_disableTorch);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "disableTorch", "()Z"));
            }
            finally
            {
            }
        }

        static Delegate cb_enableTorch;
        static Delegate GetEnableTorchHandler()
        {
            if (cb_enableTorch == null)
                cb_enableTorch = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_EnableTorch);
            return cb_enableTorch;
        }

        /// <summary>
        /// Java-to-managed path for enableTorch; the boolean from the managed member goes back to
        /// the Java caller unchanged.
        /// </summary>
        static bool n_EnableTorch(IntPtr jnienv, IntPtr native__this)
        {
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.EnableTorch();
        }

        static IntPtr id_enableTorch;
        [Register("enableTorch", "()Z", "GetEnableTorchHandler")]
        public virtual bool EnableTorch()
        {
            const string __id = "enableTorch.()Z";
            if (id_enableTorch == IntPtr.Zero)
                id_enableTorch = JNIEnv.GetMethodID(class_ref, "enableTorch", "()Z");
            try
            {
                if (((object)this).GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_enableTorch);
                else
                    return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "enableTorch", "()Z"));
            }
            finally
            {
            }
        }

        static Delegate cb_executingCloudSearch;
        static Delegate GetExecutingCloudSearchHandler()
        {
            if (cb_executingCloudSearch == null)
                cb_executingCloudSearch = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_ExecutingCloudSearch);
            return cb_executingCloudSearch;
        }

        /// <summary>
        /// Forwards Java's executingCloudSearch call into the virtual managed member.
        /// </summary>
        static void n_ExecutingCloudSearch(IntPtr jnienv, IntPtr native__this)
        {
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ExecutingCloudSearch();
        }

        static IntPtr id_executingCloudSearch;
        [Register("executingCloudSearch", "()V", "GetExecutingCloudSearchHandler")]
        public virtual void ExecutingCloudSearch()
        {
            const string __id = "executingCloudSearch.()V";
            if (id_executingCloudSearch == IntPtr.Zero)
                id_executingCloudSearch = JNIEnv.GetMethodID(class_ref, "executingCloudSearch", "()V");
            try
            {
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_executingCloudSearch);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "executingCloudSearch", "()V"));
            }
            finally
            {
            }
        }

        static IntPtr id_getCurrentModelViewMatrix;
        [Register("getCurrentModelViewMatrix", "()[F", "")]
        public static float[] GetCurrentModelViewMatrix()
        {
            const string __id = "getCurrentModelViewMatrix.()[F";
            if (id_getCurrentModelViewMatrix == IntPtr.Zero)
                id_getCurrentModelViewMatrix = JNIEnv.GetStaticMethodID(class_ref, "getCurrentModelViewMatrix", "()[F");
            try
            {
                // GetArray copies the Java float array into a new managed float[] and releases the
                // returned local reference; changes to the managed array are not written back to
                // Java.
                return (float[])JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_getCurrentModelViewMatrix), JniHandleOwnership.TransferLocalRef, typeof(float));
            }
            finally
            {
            }
        }

        static IntPtr id_getCurrentProjectionMatrix;
        [Register("getCurrentProjectionMatrix", "()[F", "")]
        public static float[] GetCurrentProjectionMatrix()
        {
            const string __id = "getCurrentProjectionMatrix.()[F";
            if (id_getCurrentProjectionMatrix == IntPtr.Zero)
                id_getCurrentProjectionMatrix = JNIEnv.GetStaticMethodID(class_ref, "getCurrentProjectionMatrix", "()[F");
            try
            {
                // Each call makes a new copy, so callers that need the values repeatedly can keep
                // the returned array instead of calling again.
                return (float[])JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod(class_ref, id_getCurrentProjectionMatrix), JniHandleOwnership.TransferLocalRef, typeof(float));
            }
            finally
            {
            }
        }

        static Delegate cb_internetConnectionNeeded;
        static Delegate GetInternetConnectionNeededHandler()
        {
            if (cb_internetConnectionNeeded == null)
                cb_internetConnectionNeeded = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_InternetConnectionNeeded);
            return cb_internetConnectionNeeded;
        }

        /// <summary>
        /// Java-to-managed path for internetConnectionNeeded with no arguments to convert.
        /// </summary>
        static void n_InternetConnectionNeeded(IntPtr jnienv, IntPtr native__this)
        {
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.InternetConnectionNeeded();
        }

        static IntPtr id_internetConnectionNeeded;
        [Register("internetConnectionNeeded", "()V", "GetInternetConnectionNeededHandler")]
        public virtual void InternetConnectionNeeded()
        {
            const string __id = "internetConnectionNeeded.()V";
            if (id_internetConnectionNeeded == IntPtr.Zero)
                id_internetConnectionNeeded = JNIEnv.GetMethodID(class_ref, "internetConnectionNeeded", "()V");
            try
            {
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_internetConnectionNeeded);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "internetConnectionNeeded", "()V"));
            }
            finally
            {
            }
        }

        static Delegate cb_isConnectionAvailable_Landroid_content_Context_;
        static Delegate GetIsConnectionAvailable_Landroid_content_Context_Handler()
        {
            if (cb_isConnectionAvailable_Landroid_content_Context_ == null)
                cb_isConnectionAvailable_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_IsConnectionAvailable_Landroid_content_Context_);
            return cb_isConnectionAvailable_Landroid_content_Context_;
        }

        /// <summary>
        /// Reverse path for isConnectionAvailable(Context): wraps the Java Context and returns the
        /// managed result to Java.
        /// </summary>
        static bool n_IsConnectionAvailable_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Context is wrapped without ownership because the Java caller's frame still holds
            // the reference.
            Context p0 = Java.Lang.Object.GetObject<Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.IsConnectionAvailable(p0);
            return __ret;
        }

        static IntPtr id_isConnectionAvailable_Landroid_content_Context_;
        [Register("isConnectionAvailable", "(Landroid/content/Context;)Z", "GetIsConnectionAvailable_Landroid_content_Context_Handler")]
        public virtual unsafe bool IsConnectionAvailable(global::Android.Content.Context p0)
        {
            const string __id = "isConnectionAvailable.(Landroid/content/Context;)Z";
            if (id_isConnectionAvailable_Landroid_content_Context_ == IntPtr.Zero)
                id_isConnectionAvailable_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "isConnectionAvailable", "(Landroid/content/Context;)Z");
            try
            {
                JValue* __args = stackalloc JValue[1];
                // The Context already has a Java handle, so it goes straight into the argument
                // slot and no local reference has to be released afterwards.
                __args[0] = new JValue(p0);
                bool __ret;
                if (((object)this).GetType() == ThresholdType)
                    __ret = JNIEnv.CallBooleanMethod(Handle, id_isConnectionAvailable_Landroid_content_Context_, __args);
                else
                    __ret = JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isConnectionAvailable", "(Landroid/content/Context;)Z"), __args);
                // The result goes through a local so both dispatch branches share one return
                // point.
                return __ret;
            }
            finally
            {
            }
        }

        static Delegate cb_markerEngineToUpdate_Ljava_lang_String_;
        static Delegate GetMarkerEngineToUpdate_Ljava_lang_String_Handler()
        {
            if (cb_markerEngineToUpdate_Ljava_lang_String_ == null)
                cb_markerEngineToUpdate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_MarkerEngineToUpdate_Ljava_lang_String_);
            return cb_markerEngineToUpdate_Ljava_lang_String_;
        }

        /// <summary>
        /// Copies the Java string argument into a managed string and passes it to the virtual
        /// MarkerEngineToUpdate.
        /// </summary>
        static void n_MarkerEngineToUpdate_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.MarkerEngineToUpdate(p0);
        }

        static IntPtr id_markerEngineToUpdate_Ljava_lang_String_;
        [Register("markerEngineToUpdate", "(Ljava/lang/String;)V", "GetMarkerEngineToUpdate_Ljava_lang_String_Handler")]
        public virtual unsafe void MarkerEngineToUpdate(string p0)
        {
            const string __id = "markerEngineToUpdate.(Ljava/lang/String;)V";
            if (id_markerEngineToUpdate_Ljava_lang_String_ == IntPtr.Zero)
                id_markerEngineToUpdate_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "markerEngineToUpdate", "(Ljava/lang/String;)V");
            // Created before the try so the finally block always has the reference to delete,
            // including when the Java call throws.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_markerEngineToUpdate_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "markerEngineToUpdate", "(Ljava/lang/String;)V"), __args);
            }
            finally
            {
                // Releases the string's local reference so repeated calls do not fill the
                // local-reference table.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        static Delegate cb_markerFound_Lcom_teltador_ar_recognition_items_Marker_;
        static Delegate GetMarkerFound_Lcom_teltador_ar_recognition_items_Marker_Handler()
        {
            if (cb_markerFound_Lcom_teltador_ar_recognition_items_Marker_ == null)
                cb_markerFound_Lcom_teltador_ar_recognition_items_Marker_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_MarkerFound_Lcom_teltador_ar_recognition_items_Marker_);
            return cb_markerFound_Lcom_teltador_ar_recognition_items_Marker_;
        }

        /// <summary>
        /// Java reports a found marker here; the Marker reference is wrapped and passed to the
        /// virtual MarkerFound.
        /// </summary>
        static void n_MarkerFound_Lcom_teltador_ar_recognition_items_Marker_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer leaves the Java reference with the caller, so the Marker wrapper stays
            // usable only as long as the Java side keeps the object alive.
            Marker p0 = Java.Lang.Object.GetObject<Marker>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.MarkerFound(p0);
        }

        static IntPtr id_markerFound_Lcom_teltador_ar_recognition_items_Marker_;
        [Register("markerFound", "(Lcom/teltador/ar/recognition/items/Marker;)V", "GetMarkerFound_Lcom_teltador_ar_recognition_items_Marker_Handler")]
        public virtual unsafe void MarkerFound(global::Com.Teltador.AR.Recognition.Items.Marker p0)
        {
            const string __id = "markerFound.(Lcom/teltador/ar/recognition/items/Marker;)V";
            if (id_markerFound_Lcom_teltador_ar_recognition_items_Marker_ == IntPtr.Zero)
                id_markerFound_Lcom_teltador_ar_recognition_items_Marker_ = JNIEnv.GetMethodID(class_ref, "markerFound", "(Lcom/teltador/ar/recognition/items/Marker;)V");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_markerFound_Lcom_teltador_ar_recognition_items_Marker_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "markerFound", "(Lcom/teltador/ar/recognition/items/Marker;)V"), __args);
            }
            finally
            {
            }
        }

        static Delegate cb_markerNotFound;
        static Delegate GetMarkerNotFoundHandler()
        {
            if (cb_markerNotFound == null)
                cb_markerNotFound = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_MarkerNotFound);
            return cb_markerNotFound;
        }

        /// <summary>
        /// Forwards the no-argument markerNotFound callback into the managed virtual member.
        /// </summary>
        static void n_MarkerNotFound(IntPtr jnienv, IntPtr native__this)
        {
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.MarkerNotFound();
        }

        static IntPtr id_markerNotFound;
        [Register("markerNotFound", "()V", "GetMarkerNotFoundHandler")]
        public virtual void MarkerNotFound()
        {
            const string __id = "markerNotFound.()V";
            if (id_markerNotFound == IntPtr.Zero)
                id_markerNotFound = JNIEnv.GetMethodID(class_ref, "markerNotFound", "()V");
            try
            {
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_markerNotFound);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "markerNotFound", "()V"));
            }
            finally
            {
            }
        }

        static Delegate cb_markerTrackingLost_Ljava_lang_String_;
        static Delegate GetMarkerTrackingLost_Ljava_lang_String_Handler()
        {
            if (cb_markerTrackingLost_Ljava_lang_String_ == null)
                cb_markerTrackingLost_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_MarkerTrackingLost_Ljava_lang_String_);
            return cb_markerTrackingLost_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the Java string argument into a managed string before calling
        /// MarkerTrackingLost.
        /// </summary>
        static void n_MarkerTrackingLost_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.MarkerTrackingLost(p0);
        }

        static IntPtr id_markerTrackingLost_Ljava_lang_String_;
        [Register("markerTrackingLost", "(Ljava/lang/String;)V", "GetMarkerTrackingLost_Ljava_lang_String_Handler")]
        public virtual unsafe void MarkerTrackingLost(string p0)
        {
            const string __id = "markerTrackingLost.(Ljava/lang/String;)V";
            if (id_markerTrackingLost_Ljava_lang_String_ == IntPtr.Zero)
                id_markerTrackingLost_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "markerTrackingLost", "(Ljava/lang/String;)V");
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_markerTrackingLost_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "markerTrackingLost", "(Ljava/lang/String;)V"), __args);
            }
            finally
            {
                // Deleting here balances the NewString call above; leaving it out would leak one
                // local reference per call on this thread.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        static IntPtr id_renderCamera_III;
        [Register("renderCamera", "(III)V", "")]
        public static unsafe void RenderCamera(int p0, int p1, int p2)
        {
            const string __id = "renderCamera.(III)V";
            if (id_renderCamera_III == IntPtr.Zero)
                id_renderCamera_III = JNIEnv.GetStaticMethodID(class_ref, "renderCamera", "(III)V");
            try
            {
                // Three int slots, filled in the same order as the (III) signature; ints need no
                // reference handling.
                JValue* __args = stackalloc JValue[3];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);
                __args[2] = new JValue(p2);
                JNIEnv.CallStaticVoidMethod(class_ref, id_renderCamera_III, __args);
            }
            finally
            {
            }
        }

        static Delegate cb_setMarkerCacheSize_I;
        static Delegate GetSetMarkerCacheSize_IHandler()
        {
            if (cb_setMarkerCacheSize_I == null)
                cb_setMarkerCacheSize_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_SetMarkerCacheSize_I);
            return cb_setMarkerCacheSize_I;
        }

        /// <summary>
        /// Java-to-managed path for setMarkerCacheSize; the int arrives as a plain value.
        /// </summary>
        static void n_SetMarkerCacheSize_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetMarkerCacheSize(p0);
        }

        static IntPtr id_setMarkerCacheSize_I;
        [Register("setMarkerCacheSize", "(I)V", "GetSetMarkerCacheSize_IHandler")]
        public virtual unsafe void SetMarkerCacheSize(int p0)
        {
            const string __id = "setMarkerCacheSize.(I)V";
            if (id_setMarkerCacheSize_I == IntPtr.Zero)
                id_setMarkerCacheSize_I = JNIEnv.GetMethodID(class_ref, "setMarkerCacheSize", "(I)V");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setMarkerCacheSize_I, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setMarkerCacheSize", "(I)V"), __args);
            }
            finally
            {
            }
        }

        static Delegate cb_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_;
        static Delegate GetStartRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_Handler()
        {
            if (cb_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_ == null)
                cb_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_StartRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_);
            return cb_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_;
        }

        /// <summary>
        /// Wraps the incoming RecognitionOptions and passes it to the virtual StartRecognition so
        /// an override can act on it.
        /// </summary>
        static void n_StartRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            RecognitionOptions p0 = Java.Lang.Object.GetObject<RecognitionOptions>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.StartRecognition(p0);
        }

        static IntPtr id_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_;
        [Register("startRecognition", "(Lcom/teltador/ar/recognition/RecognitionOptions;)V", "GetStartRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_Handler")]
        public virtual unsafe void StartRecognition(global::Com.Teltador.AR.Recognition.RecognitionOptions p0)
        {
            const string __id = "startRecognition.(Lcom/teltador/ar/recognition/RecognitionOptions;)V";
            if (id_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_ == IntPtr.Zero)
                id_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_ = JNIEnv.GetMethodID(class_ref, "startRecognition", "(Lcom/teltador/ar/recognition/RecognitionOptions;)V");
            try
            {
                JValue* __args = stackalloc JValue[1];
                // The options object's Java handle is passed directly; ownership stays with the
                // managed wrapper.
                __args[0] = new JValue(p0);
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_startRecognition_Lcom_teltador_ar_recognition_RecognitionOptions_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "startRecognition", "(Lcom/teltador/ar/recognition/RecognitionOptions;)V"), __args);
            }
            finally
            {
            }
        }

        static Delegate cb_stopRecognition;
        static Delegate GetStopRecognitionHandler()
        {
            if (cb_stopRecognition == null)
                cb_stopRecognition = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_StopRecognition);
            return cb_stopRecognition;
        }

        /// <summary>
        /// Java-to-managed path for stopRecognition with no arguments.
        /// </summary>
        static void n_StopRecognition(IntPtr jnienv, IntPtr native__this)
        {
            RecognitionActivity __this = Java.Lang.Object.GetObject<RecognitionActivity>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StopRecognition();
        }

        static IntPtr id_stopRecognition;
        [Register("stopRecognition", "()V", "GetStopRecognitionHandler")]
        public virtual void StopRecognition()
        {
            const string __id = "stopRecognition.()V";
            if (id_stopRecognition == IntPtr.Zero)
                id_stopRecognition = JNIEnv.GetMethodID(class_ref, "stopRecognition", "()V");
            try
            {
                if (((object)this).GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_stopRecognition);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "stopRecognition", "()V"));
            }
            finally
            {
            }
        }
    }
}
