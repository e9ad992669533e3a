/*
 * Exposes a Java class's static methods, and its no-argument constructor, to managed code on
 * Android. Each method packs its managed arguments into JNI argument values and asks the shared
 * _members table to invoke the Java method by its "name.signature" key. Strings and arrays become
 * JNI local references before the call and are released in finally blocks, so they are freed even
 * when the Java call throws. Nothing here enforces an order of calls; any required sequencing
 * lives on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Teltador.AR.Geo {

	[global::Android.Runtime.Register ("com/teltador/ar/geo/GeoNativeWrapper", DoNotGenerateAcw=true)]
	public class GeoNativeWrapper : global::Java.Lang.Object {
		/// <summary>
		/// Binds this managed type to the Java class by its JNI name. The constructor and every
		/// static call resolve through this table, so the class string must match the Java class
		/// exactly or lookups fail at run time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/teltador/ar/geo/GeoNativeWrapper", typeof (GeoNativeWrapper));

		/// <summary>
		/// The new keyword hides an inherited member of the same name; this one returns the JNI
		/// class handle that _members has resolved.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime the Java class and managed type this
		/// binding stands for, so it can tell a plain instance from a managed subclass when it
		/// dispatches calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected GeoNativeWrapper (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe GeoNativeWrapper ()
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java peer exists before this constructor runs, and
			// creating a second Java instance must be avoided.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass create its own Java counterpart. The
				// handle must be set before FinishCreateInstance runs the Java "()V" constructor
				// on it.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		public static unsafe bool IsLookingDown {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoNativeWrapper']/method[@name='IsLookingDown' and count(parameter)=0]"
			[global::Android.Runtime.Register ("IsLookingDown", "()Z", "GetIsLookingDownHandler")]
			get {
				try {
					// Each read calls into Java again; the result is not cached.
					var __ret = _members.StaticMethods.InvokeBooleanMethod ("IsLookingDown.()Z", null);
					return __ret;
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("AddAugmentedMarker", "(Ljava/lang/String;DDD)V", "")]
		public static unsafe void AddAugmentedMarker (string p0, double p1, double p2, double p3)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// The slot order must follow the signature (String, then three doubles). Swapping
				// indexes would silently pass values to the wrong parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				_members.StaticMethods.InvokeVoidMethod ("AddAugmentedMarker.(Ljava/lang/String;DDD)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("ComputeOrientation", "(J)V", "")]
		public static unsafe void ComputeOrientation (long p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.StaticMethods.InvokeVoidMethod ("ComputeOrientation.(J)V", __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("DeleteAugmentedMarker", "(Ljava/lang/String;)V", "")]
		public static unsafe void DeleteAugmentedMarker (string p0)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("DeleteAugmentedMarker.(Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// The Java method name in the key must stay spelled exactly as it is, or the lookup fails.
		/// </summary>
		[global::Android.Runtime.Register ("SetAcceleromenter", "(FFF)V", "")]
		public static unsafe void SetAcceleromenter (float p0, float p1, float p2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod ("SetAcceleromenter.(FFF)V", __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("SetGyro", "(FFF)V", "")]
		public static unsafe void SetGyro (float p0, float p1, float p2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod ("SetGyro.(FFF)V", __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("SetMagnetic", "(FFF)V", "")]
		public static unsafe void SetMagnetic (float p0, float p1, float p2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod ("SetMagnetic.(FFF)V", __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("StartGeolocation", "()V", "")]
		public static unsafe void StartGeolocation ()
		{
			try {
				_members.StaticMethods.InvokeVoidMethod ("StartGeolocation.()V", null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("UpdateProjectionCamera", "(IIIII)V", "")]
		public static unsafe void UpdateProjectionCamera (int p0, int p1, int p2, int p3, int p4)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				_members.StaticMethods.InvokeVoidMethod ("UpdateProjectionCamera.(IIIII)V", __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("UpdateUserOrientation", "(Ljava/lang/String;[F)V", "")]
		public static unsafe void UpdateUserOrientation (string p0, float[] p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// The managed float array is copied into a new Java float array held as a local
			// reference.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("UpdateUserOrientation.(Ljava/lang/String;[F)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				// After the call, the Java array is copied back into p1, so any element changes
				// Java made are visible to the caller before the reference is freed. Both steps
				// are skipped when p1 is null.
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

		[global::Android.Runtime.Register ("UpdateUserPosition", "(Ljava/lang/String;DDD)D", "")]
		public static unsafe double UpdateUserPosition (string p0, double p1, double p2, double p3)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// The Java double result is returned unchanged; the string's local reference is
				// still freed in finally.
				var __ret = _members.StaticMethods.InvokeDoubleMethod ("UpdateUserPosition.(Ljava/lang/String;DDD)D", __args);
				return __ret;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
