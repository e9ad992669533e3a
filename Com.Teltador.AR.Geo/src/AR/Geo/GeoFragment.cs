/*
 * Wraps a Java fragment class so managed code can create it, call its AR, map, marker and location
 * methods, and receive its listener callbacks as .NET events. Each managed call packs its
 * arguments into JNI argument values and calls the Java method through the shared _members table,
 * which looks methods up by their "name.signature" strings. Calls coming from Java into
 * overridable members arrive through the static n_ methods. Their delegates are built lazily by
 * the Get...Handler methods named in the Register attributes, and they map the Java this back to
 * the managed instance before calling the virtual member. All seven events share one listener
 * implementor, held weakly in weak_implementor_SetGeoListener: the first subscription creates it
 * and installs it with SetGeoListener, and removing the last handler calls SetGeoListener(null).
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Teltador.AR.Geo {
	/// <summary>
	/// Binds this managed type to the Java class path given here. DoNotGenerateAcw=true means no
	/// Android callable wrapper is produced for this type itself, because the Java class already
	/// exists; managed subclasses still get their own.
	/// </summary>
	[global::Android.Runtime.Register ("com/teltador/ar/geo/GeoFragment", DoNotGenerateAcw=true)]
	public class GeoFragment : global::Com.Teltador.AR.Recognition.RecognitionFragment {
		/// <summary>
		/// Per-type cache of the Java class reference and of method IDs, keyed by the
		/// "name.signature" strings used below. Passing typeof(GeoFragment) lets the invoke helpers
		/// compare it with the runtime type. When they differ, the call is made nonvirtually, so a
		/// managed subclass override that calls base reaches this Java implementation instead of
		/// looping back into itself.
		/// </summary>
		internal static readonly JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("com/teltador/ar/geo/GeoFragment", typeof (GeoFragment));

		/// <summary>
		/// Raw JNI class handle, read fresh from the cached peer type on each access rather than
		/// stored in a separate field.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the runtime this type's member cache instead of the base fragment's, so method
		/// lookups resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle the base object machinery uses to decide whether a call comes from a
		/// managed subclass or from this bound type itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. Both come from the same _members instance, so
		/// they always describe the same bound type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists. transfer says whether
		/// this wrapper takes over the given reference or leaves the caller owning it.
		/// </summary>
		protected GeoFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/constructor[@name='GeoFragment' and count(parameter)=3 and parameter[1][@type='com.teltador.ar.geo.IArGeoListener'] and parameter[2][@type='com.teltador.ar.geo.MarkerViewAdapter'] and parameter[3][@type='com.teltador.ar.geo.MarkerViewAdapter']]"
		[Register (".ctor", "(Lcom/teltador/ar/geo/IArGeoListener;Lcom/teltador/ar/geo/MarkerViewAdapter;Lcom/teltador/ar/geo/MarkerViewAdapter;)V", "")]
		public unsafe GeoFragment (global::Com.Teltador.AR.Geo.IArGeoListener p0, global::Com.Teltador.AR.Geo.MarkerViewAdapter p1, global::Com.Teltador.AR.Geo.MarkerViewAdapter p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists. This happens when Java
			// created it and the runtime is activating the managed peer, so creating another Java
			// instance here would produce a second, unrelated object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Three stack slots in Java signature order: listener first, then the two marker
				// adapters. They live only until this constructor returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null listener becomes a null JNI reference. A non-null one must derive from
				// Java.Lang.Object, or the cast throws InvalidCastException before any Java object
				// is created.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Passing GetType() rather than typeof(GeoFragment) lets a managed subclass
				// allocate its own Java wrapper type. For this exact type, the Java constructor
				// runs here and a local reference comes back.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/teltador/ar/geo/IArGeoListener;Lcom/teltador/ar/geo/MarkerViewAdapter;Lcom/teltador/ar/geo/MarkerViewAdapter;)V", this.GetType (), __args);
				// Turns the local reference into this instance's own reference and releases the
				// local one. It must happen before FinishCreateInstance, which works on this
				// object's handle and, for subclasses, runs the Java constructor then.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature string as the start call. If the
				// two strings differ, a different Java constructor would be looked up for the
				// second step.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/teltador/ar/geo/IArGeoListener;Lcom/teltador/ar/geo/MarkerViewAdapter;Lcom/teltador/ar/geo/MarkerViewAdapter;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/constructor[@name='GeoFragment' and count(parameter)=2 and parameter[1][@type='com.teltador.ar.geo.IArGeoListener'] and parameter[2][@type='java.util.List&lt;com.teltador.ar.geo.GeoElement&gt;']]"
		[Register (".ctor", "(Lcom/teltador/ar/geo/IArGeoListener;Ljava/util/List;)V", "")]
		public unsafe GeoFragment (global::Com.Teltador.AR.Geo.IArGeoListener p0, global::System.Collections.Generic.IList<global::Com.Teltador.AR.Geo.GeoElement> p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Builds a Java list from the managed list before the try block. If this conversion
			// throws, there is no local reference for the finally block to delete.
			IntPtr native_p1 = JavaList<global::Com.Teltador.AR.Geo.GeoElement>.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The list is passed as its JNI handle directly. The element type is erased in the
				// Java signature, so only "java/util/List" appears there.
				__args [1] = new JniArgumentValue (native_p1);
				// Same two-step creation as the three-argument constructor, keyed by the
				// listener-plus-list signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/teltador/ar/geo/IArGeoListener;Ljava/util/List;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/teltador/ar/geo/IArGeoListener;Ljava/util/List;)V", this, __args);
			} finally {
				// Deletes only this call's local reference, even when the Java constructor throws.
				// This keeps the JNI local reference table from filling, and the Java list object
				// itself is not freed by it.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/constructor[@name='GeoFragment' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.geo.IArGeoListener']]"
		[Register (".ctor", "(Lcom/teltador/ar/geo/IArGeoListener;)V", "")]
		public unsafe GeoFragment (global::Com.Teltador.AR.Geo.IArGeoListener p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same activation guard as the other constructors: an existing handle means Java
			// already created the object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot for the listener. The adapters and element list are left to the Java
				// constructor's own handling for this overload.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Looks up the single-listener Java constructor, so passing null here creates the
				// fragment without a listener rather than picking another overload.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/teltador/ar/geo/IArGeoListener;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/teltador/ar/geo/IArGeoListener;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/constructor[@name='GeoFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GeoFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Early exit for a Java-created instance, which is also the path used when Android
			// recreates the fragment through its no-argument constructor.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// No arguments, so null stands in for the argument array and only the "()V"
				// signature selects the constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached connector delegate for isAutoZoomOnUser. It stays null until the runtime first
		/// registers a managed override of AutoZoomOnUser.
		/// </summary>
		static Delegate cb_isAutoZoomOnUser;
#pragma warning disable 0169
		/// <summary>
		/// Reached through the name in the getter's Register attribute rather than by direct calls.
		/// It builds the delegate once and returns the same instance afterwards.
		/// </summary>
		static Delegate GetIsAutoZoomOnUserHandler ()
		{
			if (cb_isAutoZoomOnUser == null)
				cb_isAutoZoomOnUser = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAutoZoomOnUser);
			return cb_isAutoZoomOnUser;
		}

		/// <summary>
		/// Java calls this when it invokes isAutoZoomOnUser on an object whose managed type
		/// overrides the property. DoNotTransfer leaves ownership of native__this with the caller,
		/// and the virtual property read then dispatches to the override.
		/// </summary>
		static bool n_IsAutoZoomOnUser (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.GeoFragment __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.GeoFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AutoZoomOnUser;
		}
#pragma warning restore 0169

		static Delegate cb_setAutoZoomOnUser_Z;
#pragma warning disable 0169
		static Delegate GetSetAutoZoomOnUser_ZHandler ()
		{
			if (cb_setAutoZoomOnUser_Z == null)
				cb_setAutoZoomOnUser_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAutoZoomOnUser_Z);
			return cb_setAutoZoomOnUser_Z;
		}

		/// <summary>
		/// Java entry for setAutoZoomOnUser. The jboolean arrives already converted to bool and is
		/// assigned through the virtual setter, so an overriding subclass sees it.
		/// </summary>
		static void n_SetAutoZoomOnUser_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Teltador.AR.Geo.GeoFragment __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.GeoFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AutoZoomOnUser = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Joins the Java isAutoZoomOnUser and setAutoZoomOnUser methods into one property. The
		/// getter and setter each carry their own Register attribute and connector.
		/// </summary>
		public virtual unsafe bool AutoZoomOnUser {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/method[@name='isAutoZoomOnUser' and count(parameter)=0]"
			[Register ("isAutoZoomOnUser", "()Z", "GetIsAutoZoomOnUserHandler")]
			get {
				try {
					// With no arguments, null replaces the argument array. The key string must
					// match the Java name and signature exactly, because it is used as-is for the
					// method lookup.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isAutoZoomOnUser.()Z", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/method[@name='setAutoZoomOnUser' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAutoZoomOnUser", "(Z)V", "GetSetAutoZoomOnUser_ZHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is packed as a JNI boolean and matches the Z in "(Z)V". A wrong
					// letter would find no method, or a different one.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setAutoZoomOnUser.(Z)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector cache for the read-only IsGeoAREnabled property, filled on first use by
		/// GetIsGeoAREnabledHandler.
		/// </summary>
		static Delegate cb_IsGeoAREnabled;
#pragma warning disable 0169
		static Delegate GetIsGeoAREnabledHandler ()
		{
			if (cb_IsGeoAREnabled == null)
				cb_IsGeoAREnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsGeoAREnabled);
			return cb_IsGeoAREnabled;
		}

		/// <summary>
		/// Routes a Java call of IsGeoAREnabled to the managed getter, so a subclass override
		/// answers Java callers too.
		/// </summary>
		static bool n_IsGeoAREnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.GeoFragment __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.GeoFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsGeoAREnabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/method[@name='IsGeoAREnabled' and count(parameter)=0]"
		public virtual unsafe bool IsGeoAREnabled {
			// There is only a getter, so Java exposes no setter here. The state is changed through
			// EnableGeoAR and DisableGeoAR instead.
			[Register ("IsGeoAREnabled", "()Z", "GetIsGeoAREnabledHandler")]
			get {
				try {
					// The Java method name starts with an upper-case I, unlike isAutoZoomOnUser.
					// JNI lookups are case-sensitive, so this spelling must be kept.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("IsGeoAREnabled.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector cache for IsGeoMapEnabled. It follows the same lazy pattern as the AR flag.
		/// </summary>
		static Delegate cb_IsGeoMapEnabled;
#pragma warning disable 0169
		static Delegate GetIsGeoMapEnabledHandler ()
		{
			if (cb_IsGeoMapEnabled == null)
				cb_IsGeoMapEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsGeoMapEnabled);
			return cb_IsGeoMapEnabled;
		}

		/// <summary>
		/// Maps the Java receiver to its managed fragment and returns the virtual IsGeoMapEnabled
		/// value to Java.
		/// </summary>
		static bool n_IsGeoMapEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.GeoFragment __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.GeoFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsGeoMapEnabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/method[@name='IsGeoMapEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsGeoMapEnabled {
			[Register ("IsGeoMapEnabled", "()Z", "GetIsGeoMapEnabledHandler")]
			get {
				try {
					// Same upper-case Java name as IsGeoAREnabled. The flag's value comes entirely
					// from the Java object, and nothing is cached on the managed side.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("IsGeoMapEnabled.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector cache for DisableGeoAR. The signature takes no arguments, so the delegate
		/// carries only the environment and receiver.
		/// </summary>
		static Delegate cb_DisableGeoAR;
#pragma warning disable 0169
		static Delegate GetDisableGeoARHandler ()
		{
			if (cb_DisableGeoAR == null)
				cb_DisableGeoAR = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisableGeoAR);
			return cb_DisableGeoAR;
		}

		/// <summary>
		/// Java-to-managed entry that runs the virtual DisableGeoAR, so an override sees the call
		/// even when Java starts it.
		/// </summary>
		static void n_DisableGeoAR (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.GeoFragment __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.GeoFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisableGeoAR ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/method[@name='DisableGeoAR' and count(parameter)=0]"
		[Register ("DisableGeoAR", "()V", "GetDisableGeoARHandler")]
		public virtual unsafe void DisableGeoAR ()
		{
			try {
				// No parameters, so no argument buffer is needed. The result is read back through
				// IsGeoAREnabled.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("DisableGeoAR.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Connector cache for DisableGeoMap, created at most once per process by
		/// GetDisableGeoMapHandler.
		/// </summary>
		static Delegate cb_DisableGeoMap;
#pragma warning disable 0169
		static Delegate GetDisableGeoMapHandler ()
		{
			if (cb_DisableGeoMap == null)
				cb_DisableGeoMap = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DisableGeoMap);
			return cb_DisableGeoMap;
		}

		/// <summary>
		/// Resolves the managed peer and calls DisableGeoMap virtually.
		/// </summary>
		static void n_DisableGeoMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.GeoFragment __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.GeoFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DisableGeoMap ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/method[@name='DisableGeoMap' and count(parameter)=0]"
		[Register ("DisableGeoMap", "()V", "GetDisableGeoMapHandler")]
		public virtual unsafe void DisableGeoMap ()
		{
			try {
				// Upper-case Java name, matching the Register attribute above. Changing either
				// string alone breaks the lookup.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("DisableGeoMap.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Connector cache for EnableGeoAR, the counterpart of cb_DisableGeoAR.
		/// </summary>
		static Delegate cb_EnableGeoAR;
#pragma warning disable 0169
		static Delegate GetEnableGeoARHandler ()
		{
			if (cb_EnableGeoAR == null)
				cb_EnableGeoAR = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnableGeoAR);
			return cb_EnableGeoAR;
		}

		/// <summary>
		/// Forwards a Java EnableGeoAR call to the managed virtual method.
		/// </summary>
		static void n_EnableGeoAR (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.GeoFragment __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.GeoFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableGeoAR ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/method[@name='EnableGeoAR' and count(parameter)=0]"
		[Register ("EnableGeoAR", "()V", "GetEnableGeoARHandler")]
		public virtual unsafe void EnableGeoAR ()
		{
			try {
				// Turns on the AR mode reported by IsGeoAREnabled. Enable and disable are separate
				// Java methods rather than one boolean setter.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("EnableGeoAR.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Connector cache for EnableGeoMap.
		/// </summary>
		static Delegate cb_EnableGeoMap;
#pragma warning disable 0169
		static Delegate GetEnableGeoMapHandler ()
		{
			if (cb_EnableGeoMap == null)
				cb_EnableGeoMap = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnableGeoMap);
			return cb_EnableGeoMap;
		}

		/// <summary>
		/// Forwards a Java EnableGeoMap call to the managed virtual method.
		/// </summary>
		static void n_EnableGeoMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.GeoFragment __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.GeoFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableGeoMap ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/method[@name='EnableGeoMap' and count(parameter)=0]"
		[Register ("EnableGeoMap", "()V", "GetEnableGeoMapHandler")]
		public virtual unsafe void EnableGeoMap ()
		{
			try {
				// Counterpart of DisableGeoMap. Its effect is visible through IsGeoMapEnabled.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("EnableGeoMap.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Connector cache for deselectMarkers. The lower-case Java name sits in the key string,
		/// and the managed name is PascalCase.
		/// </summary>
		static Delegate cb_deselectMarkers;
#pragma warning disable 0169
		static Delegate GetDeselectMarkersHandler ()
		{
			if (cb_deselectMarkers == null)
				cb_deselectMarkers = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DeselectMarkers);
			return cb_deselectMarkers;
		}

		/// <summary>
		/// Java-to-managed entry for deselectMarkers, dispatched virtually.
		/// </summary>
		static void n_DeselectMarkers (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.GeoFragment __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.GeoFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DeselectMarkers ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/method[@name='deselectMarkers' and count(parameter)=0]"
		[Register ("deselectMarkers", "()V", "GetDeselectMarkersHandler")]
		public virtual unsafe void DeselectMarkers ()
		{
			try {
				// Parameterless call, so the selection state it changes lives entirely on the Java
				// side.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("deselectMarkers.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Connector cache for refreshGeoElements.
		/// </summary>
		static Delegate cb_refreshGeoElements;
#pragma warning disable 0169
		static Delegate GetRefreshGeoElementsHandler ()
		{
			if (cb_refreshGeoElements == null)
				cb_refreshGeoElements = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RefreshGeoElements);
			return cb_refreshGeoElements;
		}

		/// <summary>
		/// Forwards a Java refreshGeoElements call to the managed virtual method.
		/// </summary>
		static void n_RefreshGeoElements (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.GeoFragment __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.GeoFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RefreshGeoElements ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/method[@name='refreshGeoElements' and count(parameter)=0]"
		[Register ("refreshGeoElements", "()V", "GetRefreshGeoElementsHandler")]
		public virtual unsafe void RefreshGeoElements ()
		{
			try {
				// Takes no element list; it works on whatever elements the Java fragment already
				// holds from SetGeoElements or the list constructor.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("refreshGeoElements.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Connector cache for setCameraTextureView. The field name spells out the View parameter
		/// type from the JNI signature.
		/// </summary>
		static Delegate cb_setCameraTextureView_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetSetCameraTextureView_Landroid_view_View_Handler ()
		{
			if (cb_setCameraTextureView_Landroid_view_View_ == null)
				cb_setCameraTextureView_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCameraTextureView_Landroid_view_View_);
			return cb_setCameraTextureView_Landroid_view_View_;
		}

		/// <summary>
		/// Receives the view as a raw handle alongside the receiver.
		/// </summary>
		static void n_SetCameraTextureView_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.GeoFragment __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.GeoFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Maps the incoming view handle to its managed View without taking ownership. A null
			// Java view arrives as null.
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCameraTextureView (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/method[@name='setCameraTextureView' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("setCameraTextureView", "(Landroid/view/View;)V", "GetSetCameraTextureView_Landroid_view_View_Handler")]
		public virtual unsafe void SetCameraTextureView (global::Android.Views.View p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The parameter is typed as a plain View, although the method name refers to a
				// texture view. Any View subclass is accepted here, and what Java does with it is
				// decided on the Java side.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCameraTextureView.(Landroid/view/View;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Connector cache for setGeoElements.
		/// </summary>
		static Delegate cb_setGeoElements_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetGeoElements_Ljava_util_List_Handler ()
		{
			if (cb_setGeoElements_Ljava_util_List_ == null)
				cb_setGeoElements_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGeoElements_Ljava_util_List_);
			return cb_setGeoElements_Ljava_util_List_;
		}

		static void n_SetGeoElements_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.GeoFragment __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.GeoFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives the override an IList built from the Java list handle. DoNotTransfer leaves
			// the reference with the Java caller.
			global::System.Collections.Generic.IList<global::Com.Teltador.AR.Geo.GeoElement> p0 = Android.Runtime.JavaList<global::Com.Teltador.AR.Geo.GeoElement>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGeoElements (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/method[@name='setGeoElements' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.teltador.ar.geo.GeoElement&gt;']]"
		[Register ("setGeoElements", "(Ljava/util/List;)V", "GetSetGeoElements_Ljava_util_List_Handler")]
		public virtual unsafe void SetGeoElements (global::System.Collections.Generic.IList<global::Com.Teltador.AR.Geo.GeoElement> p0)
		{
			// Converts the managed list to a local Java list reference outside the try, so a
			// failed conversion leaves nothing to delete.
			IntPtr native_p0 = JavaList<global::Com.Teltador.AR.Geo.GeoElement>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setGeoElements.(Ljava/util/List;)V", this, __args);
			} finally {
				// Releases the local list reference even if the Java call throws. The Java list
				// object stays alive for as long as Java code references it.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Connector cache for setGeoListener. It is reached from Java only when a managed subclass
		/// overrides SetGeoListener.
		/// </summary>
		static Delegate cb_setGeoListener_Lcom_teltador_ar_geo_IArGeoListener_;
#pragma warning disable 0169
		static Delegate GetSetGeoListener_Lcom_teltador_ar_geo_IArGeoListener_Handler ()
		{
			if (cb_setGeoListener_Lcom_teltador_ar_geo_IArGeoListener_ == null)
				cb_setGeoListener_Lcom_teltador_ar_geo_IArGeoListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGeoListener_Lcom_teltador_ar_geo_IArGeoListener_);
			return cb_setGeoListener_Lcom_teltador_ar_geo_IArGeoListener_;
		}

		static void n_SetGeoListener_Lcom_teltador_ar_geo_IArGeoListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.GeoFragment __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.GeoFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Maps the Java listener handle back to its managed interface so the override receives
			// a typed listener.
			global::Com.Teltador.AR.Geo.IArGeoListener p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.IArGeoListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGeoListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the single listener implementor shared by all seven events below. It is weak, so
		/// this field alone does not keep the implementor alive; a dead or missing target makes the
		/// next subscription create a new one.
		/// </summary>
		WeakReference weak_implementor_SetGeoListener;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/method[@name='setGeoListener' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.geo.IArGeoListener']]"
		[Register ("setGeoListener", "(Lcom/teltador/ar/geo/IArGeoListener;)V", "GetSetGeoListener_Lcom_teltador_ar_geo_IArGeoListener_Handler")]
		public virtual unsafe void SetGeoListener (global::Com.Teltador.AR.Geo.IArGeoListener p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The event accessors call this method too: with a new implementor on first
				// subscription, and with null after the last handler is removed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setGeoListener.(Lcom/teltador/ar/geo/IArGeoListener;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Connector cache for setLocationUpdateParameters, whose JNI parameter codes J and F
		/// appear in the field name.
		/// </summary>
		static Delegate cb_setLocationUpdateParameters_JF;
#pragma warning disable 0169
		static Delegate GetSetLocationUpdateParameters_JFHandler ()
		{
			if (cb_setLocationUpdateParameters_JF == null)
				cb_setLocationUpdateParameters_JF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, float>) n_SetLocationUpdateParameters_JF);
			return cb_setLocationUpdateParameters_JF;
		}

		/// <summary>
		/// The long and float arrive unconverted as primitives and are passed straight to the
		/// virtual method.
		/// </summary>
		static void n_SetLocationUpdateParameters_JF (IntPtr jnienv, IntPtr native__this, long p0, float p1)
		{
			global::Com.Teltador.AR.Geo.GeoFragment __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.GeoFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLocationUpdateParameters (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/method[@name='setLocationUpdateParameters' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='float']]"
		[Register ("setLocationUpdateParameters", "(JF)V", "GetSetLocationUpdateParameters_JFHandler")]
		public virtual unsafe void SetLocationUpdateParameters (long p0, float p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// J in "(JF)V" is the Java long and F the float. The slot order must match, since
				// JNI reads the values by position.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLocationUpdateParameters.(JF)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Connector cache for setMarkerViewAdapters. Its name encodes both adapter parameters from
		/// the signature.
		/// </summary>
		static Delegate cb_setMarkerViewAdapters_Lcom_teltador_ar_geo_MarkerViewAdapter_Lcom_teltador_ar_geo_MarkerViewAdapter_;
#pragma warning disable 0169
		static Delegate GetSetMarkerViewAdapters_Lcom_teltador_ar_geo_MarkerViewAdapter_Lcom_teltador_ar_geo_MarkerViewAdapter_Handler ()
		{
			if (cb_setMarkerViewAdapters_Lcom_teltador_ar_geo_MarkerViewAdapter_Lcom_teltador_ar_geo_MarkerViewAdapter_ == null)
				cb_setMarkerViewAdapters_Lcom_teltador_ar_geo_MarkerViewAdapter_Lcom_teltador_ar_geo_MarkerViewAdapter_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMarkerViewAdapters_Lcom_teltador_ar_geo_MarkerViewAdapter_Lcom_teltador_ar_geo_MarkerViewAdapter_);
			return cb_setMarkerViewAdapters_Lcom_teltador_ar_geo_MarkerViewAdapter_Lcom_teltador_ar_geo_MarkerViewAdapter_;
		}

		/// <summary>
		/// Receives two adapter handles and maps each one separately, so either can be null on its
		/// own.
		/// </summary>
		static void n_SetMarkerViewAdapters_Lcom_teltador_ar_geo_MarkerViewAdapter_Lcom_teltador_ar_geo_MarkerViewAdapter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Teltador.AR.Geo.GeoFragment __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.GeoFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.MarkerViewAdapter p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.MarkerViewAdapter> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.MarkerViewAdapter p1 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.MarkerViewAdapter> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetMarkerViewAdapters (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo']/class[@name='GeoFragment']/method[@name='setMarkerViewAdapters' and count(parameter)=2 and parameter[1][@type='com.teltador.ar.geo.MarkerViewAdapter'] and parameter[2][@type='com.teltador.ar.geo.MarkerViewAdapter']]"
		[Register ("setMarkerViewAdapters", "(Lcom/teltador/ar/geo/MarkerViewAdapter;Lcom/teltador/ar/geo/MarkerViewAdapter;)V", "GetSetMarkerViewAdapters_Lcom_teltador_ar_geo_MarkerViewAdapter_Lcom_teltador_ar_geo_MarkerViewAdapter_Handler")]
		public virtual unsafe void SetMarkerViewAdapters (global::Com.Teltador.AR.Geo.MarkerViewAdapter p0, global::Com.Teltador.AR.Geo.MarkerViewAdapter p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Each adapter is packed on its own: a null adapter becomes a null reference in
				// its slot and leaves the other slot unchanged. The order matches the
				// three-argument constructor's adapter parameters.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMarkerViewAdapters.(Lcom/teltador/ar/geo/MarkerViewAdapter;Lcom/teltador/ar/geo/MarkerViewAdapter;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// When no live implementor exists, add creates one, installs it with SetGeoListener and
		/// then appends the handler. Remove detaches the handler and, once __IsEmpty reports no
		/// handlers left, calls SetGeoListener(null). For example, subscribe MapReady, then this
		/// event: one SetGeoListener call happens; unsubscribe both and the listener is cleared
		/// only after the second removal.
		/// </summary>
		public event EventHandler<global::Com.Teltador.AR.Geo.CompassAccuracyChangedEventArgs> CompassAccuracyChanged {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Teltador.AR.Geo.IArGeoListener, global::Com.Teltador.AR.Geo.IArGeoListenerImplementor> (
						ref weak_implementor_SetGeoListener,
						__CreateIArGeoListenerImplementor,
						SetGeoListener,
						__h => __h.OnCompassAccuracyChangedHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Teltador.AR.Geo.IArGeoListener, global::Com.Teltador.AR.Geo.IArGeoListenerImplementor> (
						ref weak_implementor_SetGeoListener,
						global::Com.Teltador.AR.Geo.IArGeoListenerImplementor.__IsEmpty,
						__v => SetGeoListener (null),
						__h => __h.OnCompassAccuracyChangedHandler -= value);
			}
		}

		/// <summary>
		/// Parameterless event on the same shared implementor. Subscribing here alone still
		/// installs the full Java listener.
		/// </summary>
		public event EventHandler GeoBringInterfaceOnTop {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Teltador.AR.Geo.IArGeoListener, global::Com.Teltador.AR.Geo.IArGeoListenerImplementor> (
						ref weak_implementor_SetGeoListener,
						__CreateIArGeoListenerImplementor,
						SetGeoListener,
						__h => __h.OnGeoBringInterfaceOnTopHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Teltador.AR.Geo.IArGeoListener, global::Com.Teltador.AR.Geo.IArGeoListenerImplementor> (
						ref weak_implementor_SetGeoListener,
						global::Com.Teltador.AR.Geo.IArGeoListenerImplementor.__IsEmpty,
						__v => SetGeoListener (null),
						__h => __h.OnGeoBringInterfaceOnTopHandler -= value);
			}
		}

		/// <summary>
		/// Shares the same implementor as the other events. Handlers are kept per callback, so
		/// removing this one leaves the others wired.
		/// </summary>
		public event EventHandler<global::Com.Teltador.AR.Geo.GeoElementClickedEventArgs> GeoElementClicked {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Teltador.AR.Geo.IArGeoListener, global::Com.Teltador.AR.Geo.IArGeoListenerImplementor> (
						ref weak_implementor_SetGeoListener,
						__CreateIArGeoListenerImplementor,
						SetGeoListener,
						__h => __h.OnGeoElementClickedHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Teltador.AR.Geo.IArGeoListener, global::Com.Teltador.AR.Geo.IArGeoListenerImplementor> (
						ref weak_implementor_SetGeoListener,
						global::Com.Teltador.AR.Geo.IArGeoListenerImplementor.__IsEmpty,
						__v => SetGeoListener (null),
						__h => __h.OnGeoElementClickedHandler -= value);
			}
		}

		/// <summary>
		/// The same add and remove path applies: only the first add across all seven events calls
		/// SetGeoListener with a fresh implementor.
		/// </summary>
		public event EventHandler<global::Com.Teltador.AR.Geo.GeolocationChangedEventArgs> GeolocationChanged {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Teltador.AR.Geo.IArGeoListener, global::Com.Teltador.AR.Geo.IArGeoListenerImplementor> (
						ref weak_implementor_SetGeoListener,
						__CreateIArGeoListenerImplementor,
						SetGeoListener,
						__h => __h.OnGeolocationChangedHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Teltador.AR.Geo.IArGeoListener, global::Com.Teltador.AR.Geo.IArGeoListenerImplementor> (
						ref weak_implementor_SetGeoListener,
						global::Com.Teltador.AR.Geo.IArGeoListenerImplementor.__IsEmpty,
						__v => SetGeoListener (null),
						__h => __h.OnGeolocationChangedHandler -= value);
			}
		}

		/// <summary>
		/// Plain EventHandler with no custom arguments, attached to the OnMapOrCameraClickedHandler
		/// field of the shared implementor.
		/// </summary>
		public event EventHandler MapOrCameraClicked {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Teltador.AR.Geo.IArGeoListener, global::Com.Teltador.AR.Geo.IArGeoListenerImplementor> (
						ref weak_implementor_SetGeoListener,
						__CreateIArGeoListenerImplementor,
						SetGeoListener,
						__h => __h.OnMapOrCameraClickedHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Teltador.AR.Geo.IArGeoListener, global::Com.Teltador.AR.Geo.IArGeoListenerImplementor> (
						ref weak_implementor_SetGeoListener,
						global::Com.Teltador.AR.Geo.IArGeoListenerImplementor.__IsEmpty,
						__v => SetGeoListener (null),
						__h => __h.OnMapOrCameraClickedHandler -= value);
			}
		}

		/// <summary>
		/// Adding this handler after a listener was cleared creates a new implementor, because
		/// removing the last handler drops the stored reference.
		/// </summary>
		public event EventHandler<global::Com.Teltador.AR.Geo.MapReadyEventArgs> MapReady {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Teltador.AR.Geo.IArGeoListener, global::Com.Teltador.AR.Geo.IArGeoListenerImplementor> (
						ref weak_implementor_SetGeoListener,
						__CreateIArGeoListenerImplementor,
						SetGeoListener,
						__h => __h.OnMapReadyHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Teltador.AR.Geo.IArGeoListener, global::Com.Teltador.AR.Geo.IArGeoListenerImplementor> (
						ref weak_implementor_SetGeoListener,
						global::Com.Teltador.AR.Geo.IArGeoListenerImplementor.__IsEmpty,
						__v => SetGeoListener (null),
						__h => __h.OnMapReadyHandler -= value);
			}
		}

		/// <summary>
		/// Attaches to SensorsMissingHandler, which has no On prefix unlike the other implementor
		/// fields. That name must be kept as it stands.
		/// </summary>
		public event EventHandler<global::Com.Teltador.AR.Geo.SensorsMissingEventArgs> SensorsMissing {
			add {
				Java.Interop.EventHelper.AddEventHandler<global::Com.Teltador.AR.Geo.IArGeoListener, global::Com.Teltador.AR.Geo.IArGeoListenerImplementor> (
						ref weak_implementor_SetGeoListener,
						__CreateIArGeoListenerImplementor,
						SetGeoListener,
						__h => __h.SensorsMissingHandler += value);
			}
			remove {
				Java.Interop.EventHelper.RemoveEventHandler<global::Com.Teltador.AR.Geo.IArGeoListener, global::Com.Teltador.AR.Geo.IArGeoListenerImplementor> (
						ref weak_implementor_SetGeoListener,
						global::Com.Teltador.AR.Geo.IArGeoListenerImplementor.__IsEmpty,
						__v => SetGeoListener (null),
						__h => __h.SensorsMissingHandler -= value);
			}
		}

		/// <summary>
		/// Factory passed to every event's add accessor. It runs only when no live implementor is
		/// stored and hands this fragment to the new implementor's constructor.
		/// </summary>
		IArGeoListenerImplementor __CreateIArGeoListenerImplementor ()
		{
			return new IArGeoListenerImplementor (this);
		}
	}
}
