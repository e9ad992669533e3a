/*
 * Exposes a Java matrix class to C# by routing every field, constructor and method through JNI, so
 * the Java object holds all the state and the managed object holds only a handle to it. The
 * properties A1 through C3 read and write the Java instance fields on every access, and the static
 * properties fetch Java static objects each time they are read. Each public method packs its
 * arguments into a JNI argument block and invokes the Java method by name and signature, copying
 * non-null arrays back afterwards. The static handler and n_ method pairs run the other way,
 * letting Java call into C# so that overrides in C# subclasses take effect. All lookups go through
 * the shared _members table, which is built when the type initializes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Teltador.AR.Geo.Math {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrix']"
	[global::Android.Runtime.Register ("com/teltador/ar/geo/math/Matrix", DoNotGenerateAcw=true)]
	public class Matrix : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrix']/field[@name='a1']"
		[Register ("a1")]
		public double A1 {
			// Nothing is cached on the managed side. Each read makes a JNI call that fetches the
			// current double in the Java field a1, so a value written by Java code is seen at
			// once. The "a1.D" key pairs the field name with its JNI type D, and that type has to
			// match the double accessor used here.
			get {
				double __ret = _members.InstanceFields.GetDoubleValue ("a1.D", this);
				return __ret;
			}
			// Writes straight through to the Java field, so any other wrapper of the same Java
			// object reads the new value on its next get.
			set {
				try {
					_members.InstanceFields.SetValue ("a1.D", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrix']/field[@name='a2']"
		[Register ("a2")]
		public double A2 {
			// Same read-through pattern as A1, against the Java field a2.
			get {
				double __ret = _members.InstanceFields.GetDoubleValue ("a2.D", this);
				return __ret;
			}
			set {
				try {
					_members.InstanceFields.SetValue ("a2.D", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrix']/field[@name='a3']"
		[Register ("a3")]
		public double A3 {
			// The returned double is a copy, so a later change on the Java side does not alter a
			// value already returned.
			get {
				double __ret = _members.InstanceFields.GetDoubleValue ("a3.D", this);
				return __ret;
			}
			// Each set is its own JNI call, so writing A1 through C3 one by one costs nine
			// crossings into Java.
			set {
				try {
					_members.InstanceFields.SetValue ("a3.D", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrix']/field[@name='b1']"
		[Register ("b1")]
		public double B1 {
			// Reads the Java field b1 live. The key string carries the JNI type D, just as for the
			// other eight fields.
			get {
				double __ret = _members.InstanceFields.GetDoubleValue ("b1.D", this);
				return __ret;
			}
			set {
				try {
					_members.InstanceFields.SetValue ("b1.D", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrix']/field[@name='b2']"
		[Register ("b2")]
		public double B2 {
			get {
				double __ret = _members.InstanceFields.GetDoubleValue ("b2.D", this);
				return __ret;
			}
			// Writes the Java field b2 directly, and Java code reading the field afterwards sees
			// this value.
			set {
				try {
					_members.InstanceFields.SetValue ("b2.D", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrix']/field[@name='b3']"
		[Register ("b3")]
		public double B3 {
			get {
				double __ret = _members.InstanceFields.GetDoubleValue ("b3.D", this);
				return __ret;
			}
			set {
				try {
					_members.InstanceFields.SetValue ("b3.D", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrix']/field[@name='c1']"
		[Register ("c1")]
		public double C1 {
			// Reads the Java field c1. Renaming the property is harmless, but the "c1.D" string
			// must keep matching the Java field name.
			get {
				double __ret = _members.InstanceFields.GetDoubleValue ("c1.D", this);
				return __ret;
			}
			set {
				try {
					_members.InstanceFields.SetValue ("c1.D", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrix']/field[@name='c2']"
		[Register ("c2")]
		public double C2 {
			get {
				double __ret = _members.InstanceFields.GetDoubleValue ("c2.D", this);
				return __ret;
			}
			set {
				try {
					_members.InstanceFields.SetValue ("c2.D", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrix']/field[@name='c3']"
		[Register ("c3")]
		public double C3 {
			// Reads the Java field c3, the last of the nine double fields.
			get {
				double __ret = _members.InstanceFields.GetDoubleValue ("c3.D", this);
				return __ret;
			}
			set {
				try {
					_members.InstanceFields.SetValue ("c3.D", this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrix']/field[@name='dir']"
		[Register ("dir")]
		public static global::Com.Teltador.AR.Geo.Math.Point3D Dir {
			// Every get fetches the Java static field dir anew as a local reference and wraps it.
			// TransferLocalRef hands that reference to the wrapper so it gets released, and a null
			// field yields null. There is no setter, so C# can only read the field.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (_members.StaticFields.GetObjectValue ("dir.Lcom/teltador/ar/geo/math/Point3D;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrix']/field[@name='right']"
		[Register ("right")]
		public static global::Com.Teltador.AR.Geo.Math.Point3D Right {
			// Read-only like Dir. Because the field is static, every reader gets a wrapper for the
			// same Java object for as long as the field is not reassigned.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (_members.StaticFields.GetObjectValue ("right.Lcom/teltador/ar/geo/math/Point3D;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrix']/field[@name='tmp']"
		[Register ("tmp")]
		public static global::Com.Teltador.AR.Geo.Math.Matrix Tmp {
			// Returns a Matrix wrapper for the static Java object tmp. Methods called on it act on
			// that one Java object, which every reader of Tmp shares.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (_members.StaticFields.GetObjectValue ("tmp.Lcom/teltador/ar/geo/math/Matrix;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrix']/field[@name='up']"
		[Register ("up")]
		public static global::Com.Teltador.AR.Geo.Math.Point3D Up {
			// Fetched fresh on each access, the same way as Dir and Right.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (_members.StaticFields.GetObjectValue ("up.Lcom/teltador/ar/geo/math/Point3D;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrix']/field[@name='worldUp']"
		[Register ("worldUp")]
		public static global::Com.Teltador.AR.Geo.Math.Point3D WorldUp {
			// Reads the static field worldUp, using the JNI type string for Point3D that matches
			// the Java declaration.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (_members.StaticFields.GetObjectValue ("worldUp.Lcom/teltador/ar/geo/math/Point3D;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI handle of the Java class. It is owned by _members, so callers must not delete
		/// it.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the base class this member table, so inherited Java.Lang.Object operations resolve
		/// against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle that the base class uses for this type. It comes from the same _members
		/// entry as class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type tied to the Java class. It is the same ManagedPeerType that _members
		/// compares with the runtime type to choose between virtual and non-virtual calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. The transfer argument says whether
		/// the wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected Matrix (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrix']/constructor[@name='Matrix' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Matrix () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists, as when Java created it and
			// the runtime is now building its managed peer. In that case no second Java object may
			// be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				 			// Passing this.GetType() lets a C# subclass get an instance of its own
				 			// Java counterpart class rather than a plain Matrix.
				 			JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
					// The handle is attached before FinishCreateInstance runs the Java
					// constructor, so a Java callback made during construction already finds this
					// managed object.
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Matrix']/constructor[@name='Matrix' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.geo.math.Matrix']]"
		[Register (".ctor", "(Lcom/teltador/ar/geo/math/Matrix;)V", "")]
		public unsafe Matrix (global::Com.Teltador.AR.Geo.Math.Matrix p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the default constructor, for a peer whose Java object already
			// exists.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// StartCreateInstance and FinishCreateInstance must get the same signature
					// string, or Java resolves a different constructor.
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lcom/teltador/ar/geo/math/Matrix;)V", this.GetType (), __args);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/teltador/ar/geo/math/Matrix;)V", this, __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		/// <summary>
		/// Holds the delegate that Java calls for a C# override of Add. It is created once and
		/// reused.
		/// </summary>
		static Delegate cb_add_Lcom_teltador_ar_geo_math_Matrix_;
		#pragma warning restore 0169

		/// <summary>
		/// Named in Add's Register attribute. The runtime calls it when it registers a subclass
		/// override, and the delegate is built lazily on first use.
		/// </summary>
		static Delegate GetAdd_Lcom_teltador_ar_geo_math_Matrix_Handler ()
		{
			// CreateDelegate wraps n_Add so that a managed exception thrown inside the callback is
			// handed to Java instead of crossing JNI unhandled.
			if (cb_add_Lcom_teltador_ar_geo_math_Matrix_ == null)
				cb_add_Lcom_teltador_ar_geo_math_Matrix_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Add_Lcom_teltador_ar_geo_math_Matrix_);
			return cb_add_Lcom_teltador_ar_geo_math_Matrix_;
		}

		/// <summary>
		/// Entry point from Java. The jnienv and native__this handles belong to the Java call.
		/// </summary>
		static void n_Add_Lcom_teltador_ar_geo_math_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves the Java-owned references alone, so looking up the wrapper does
			// not release them.
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Matrix p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calling the virtual Add sends control to the C# override when there is one.
			__this.Add (p0);
		}

		/// <summary>
		/// The third Register argument names the handler above, which ties Java's add(Matrix) to
		/// this method for subclasses.
		/// </summary>
		[Register ("add", "(Lcom/teltador/ar/geo/math/Matrix;)V", "GetAdd_Lcom_teltador_ar_geo_math_Matrix_Handler")]
		public virtual unsafe void Add (global::Com.Teltador.AR.Geo.Math.Matrix p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null matrix becomes a zero handle, which Java reads as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The Java method is found by name plus JNI signature. For Matrix itself the call
				// dispatches virtually. For a subclass it calls Java's add directly, so an
				// override that calls base does not loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("add.(Lcom/teltador/ar/geo/math/Matrix;)V", this, __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate cb_adj;
		#pragma warning restore 0169

		static Delegate GetAdjHandler ()
		{
			if (cb_adj == null)
				cb_adj = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Adj);
			return cb_adj;
		}

		/// <summary>
		/// Bridges Java's adj() to the managed Adj, which may be a subclass override.
		/// </summary>
		static void n_Adj (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Adj ();
		}

		[Register ("adj", "()V", "GetAdjHandler")]
		public virtual unsafe void Adj ()
		{
			try {
				// Nothing crosses JNI in either direction. Whatever the Java method changes in the
				// fields shows up on the next read of A1 through C3.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("adj.()V", this, null);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate cb_det;
		#pragma warning restore 0169

		static Delegate GetDetHandler ()
		{
			if (cb_det == null)
				cb_det = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_Det);
			return cb_det;
		}

		/// <summary>
		/// The managed Det runs first, and its double is returned to Java unchanged.
		/// </summary>
		static double n_Det (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Det ();
		}

		[Register ("det", "()D", "GetDetHandler")]
		public virtual unsafe double Det ()
		{
			try {
				// The double-returning invoke has to match the D return type in "()D".
				double __ret = _members.InstanceMethods.InvokeVirtualDoubleMethod ("det.()D", this, null);
				return __ret;
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate cb_equals_Lcom_teltador_ar_geo_math_Matrix_;
		#pragma warning restore 0169

		static Delegate GetEquals_Lcom_teltador_ar_geo_math_Matrix_Handler ()
		{
			if (cb_equals_Lcom_teltador_ar_geo_math_Matrix_ == null)
				cb_equals_Lcom_teltador_ar_geo_math_Matrix_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Equals_Lcom_teltador_ar_geo_math_Matrix_);
			return cb_equals_Lcom_teltador_ar_geo_math_Matrix_;
		}

		/// <summary>
		/// Converts both Java handles to managed wrappers before calling the overload below.
		/// </summary>
		static bool n_Equals_Lcom_teltador_ar_geo_math_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Matrix p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Equals (p0);
			return __ret;
		}

		/// <summary>
		/// This overload takes a Matrix, so C# overload resolution picks it over Equals(object)
		/// whenever the argument's static type is Matrix.
		/// </summary>
		[Register ("equals", "(Lcom/teltador/ar/geo/math/Matrix;)Z", "GetEquals_Lcom_teltador_ar_geo_math_Matrix_Handler")]
		public virtual unsafe bool Equals (global::Com.Teltador.AR.Geo.Math.Matrix p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 reaches Java as null, and the Java method decides the result for it.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("equals.(Lcom/teltador/ar/geo/math/Matrix;)Z", this, __args);
				return __ret;
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate cb_get_arrayD;
		#pragma warning restore 0169

		static Delegate GetGet_arrayDHandler ()
		{
			if (cb_get_arrayD == null)
				cb_get_arrayD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Get_arrayD);
			return cb_get_arrayD;
		}

		/// <summary>
		/// Java passes its array handle. GetArray makes a managed copy, the managed Get works on
		/// that copy, and CopyArray writes it back so Java sees any changes. A null Java array
		/// gives a null p0, and nothing is copied back.
		/// </summary>
		static void n_Get_arrayD (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			double[] p0 = (double[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (double));
			__this.Get (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		/// <summary>
		/// The C# array is not shared with Java. It is copied in before the call and copied back
		/// after it.
		/// </summary>
		[Register ("get", "([D)V", "GetGet_arrayDHandler")]
		public virtual unsafe void Get (double[] p0)
		{
			// NewArray copies the caller's array into a new Java array. A null p0 yields a zero
			// handle, which is passed as Java null.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("get.([D)V", this, __args);
			} finally {
				// Only for a non-null p0, the Java array's contents are copied back into p0 so
				// Java's writes reach the caller. For example, a zeroed double[3] whose first slot
				// Java sets to 1.5 comes back with p0[0] == 1.5. Because this runs in finally, it
				// happens even if the Java call throws.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					// The local reference is freed only after the copy, because the copy still
					// reads from it.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		#pragma warning disable 0169
		static Delegate cb_get_arrayF;
		#pragma warning restore 0169

		static Delegate GetGet_arrayFHandler ()
		{
			if (cb_get_arrayF == null)
				cb_get_arrayF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Get_arrayF);
			return cb_get_arrayF;
		}

		/// <summary>
		/// Works like the double callback, but on a float[] array.
		/// </summary>
		static void n_Get_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			float[] p0 = (float[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.Get (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		/// <summary>
		/// The C# array type picks this overload, which maps to the JNI signature [F.
		/// </summary>
		[Register ("get", "([F)V", "GetGet_arrayFHandler")]
		public virtual unsafe void Get (float[] p0)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("get.([F)V", this, __args);
			} finally {
				// The same copy-back rule applies: for a null p0 nothing is copied and no
				// reference is freed, since none was created.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		#pragma warning disable 0169
		static Delegate cb_invert;
		#pragma warning restore 0169

		static Delegate GetInvertHandler ()
		{
			if (cb_invert == null)
				cb_invert = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Invert);
			return cb_invert;
		}

		/// <summary>
		/// Forwards Java's invert() to the managed Invert, so a subclass override runs.
		/// </summary>
		static void n_Invert (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Invert ();
		}

		[Register ("invert", "()V", "GetInvertHandler")]
		public virtual unsafe void Invert ()
		{
			try {
				// There are no arguments, so the call needs no argument block and passes null.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("invert.()V", this, null);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate cb_mult_D;
		#pragma warning restore 0169

		static Delegate GetMult_DHandler ()
		{
			if (cb_mult_D == null)
				cb_mult_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_Mult_D);
			return cb_mult_D;
		}

		/// <summary>
		/// The double arrives by value, so it needs no conversion or reference handling.
		/// </summary>
		static void n_Mult_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Mult (p0);
		}

		[Register ("mult", "(D)V", "GetMult_DHandler")]
		public virtual unsafe void Mult (double p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The scalar is packed as a single JNI double argument.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("mult.(D)V", this, __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate cb_prod_Lcom_teltador_ar_geo_math_Matrix_;
		#pragma warning restore 0169

		static Delegate GetProd_Lcom_teltador_ar_geo_math_Matrix_Handler ()
		{
			if (cb_prod_Lcom_teltador_ar_geo_math_Matrix_ == null)
				cb_prod_Lcom_teltador_ar_geo_math_Matrix_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Prod_Lcom_teltador_ar_geo_math_Matrix_);
			return cb_prod_Lcom_teltador_ar_geo_math_Matrix_;
		}

		/// <summary>
		/// Both wrappers are looked up without taking ownership, because Java keeps those
		/// references.
		/// </summary>
		static void n_Prod_Lcom_teltador_ar_geo_math_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Matrix p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Prod (p0);
		}

		[Register ("prod", "(Lcom/teltador/ar/geo/math/Matrix;)V", "GetProd_Lcom_teltador_ar_geo_math_Matrix_Handler")]
		public virtual unsafe void Prod (global::Com.Teltador.AR.Geo.Math.Matrix p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 passes Java null, and whatever follows depends on the Java method.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("prod.(Lcom/teltador/ar/geo/math/Matrix;)V", this, __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate cb_set_Lcom_teltador_ar_geo_math_Matrix_;
		#pragma warning restore 0169

		static Delegate GetSet_Lcom_teltador_ar_geo_math_Matrix_Handler ()
		{
			if (cb_set_Lcom_teltador_ar_geo_math_Matrix_ == null)
				cb_set_Lcom_teltador_ar_geo_math_Matrix_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Set_Lcom_teltador_ar_geo_math_Matrix_);
			return cb_set_Lcom_teltador_ar_geo_math_Matrix_;
		}

		static void n_Set_Lcom_teltador_ar_geo_math_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Wraps the Java receiver and argument before dispatching to the managed Set(Matrix).
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Matrix p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0);
		}

		[Register ("set", "(Lcom/teltador/ar/geo/math/Matrix;)V", "GetSet_Lcom_teltador_ar_geo_math_Matrix_Handler")]
		public virtual unsafe void Set (global::Com.Teltador.AR.Geo.Math.Matrix p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the handle is passed, so Java works on the very object that p0 wraps.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("set.(Lcom/teltador/ar/geo/math/Matrix;)V", this, __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate cb_set_DDDDDDDDD;
		#pragma warning restore 0169

		static Delegate GetSet_DDDDDDDDDHandler ()
		{
			if (cb_set_DDDDDDDDD == null)
				cb_set_DDDDDDDDD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double, double, double, double, double, double, double, double, double>) n_Set_DDDDDDDDD);
			return cb_set_DDDDDDDDD;
		}

		/// <summary>
		/// Java's nine doubles arrive in order and are forwarded unchanged in that same order.
		/// </summary>
		static void n_Set_DDDDDDDDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0, p1, p2, p3, p4, p5, p6, p7, p8);
		}

		[Register ("set", "(DDDDDDDDD)V", "GetSet_DDDDDDDDDHandler")]
		public virtual unsafe void Set (double p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8)
		{
			try {
				// There is one slot per parameter in declaration order, from args[0] for p0 to
				// args[8] for p8, matching the nine D's in the signature. Reordering these lines
				// would hand Java the values in a different order.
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
				_members.InstanceMethods.InvokeVirtualVoidMethod ("set.(DDDDDDDDD)V", this, __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate cb_set_arrayD;
		#pragma warning restore 0169

		static Delegate GetSet_arrayDHandler ()
		{
			if (cb_set_arrayD == null)
				cb_set_arrayD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Set_arrayD);
			return cb_set_arrayD;
		}

		/// <summary>
		/// Java's array is copied into managed memory, and after the managed Set runs it is copied
		/// back, so any writes to it reach Java.
		/// </summary>
		static void n_Set_arrayD (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			double[] p0 = (double[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (double));
			__this.Set (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		[Register ("set", "([D)V", "GetSet_arrayDHandler")]
		public virtual unsafe void Set (double[] p0)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("set.([D)V", this, __args);
			} finally {
				// The copy-back runs for Set too, so p0 reflects anything Java wrote into the
				// array during the call.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		#pragma warning disable 0169
		static Delegate cb_set_arrayF;
		#pragma warning restore 0169

		static Delegate GetSet_arrayFHandler ()
		{
			if (cb_set_arrayF == null)
				cb_set_arrayF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Set_arrayF);
			return cb_set_arrayF;
		}

		/// <summary>
		/// Float counterpart of the double-array Set callback, with the same copy-in and copy-back
		/// steps.
		/// </summary>
		static void n_Set_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			float[] p0 = (float[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.Set (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		[Register ("set", "([F)V", "GetSet_arrayFHandler")]
		public virtual unsafe void Set (float[] p0)
		{
			// A null float array passes Java null, and the finally block then skips both the copy
			// and the release.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("set.([F)V", this, __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		#pragma warning disable 0169
		static Delegate cb_toAt_Lcom_teltador_ar_geo_math_Point3D_Lcom_teltador_ar_geo_math_Point3D_;
		#pragma warning restore 0169

		static Delegate GetToAt_Lcom_teltador_ar_geo_math_Point3D_Lcom_teltador_ar_geo_math_Point3D_Handler ()
		{
			if (cb_toAt_Lcom_teltador_ar_geo_math_Point3D_Lcom_teltador_ar_geo_math_Point3D_ == null)
				cb_toAt_Lcom_teltador_ar_geo_math_Point3D_Lcom_teltador_ar_geo_math_Point3D_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ToAt_Lcom_teltador_ar_geo_math_Point3D_Lcom_teltador_ar_geo_math_Point3D_);
			return cb_toAt_Lcom_teltador_ar_geo_math_Point3D_Lcom_teltador_ar_geo_math_Point3D_;
		}

		/// <summary>
		/// Converts the receiver and both point handles to wrappers without taking ownership.
		/// </summary>
		static void n_ToAt_Lcom_teltador_ar_geo_math_Point3D_Lcom_teltador_ar_geo_math_Point3D_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Point3D p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Point3D p1 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ToAt (p0, p1);
		}

		[Register ("toAt", "(Lcom/teltador/ar/geo/math/Point3D;Lcom/teltador/ar/geo/math/Point3D;)V", "GetToAt_Lcom_teltador_ar_geo_math_Point3D_Lcom_teltador_ar_geo_math_Point3D_Handler")]
		public virtual unsafe void ToAt (global::Com.Teltador.AR.Geo.Math.Point3D p0, global::Com.Teltador.AR.Geo.Math.Point3D p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The points are passed in order, p0 first and then p1. Either one may be null and
				// reaches Java as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toAt.(Lcom/teltador/ar/geo/math/Point3D;Lcom/teltador/ar/geo/math/Point3D;)V", this, __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate cb_toEulerAngles_arrayD;
		#pragma warning restore 0169

		static Delegate GetToEulerAngles_arrayDHandler ()
		{
			if (cb_toEulerAngles_arrayD == null)
				cb_toEulerAngles_arrayD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ToEulerAngles_arrayD);
			return cb_toEulerAngles_arrayD;
		}

		/// <summary>
		/// Java's array is copied to managed memory for the managed ToEulerAngles, and then copied
		/// back so Java sees what was written.
		/// </summary>
		static void n_ToEulerAngles_arrayD (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			double[] p0 = (double[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (double));
			__this.ToEulerAngles (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		[Register ("toEulerAngles", "([D)V", "GetToEulerAngles_arrayDHandler")]
		public virtual unsafe void ToEulerAngles (double[] p0)
		{
			// Any values that Java writes into the array reach the caller only through the
			// copy-back below.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toEulerAngles.([D)V", this, __args);
			} finally {
				// A null argument passes Java null, so nothing can come back through it.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		#pragma warning disable 0169
		static Delegate cb_toIdentity;
		#pragma warning restore 0169

		static Delegate GetToIdentityHandler ()
		{
			if (cb_toIdentity == null)
				cb_toIdentity = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ToIdentity);
			return cb_toIdentity;
		}

		/// <summary>
		/// Forwards Java's toIdentity() to the managed method, which may be overridden.
		/// </summary>
		static void n_ToIdentity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ToIdentity ();
		}

		[Register ("toIdentity", "()V", "GetToIdentityHandler")]
		public virtual unsafe void ToIdentity ()
		{
			try {
				// Any change happens in the Java fields, and the field properties read it on their
				// next access.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toIdentity.()V", this, null);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate cb_toScale_D;
		#pragma warning restore 0169

		static Delegate GetToScale_DHandler ()
		{
			if (cb_toScale_D == null)
				cb_toScale_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_ToScale_D);
			return cb_toScale_D;
		}

		/// <summary>
		/// The scale value arrives as a plain double.
		/// </summary>
		static void n_ToScale_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ToScale (p0);
		}

		[Register ("toScale", "(D)V", "GetToScale_DHandler")]
		public virtual unsafe void ToScale (double p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Forwards the double unchanged to Java's toScale.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toScale.(D)V", this, __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate cb_toXRot_D;
		#pragma warning restore 0169

		static Delegate GetToXRot_DHandler ()
		{
			if (cb_toXRot_D == null)
				cb_toXRot_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_ToXRot_D);
			return cb_toXRot_D;
		}

		/// <summary>
		/// Forwards Java's toXRot(double) to the managed method. The angle passes through
		/// unchanged, with no unit conversion here.
		/// </summary>
		static void n_ToXRot_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ToXRot (p0);
		}

		[Register ("toXRot", "(D)V", "GetToXRot_DHandler")]
		public virtual unsafe void ToXRot (double p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The value goes to Java exactly as given, so its units and range are whatever the
				// Java method expects.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toXRot.(D)V", this, __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate cb_toYRot_D;
		#pragma warning restore 0169

		static Delegate GetToYRot_DHandler ()
		{
			if (cb_toYRot_D == null)
				cb_toYRot_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_ToYRot_D);
			return cb_toYRot_D;
		}

		/// <summary>
		/// Same pattern as ToXRot, for toYRot.
		/// </summary>
		static void n_ToYRot_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ToYRot (p0);
		}

		[Register ("toYRot", "(D)V", "GetToYRot_DHandler")]
		public virtual unsafe void ToYRot (double p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toYRot.(D)V", this, __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate cb_toZRot_D;
		#pragma warning restore 0169

		static Delegate GetToZRot_DHandler ()
		{
			if (cb_toZRot_D == null)
				cb_toZRot_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_ToZRot_D);
			return cb_toZRot_D;
		}

		/// <summary>
		/// Same pattern as ToXRot, for toZRot.
		/// </summary>
		static void n_ToZRot_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ToZRot (p0);
		}

		[Register ("toZRot", "(D)V", "GetToZRot_DHandler")]
		public virtual unsafe void ToZRot (double p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The angle passes through unchanged, so its units are whatever Java's toZRot
				// expects.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("toZRot.(D)V", this, __args);
			} finally {
			}
		}

		#pragma warning disable 0169
		static Delegate cb_transpose;
		#pragma warning restore 0169

		static Delegate GetTransposeHandler ()
		{
			if (cb_transpose == null)
				cb_transpose = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Transpose);
			return cb_transpose;
		}

		/// <summary>
		/// Forwards Java's transpose() to the managed Transpose.
		/// </summary>
		static void n_Transpose (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.Math.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Transpose ();
		}

		[Register ("transpose", "()V", "GetTransposeHandler")]
		public virtual unsafe void Transpose ()
		{
			try {
				// There are no arguments or return value. Any change is visible only through later
				// reads of the Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("transpose.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Built once when the type initializes, it maps the Java class name to Matrix. Every
		/// field, method and constructor lookup above goes through it, so the class name string
		/// must match the Java class.
		/// </summary>
		internal static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/teltador/ar/geo/math/Matrix", typeof (Matrix));
	}
}
