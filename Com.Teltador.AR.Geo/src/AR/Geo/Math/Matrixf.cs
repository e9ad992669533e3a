/*
 * Wraps a Java float-matrix class so C# can use it through JNI; no matrix data is held in managed
 * memory, and each read or call goes to the Java object as it is at that moment. The nine float
 * fields, the five static fields, the constructors and the operations each look up their Java
 * member by a "name.descriptor" string in the shared _members table. Arguments are packed into
 * JniArgumentValue slots and passed to the matching Invoke call. The reverse path runs when Java
 * calls a method that a managed subclass overrides: the Get...Handler named in each Register
 * attribute supplies a cached delegate to the n_ method, which wraps the JNI handles and
 * dispatches virtually. Float arrays are copied into a fresh Java array before a call and copied
 * back afterwards, so writes on either side reach the caller's array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Teltador.AR.Geo.Math
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']"
	[global::Android.Runtime.Register ("com/teltador/ar/geo/math/Matrixf", DoNotGenerateAcw=true)]
	public class Matrixf : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/field[@name='dir']"
		[Register ("dir")]
		public static global::Com.Teltador.AR.Geo.Math.Point3F Dir {
			// Reads the Java static field on every access rather than caching it, so a change made
			// on the Java side shows up on the next read. The text after the dot is the JNI type
			// descriptor of the field and must match the Java declaration. TransferLocalRef hands
			// the local reference from GetObjectValue to the wrapper, which releases it, so
			// repeated reads do not pile up references. A null Java field gives a zero handle, and
			// the getter returns null.
			get {
				const string __id = "dir.Lcom/teltador/ar/geo/math/Point3F;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/field[@name='right']"
		[Register ("right")]
		public static global::Com.Teltador.AR.Geo.Math.Point3F Right {
			// Same read path as Dir. The wrapper refers to the Java object held in the static
			// field, so changing that object through the wrapper changes what every later read of
			// Right returns.
			get {
				const string __id = "right.Lcom/teltador/ar/geo/math/Point3F;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/field[@name='tmp']"
		[Register ("tmp")]
		public static global::Com.Teltador.AR.Geo.Math.Matrixf Tmp {
			// This static field holds a Matrixf rather than a Point3F, so its descriptor names
			// this class. Every caller reading Tmp gets a wrapper for the one object stored in
			// that Java field, so changes made through it are shared.
			get {
				const string __id = "tmp.Lcom/teltador/ar/geo/math/Matrixf;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/field[@name='up']"
		[Register ("up")]
		public static global::Com.Teltador.AR.Geo.Math.Point3F Up {
			// Same read path as Dir, for the Java static field up.
			get {
				const string __id = "up.Lcom/teltador/ar/geo/math/Point3F;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/field[@name='worldUp']"
		[Register ("worldUp")]
		public static global::Com.Teltador.AR.Geo.Math.Point3F WorldUp {
			// Same read path as Dir, for the Java static field worldUp.
			get {
				const string __id = "worldUp.Lcom/teltador/ar/geo/math/Point3F;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/field[@name='a1']"
		[Register ("a1")]
		public float A1 {
			// Each read makes a JNI round trip and returns the float stored in the Java object at
			// that moment. "a1.F" is the field name followed by F, the JNI code for float. Both
			// parts must match the Java field, or the lookup fails at run time.
			get {
				const string __id = "a1.F";
				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			// Writes directly into the Java field. There is no managed copy to keep in step, so
			// any Java code that reads the field afterwards sees the new value.
			set {
				const string __id = "a1.F";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/field[@name='a2']"
		[Register ("a2")]
		public float A2 {
			// Same round trip as A1. When copying this block for another field, change the name in
			// the get and set descriptor strings together, or the two accessors will touch
			// different Java fields.
			get {
				const string __id = "a2.F";
				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			// Writes a2 in the Java object directly, as A1's setter does.
			set {
				const string __id = "a2.F";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/field[@name='a3']"
		[Register ("a3")]
		public float A3 {
			// Reads a3 from the Java object on each access, as A1 does.
			get {
				const string __id = "a3.F";
				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "a3.F";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/field[@name='b1']"
		[Register ("b1")]
		public float B1 {
			// Reads b1 from the Java object on each access. The descriptor's F must stay in step
			// with GetSingleValue, since a float field read through another typed getter would not
			// match.
			get {
				const string __id = "b1.F";
				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "b1.F";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/field[@name='b2']"
		[Register ("b2")]
		public float B2 {
			// Reads b2 from the Java object on each access, as A1 does.
			get {
				const string __id = "b2.F";
				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "b2.F";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/field[@name='b3']"
		[Register ("b3")]
		public float B3 {
			// Reads b3 from the Java object on each access, as A1 does.
			get {
				const string __id = "b3.F";
				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "b3.F";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/field[@name='c1']"
		[Register ("c1")]
		public float C1 {
			// Reads c1 from the Java object on each access, as A1 does.
			get {
				const string __id = "c1.F";
				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "c1.F";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/field[@name='c2']"
		[Register ("c2")]
		public float C2 {
			// Reads c2 from the Java object on each access, as A1 does.
			get {
				const string __id = "c2.F";
				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			set {
				const string __id = "c2.F";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/field[@name='c3']"
		[Register ("c3")]
		public float C3 {
			// Reads c3 from the Java object on each access, as A1 does.
			get {
				const string __id = "c3.F";
				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			set {
				// Writes c3 directly into the Java object. Setting the nine fields one at a time
				// costs nine JNI calls, while the nine-float Set sends all the values in one call.
				const string __id = "c3.F";
				try {
					
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// JNI handle of the Java class, resolved through _members. The new modifier hides the
		/// inherited member of the same name, so code in this type refers to Matrixf's class and
		/// not to the base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning this type's table makes code in the base class that works through
		/// JniPeerMembers look up fields and methods on Matrixf.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime where this wrapper's own members stop.
		/// When the object's real type is a managed subclass, calls can then go to the Java body
		/// non-virtually instead of looping back into a managed override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists; no Java
		/// constructor runs. transfer says whether the wrapper takes over the reference in
		/// javaReference or leaves it with the caller.
		/// </summary>
		protected Matrixf (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/constructor[@name='Matrixf' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Matrixf () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle at this point means the Java object already exists. That happens
			// when Java constructed an instance of a managed subclass and the runtime is now
			// running the managed side, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance creates the Java object; passing GetType() lets a managed
				// subclass get its own Java type. SetHandle binds the returned local reference to
				// this wrapper, and FinishCreateInstance completes construction against that
				// handle. The handle must be set before the last call, so the three steps must
				// stay in this order.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/constructor[@name='Matrixf' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.geo.math.Matrixf']]"
		[Register (".ctor", "(Lcom/teltador/ar/geo/math/Matrixf;)V", "")]
		public unsafe Matrixf (global::Com.Teltador.AR.Geo.Math.Matrixf p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the parameterless constructor, for the Java constructor that takes
			// another Matrixf.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One argument slot holds p0's handle. A null p0 is passed as a Java null, and the
				// Java constructor decides what to do with it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/teltador/ar/geo/math/Matrixf;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// The same argument block goes to FinishCreateInstance, so a constructor that runs
				// at that stage also receives p0.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/teltador/ar/geo/math/Matrixf;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate Java uses to call back into Add. It is built on the first request
		/// and reused after that.
		/// </summary>
		static Delegate cb_add_Lcom_teltador_ar_geo_math_Matrixf_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Add names this method. The runtime asks it for the callback
		/// when a managed subclass overriding Add is registered with Java.
		/// JNINativeWrapper.CreateDelegate wraps n_Add so that a managed exception is passed back
		/// through JNI instead of escaping.
		/// </summary>
		static Delegate GetAdd_Lcom_teltador_ar_geo_math_Matrixf_Handler ()
		{
			if (cb_add_Lcom_teltador_ar_geo_math_Matrixf_ == null)
				cb_add_Lcom_teltador_ar_geo_math_Matrixf_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Add_Lcom_teltador_ar_geo_math_Matrixf_);
			return cb_add_Lcom_teltador_ar_geo_math_Matrixf_;
		}

		/// <summary>
		/// Called from Java. It finds the managed wrappers for the receiver and the argument
		/// without taking ownership of either reference, because JNI owns those for the duration of
		/// the call. It then calls Add virtually so a managed override runs.
		/// </summary>
		static void n_Add_Lcom_teltador_ar_geo_math_Matrixf_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Matrixf p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Add (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.geo.math.Matrixf']]"
		[Register ("add", "(Lcom/teltador/ar/geo/math/Matrixf;)V", "GetAdd_Lcom_teltador_ar_geo_math_Matrixf_Handler")]
		public virtual unsafe void Add (global::Com.Teltador.AR.Geo.Math.Matrixf p0)
		{
			// Passes the other matrix by its JNI handle. The Java method returns nothing, so its
			// effect shows only in the state of the Java objects, which callers read back through
			// the fields or Get.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// InvokeVirtualVoidMethod calls the Java method virtually when this object's type
				// is exactly Matrixf and non-virtually otherwise. That way a managed override of
				// Add that calls base.Add reaches the Java body instead of entering itself again.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("add.(Lcom/teltador/ar/geo/math/Matrixf;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for adj, built on the first request.
		/// </summary>
		static Delegate cb_adj;
#pragma warning disable 0169
		static Delegate GetAdjHandler ()
		{
			if (cb_adj == null)
				cb_adj = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Adj);
			return cb_adj;
		}

		/// <summary>
		/// Called from Java. With no arguments, only the receiver is resolved before the virtual
		/// call.
		/// </summary>
		static void n_Adj (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Adj ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='adj' and count(parameter)=0]"
		[Register ("adj", "()V", "GetAdjHandler")]
		public virtual unsafe void Adj ()
		{
			try {
				// The Java method takes no arguments, so null is passed in place of an argument
				// block.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("adj.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for det.
		/// </summary>
		static Delegate cb_det;
#pragma warning disable 0169
		static Delegate GetDetHandler ()
		{
			// The delegate's return type is float, so the value returned by a managed override
			// goes back to Java as the JNI float result.
			if (cb_det == null)
				cb_det = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_Det);
			return cb_det;
		}

		static float n_Det (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch here lets a managed subclass decide the value Java receives.
			return __this.Det ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='det' and count(parameter)=0]"
		[Register ("det", "()F", "GetDetHandler")]
		public virtual unsafe float Det ()
		{
			try {
				// The float comes straight back from the JNI call. Nothing is kept on the managed
				// side, so each call is a new round trip to the Java method.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod ("det.()F", this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for the Matrixf overload of equals.
		/// </summary>
		static Delegate cb_equals_Lcom_teltador_ar_geo_math_Matrixf_;
#pragma warning disable 0169
		static Delegate GetEquals_Lcom_teltador_ar_geo_math_Matrixf_Handler ()
		{
			if (cb_equals_Lcom_teltador_ar_geo_math_Matrixf_ == null)
				cb_equals_Lcom_teltador_ar_geo_math_Matrixf_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Equals_Lcom_teltador_ar_geo_math_Matrixf_);
			return cb_equals_Lcom_teltador_ar_geo_math_Matrixf_;
		}

		/// <summary>
		/// Called from Java. It wraps both handles and returns the override's bool as the JNI
		/// boolean result.
		/// </summary>
		static bool n_Equals_Lcom_teltador_ar_geo_math_Matrixf_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Matrixf p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Equals (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='equals' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.geo.math.Matrixf']]"
		[Register ("equals", "(Lcom/teltador/ar/geo/math/Matrixf;)Z", "GetEquals_Lcom_teltador_ar_geo_math_Matrixf_Handler")]
		public virtual unsafe bool Equals (global::Com.Teltador.AR.Geo.Math.Matrixf p0)
		{
			// This overload takes a Matrixf and is separate from the inherited Equals(object). An
			// argument typed as Matrixf picks this one, while an argument typed as object goes to
			// the inherited method.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is passed as a Java null, and the Java method decides the result for
				// it.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("equals.(Lcom/teltador/ar/geo/math/Matrixf;)Z", this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for get with a float array.
		/// </summary>
		static Delegate cb_get_arrayF;
#pragma warning disable 0169
		static Delegate GetGet_arrayFHandler ()
		{
			if (cb_get_arrayF == null)
				cb_get_arrayF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Get_arrayF);
			return cb_get_arrayF;
		}

		/// <summary>
		/// Called from Java. The Java array is copied into a new managed float array before Get
		/// runs, and copied back afterwards, so values an override writes reach the Java caller's
		/// array. For example, a length-9 Java array becomes a managed float[9], the override fills
		/// it, and all nine values are copied back. A null Java array gives null, and the copy-back
		/// is skipped.
		/// </summary>
		static void n_Get_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			float[] p0 = (float[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.Get (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='get' and count(parameter)=1 and parameter[1][@type='float[]']]"
		[Register ("get", "([F)V", "GetGet_arrayFHandler")]
		public virtual unsafe void Get (float[] p0)
		{
			// NewArray copies p0 into a fresh Java float array of the same length. Whatever the
			// Java method writes lands in that copy, not in p0 itself.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("get.([F)V", this, __args);
			} finally {
				// The copy-back is what makes Get work as an output parameter; without it p0 would
				// keep its old values. The local reference is freed here so a long-running thread
				// does not gather one per call. When p0 is null, no Java array was made and both
				// steps are skipped.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for invert.
		/// </summary>
		static Delegate cb_invert;
#pragma warning disable 0169
		static Delegate GetInvertHandler ()
		{
			if (cb_invert == null)
				cb_invert = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Invert);
			return cb_invert;
		}

		/// <summary>
		/// Called from Java. It resolves the receiver and calls Invert virtually so an override
		/// runs.
		/// </summary>
		static void n_Invert (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Invert ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='invert' and count(parameter)=0]"
		[Register ("invert", "()V", "GetInvertHandler")]
		public virtual unsafe void Invert ()
		{
			try {
				// Calls the Java method with no arguments. Any change shows up in the Java
				// object's fields, which the A1 to C3 accessors read back.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("invert.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for mult with a float argument.
		/// </summary>
		static Delegate cb_mult_F;
#pragma warning disable 0169
		static Delegate GetMult_FHandler ()
		{
			if (cb_mult_F == null)
				cb_mult_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_Mult_F);
			return cb_mult_F;
		}

		/// <summary>
		/// Called from Java. The float arrives as a plain value, so only the receiver needs
		/// wrapping.
		/// </summary>
		static void n_Mult_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Mult (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='mult' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("mult", "(F)V", "GetMult_FHandler")]
		public virtual unsafe void Mult (float p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// For example, Mult(2f) puts 2f in the single slot and calls the Java method whose
				// descriptor (F)V means one float in and nothing returned.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("mult.(F)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for prod.
		/// </summary>
		static Delegate cb_prod_Lcom_teltador_ar_geo_math_Matrixf_;
#pragma warning disable 0169
		static Delegate GetProd_Lcom_teltador_ar_geo_math_Matrixf_Handler ()
		{
			if (cb_prod_Lcom_teltador_ar_geo_math_Matrixf_ == null)
				cb_prod_Lcom_teltador_ar_geo_math_Matrixf_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Prod_Lcom_teltador_ar_geo_math_Matrixf_);
			return cb_prod_Lcom_teltador_ar_geo_math_Matrixf_;
		}

		/// <summary>
		/// Called from Java. It wraps the receiver and the other matrix without taking ownership of
		/// either reference, then calls Prod virtually.
		/// </summary>
		static void n_Prod_Lcom_teltador_ar_geo_math_Matrixf_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Matrixf p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Prod (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='prod' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.geo.math.Matrixf']]"
		[Register ("prod", "(Lcom/teltador/ar/geo/math/Matrixf;)V", "GetProd_Lcom_teltador_ar_geo_math_Matrixf_Handler")]
		public virtual unsafe void Prod (global::Com.Teltador.AR.Geo.Math.Matrixf p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the other matrix by handle, or a Java null when p0 is null. The result is
				// left in the Java objects, since the method returns nothing.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("prod.(Lcom/teltador/ar/geo/math/Matrixf;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for the Matrixf overload of set.
		/// </summary>
		static Delegate cb_set_Lcom_teltador_ar_geo_math_Matrixf_;
#pragma warning disable 0169
		static Delegate GetSet_Lcom_teltador_ar_geo_math_Matrixf_Handler ()
		{
			if (cb_set_Lcom_teltador_ar_geo_math_Matrixf_ == null)
				cb_set_Lcom_teltador_ar_geo_math_Matrixf_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Set_Lcom_teltador_ar_geo_math_Matrixf_);
			return cb_set_Lcom_teltador_ar_geo_math_Matrixf_;
		}

		static void n_Set_Lcom_teltador_ar_geo_math_Matrixf_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Matrixf p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls virtually so a managed override of this Set overload receives the Java call.
			__this.Set (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='set' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.geo.math.Matrixf']]"
		[Register ("set", "(Lcom/teltador/ar/geo/math/Matrixf;)V", "GetSet_Lcom_teltador_ar_geo_math_Matrixf_Handler")]
		public virtual unsafe void Set (global::Com.Teltador.AR.Geo.Math.Matrixf p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the source matrix by handle. Each Set overload has its own descriptor,
				// and this one picks the Java set that takes a Matrixf.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("set.(Lcom/teltador/ar/geo/math/Matrixf;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for set with nine floats.
		/// </summary>
		static Delegate cb_set_FFFFFFFFF;
#pragma warning disable 0169
		static Delegate GetSet_FFFFFFFFFHandler ()
		{
			if (cb_set_FFFFFFFFF == null)
				cb_set_FFFFFFFFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float, float, float, float, float, float, float>) n_Set_FFFFFFFFF);
			return cb_set_FFFFFFFFF;
		}

		/// <summary>
		/// Called from Java with the nine floats as separate JNI arguments. They are forwarded to
		/// the managed overload in the same order.
		/// </summary>
		static void n_Set_FFFFFFFFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2, float p3, float p4, float p5, float p6, float p7, float p8)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0, p1, p2, p3, p4, p5, p6, p7, p8);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='set' and count(parameter)=9 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float'] and parameter[5][@type='float'] and parameter[6][@type='float'] and parameter[7][@type='float'] and parameter[8][@type='float'] and parameter[9][@type='float']]"
		[Register ("set", "(FFFFFFFFF)V", "GetSet_FFFFFFFFFHandler")]
		public virtual unsafe void Set (float p0, float p1, float p2, float p3, float p4, float p5, float p6, float p7, float p8)
		{
			try {
				// Nine slots are filled in parameter order, p0 at index 0 through p8 at index 8,
				// matching the nine F codes in the descriptor. Reordering these assignments would
				// change which value the Java method receives in each position.
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (p7);
				__args [8] = new JniArgumentValue (p8);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("set.(FFFFFFFFF)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for set with a float array.
		/// </summary>
		static Delegate cb_set_arrayF;
#pragma warning disable 0169
		static Delegate GetSet_arrayFHandler ()
		{
			if (cb_set_arrayF == null)
				cb_set_arrayF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Set_arrayF);
			return cb_set_arrayF;
		}

		static void n_Set_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Called from Java. It uses the same copy-in and copy-back of the array as
			// n_Get_arrayF.
			float[] p0 = (float[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.Set (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='set' and count(parameter)=1 and parameter[1][@type='float[]']]"
		[Register ("set", "([F)V", "GetSet_arrayFHandler")]
		public virtual unsafe void Set (float[] p0)
		{
			// p0 is copied into a fresh Java array. The length the Java method expects is not
			// checked here.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("set.([F)V", this, __args);
			} finally {
				// Same copy-back as in Get, so any change the Java method makes to its copy of the
				// array is written into p0 as well. A null p0 skips both the copy and the release.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for toAt.
		/// </summary>
		static Delegate cb_toAt_Lcom_teltador_ar_geo_math_Point3F_Lcom_teltador_ar_geo_math_Point3F_;
#pragma warning disable 0169
		static Delegate GetToAt_Lcom_teltador_ar_geo_math_Point3F_Lcom_teltador_ar_geo_math_Point3F_Handler ()
		{
			if (cb_toAt_Lcom_teltador_ar_geo_math_Point3F_Lcom_teltador_ar_geo_math_Point3F_ == null)
				cb_toAt_Lcom_teltador_ar_geo_math_Point3F_Lcom_teltador_ar_geo_math_Point3F_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ToAt_Lcom_teltador_ar_geo_math_Point3F_Lcom_teltador_ar_geo_math_Point3F_);
			return cb_toAt_Lcom_teltador_ar_geo_math_Point3F_Lcom_teltador_ar_geo_math_Point3F_;
		}

		/// <summary>
		/// Called from Java. It looks up wrappers for the two Point3F arguments; neither lookup
		/// takes ownership of its reference.
		/// </summary>
		static void n_ToAt_Lcom_teltador_ar_geo_math_Point3F_Lcom_teltador_ar_geo_math_Point3F_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Point3F p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Point3F p1 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ToAt (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='toAt' and count(parameter)=2 and parameter[1][@type='com.teltador.ar.geo.math.Point3F'] and parameter[2][@type='com.teltador.ar.geo.math.Point3F']]"
		[Register ("toAt", "(Lcom/teltador/ar/geo/math/Point3F;Lcom/teltador/ar/geo/math/Point3F;)V", "GetToAt_Lcom_teltador_ar_geo_math_Point3F_Lcom_teltador_ar_geo_math_Point3F_Handler")]
		public virtual unsafe void ToAt (global::Com.Teltador.AR.Geo.Math.Point3F p0, global::Com.Teltador.AR.Geo.Math.Point3F p1)
		{
			try {
				// Two slots, filled in declaration order, each holding a Java null when its
				// argument is null. Swapping them would swap the two points the Java method
				// receives.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toAt.(Lcom/teltador/ar/geo/math/Point3F;Lcom/teltador/ar/geo/math/Point3F;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for toEulerAngles.
		/// </summary>
		static Delegate cb_toEulerAngles_arrayF;
#pragma warning disable 0169
		static Delegate GetToEulerAngles_arrayFHandler ()
		{
			if (cb_toEulerAngles_arrayF == null)
				cb_toEulerAngles_arrayF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ToEulerAngles_arrayF);
			return cb_toEulerAngles_arrayF;
		}

		/// <summary>
		/// Called from Java. The Java array is copied into a managed one before the override runs
		/// and copied back after it, so the override's output reaches the Java caller.
		/// </summary>
		static void n_ToEulerAngles_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			float[] p0 = (float[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.ToEulerAngles (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='toEulerAngles' and count(parameter)=1 and parameter[1][@type='float[]']]"
		[Register ("toEulerAngles", "([F)V", "GetToEulerAngles_arrayFHandler")]
		public virtual unsafe void ToEulerAngles (float[] p0)
		{
			// The array acts as an output buffer: after the call, p0 holds whatever the Java
			// method left in its copy. The Java method sets the length it needs; nothing here
			// checks it.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toEulerAngles.([F)V", this, __args);
			} finally {
				// The copy-back is what fills p0, and the local reference is released afterwards.
				// A null p0 skips both steps.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for toIdentity.
		/// </summary>
		static Delegate cb_toIdentity;
#pragma warning disable 0169
		static Delegate GetToIdentityHandler ()
		{
			if (cb_toIdentity == null)
				cb_toIdentity = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ToIdentity);
			return cb_toIdentity;
		}

		static void n_ToIdentity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ToIdentity ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='toIdentity' and count(parameter)=0]"
		[Register ("toIdentity", "()V", "GetToIdentityHandler")]
		public virtual unsafe void ToIdentity ()
		{
			try {
				// Takes no arguments. The new state lives in the Java object and is read back
				// through the field accessors or Get.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toIdentity.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for toScale.
		/// </summary>
		static Delegate cb_toScale_F;
#pragma warning disable 0169
		static Delegate GetToScale_FHandler ()
		{
			if (cb_toScale_F == null)
				cb_toScale_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ToScale_F);
			return cb_toScale_F;
		}

		static void n_ToScale_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ToScale (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='toScale' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("toScale", "(F)V", "GetToScale_FHandler")]
		public virtual unsafe void ToScale (float p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The float is passed as it is; its meaning is set by the Java method.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toScale.(F)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for toXRot.
		/// </summary>
		static Delegate cb_toXRot_F;
#pragma warning disable 0169
		static Delegate GetToXRot_FHandler ()
		{
			if (cb_toXRot_F == null)
				cb_toXRot_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ToXRot_F);
			return cb_toXRot_F;
		}

		static void n_ToXRot_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ToXRot (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='toXRot' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("toXRot", "(F)V", "GetToXRot_FHandler")]
		public virtual unsafe void ToXRot (float p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The float is passed unchanged. The unit the Java method expects is not stated or
				// converted here.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toXRot.(F)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for toYRot.
		/// </summary>
		static Delegate cb_toYRot_F;
#pragma warning disable 0169
		static Delegate GetToYRot_FHandler ()
		{
			if (cb_toYRot_F == null)
				cb_toYRot_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ToYRot_F);
			return cb_toYRot_F;
		}

		static void n_ToYRot_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ToYRot (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='toYRot' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("toYRot", "(F)V", "GetToYRot_FHandler")]
		public virtual unsafe void ToYRot (float p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Same single-float call as ToXRot, using the toYRot descriptor.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toYRot.(F)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for toZRot.
		/// </summary>
		static Delegate cb_toZRot_F;
#pragma warning disable 0169
		static Delegate GetToZRot_FHandler ()
		{
			if (cb_toZRot_F == null)
				cb_toZRot_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ToZRot_F);
			return cb_toZRot_F;
		}

		static void n_ToZRot_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ToZRot (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='toZRot' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("toZRot", "(F)V", "GetToZRot_FHandler")]
		public virtual unsafe void ToZRot (float p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Same single-float call as ToXRot, using the toZRot descriptor.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toZRot.(F)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached Java-to-managed delegate for transpose.
		/// </summary>
		static Delegate cb_transpose;
#pragma warning disable 0169
		static Delegate GetTransposeHandler ()
		{
			if (cb_transpose == null)
				cb_transpose = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Transpose);
			return cb_transpose;
		}

		static void n_Transpose (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.Math.Matrixf __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Transpose ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrixf']/method[@name='transpose' and count(parameter)=0]"
		[Register ("transpose", "()V", "GetTransposeHandler")]
		public virtual unsafe void Transpose ()
		{
			try {
				// Takes no arguments and works on the Java object, so the result is read back
				// through the fields or Get.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("transpose.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// The single lookup table for all the fields, methods and constructors above. It is keyed
		/// by the Java class path and the managed type, and it turns each "name.descriptor" string
		/// into a JNI ID. Because it is a static initializer, it is ready before any member of the
		/// type runs. A wrong class path would make every lookup in this type fail.
		/// </summary>
		internal static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("com/teltador/ar/geo/math/Matrixf", typeof (global::Com.Teltador.AR.Geo.Math.Matrixf));
	}
}
