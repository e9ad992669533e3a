/*
 * Lets managed code implement, or call, a Java interface whose one method takes an Android Context
 * and returns a boolean. When Java calls into a managed implementation, the handler named in the
 * Register attribute returns a cached delegate to
 * n_IsConnectionAvailable_Landroid_content_Context_, which wraps the raw handles and forwards the
 * call. When managed code is given a Java object, INetworkInfoProviderInvoker wraps it: its
 * constructor checks the type and keeps a global reference to the object's class, and
 * IsConnectionAvailable looks up the method ID on that class, caches it, and calls it.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.AR.Recognition {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='INetworkInfoProvider']"
	[Register ("com/teltador/ar/recognition/INetworkInfoProvider", "", "Com.Teltador.AR.Recognition.INetworkInfoProviderInvoker")]
	public partial interface INetworkInfoProvider : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.recognition']/interface[@name='INetworkInfoProvider']/method[@name='isConnectionAvailable' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		/// <summary>
		/// Java passes an Android Context. The result crosses JNI as Z in the signature, so the
		/// managed return type must stay bool.
		/// </summary>
		[Register ("isConnectionAvailable", "(Landroid/content/Context;)Z", "GetIsConnectionAvailable_Landroid_content_Context_Handler:Com.Teltador.AR.Recognition.INetworkInfoProviderInvoker, Com.Teltador.AR.Recognition")]
		bool IsConnectionAvailable (global::Android.Content.Context p0);

	}

	[global::Android.Runtime.Register ("com/teltador/ar/recognition/INetworkInfoProvider", DoNotGenerateAcw=true)]
	internal class INetworkInfoProviderInvoker : Java.Lang.Object, INetworkInfoProvider {

		/// <summary>
		/// Used only by Validate for the instance-of check; method lookups use the per-object
		/// class_ref.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/teltador/ar/recognition/INetworkInfoProvider");
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (INetworkInfoProviderInvoker); }
		}

		public static INetworkInfoProvider GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<INetworkInfoProvider> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so an object that does not implement
		/// the interface throws InvalidCastException instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.teltador.ar.recognition.INetworkInfoProvider"));
			return handle;
		}

		/// <summary>
		/// class_ref is zeroed after deletion, so a second Dispose does not delete the global
		/// reference again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INetworkInfoProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it outlives the current JNI
			// frame, then dropped at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_isConnectionAvailable_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetIsConnectionAvailable_Landroid_content_Context_Handler ()
		{
			if (cb_isConnectionAvailable_Landroid_content_Context_ == null)
				cb_isConnectionAvailable_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsConnectionAvailable_Landroid_content_Context_);
			return cb_isConnectionAvailable_Landroid_content_Context_;
		}

		/// <summary>
		/// Java lends both handles, so they are wrapped with DoNotTransfer and Java keeps
		/// ownership; the managed bool goes back as the Z result.
		/// </summary>
		static bool n_IsConnectionAvailable_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			INetworkInfoProvider __this = global::Java.Lang.Object.GetObject<Com.Teltador.AR.Recognition.INetworkInfoProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsConnectionAvailable (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// An instance field, because the ID is looked up on this object's own class, and that
		/// class can differ from one wrapped object to another.
		/// </summary>
		IntPtr id_isConnectionAvailable_Landroid_content_Context_;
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
