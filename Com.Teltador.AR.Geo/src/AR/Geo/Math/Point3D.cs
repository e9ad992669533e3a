/*
 * Lets managed code use a Java three-component point object: its double fields X, Y and Z are read
 * and written in place on the Java side, and each arithmetic method forwards its arguments over
 * JNI to the Java method of the same name. Every member goes through the static _members table,
 * which finds Java fields and methods by name-and-signature strings such as "add.(DDD)V". Each
 * virtual method is paired with a static Get...Handler and an n_... callback named in its Register
 * attribute. The handler builds and caches a delegate for the callback, and the callback turns raw
 * JNI handles back into managed objects before calling the virtual method, so Java calls reach
 * managed overrides. All the arithmetic runs in Java; this class only passes values and handles
 * across.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Teltador.AR.Geo.Math
{
	[global::Android.Runtime.Register ("com/teltador/ar/geo/math/Point3D", DoNotGenerateAcw=true)]
	public class Point3D : global::Java.Lang.Object {

		/// <summary>
		/// Delegate cache, one field per overridable Java method. Each stays null until its
		/// Get...Handler first runs, then holds the same delegate for later requests.
		/// </summary>
		static Delegate cb_add_Lcom_teltador_ar_geo_math_Point3D_;
		static Delegate cb_add_DDD;
		static Delegate cb_cross_Lcom_teltador_ar_geo_math_Point3D_Lcom_teltador_ar_geo_math_Point3D_;
		static Delegate cb_divide_D;
		static Delegate cb_dot_Lcom_teltador_ar_geo_math_Point3D_;
		static Delegate cb_equals_DDD;
		static Delegate cb_length;
		static Delegate cb_length2D;
		static Delegate cb_mult_F;
		static Delegate cb_norm;
		static Delegate cb_prod_Lcom_teltador_ar_geo_math_Matrix_;
		static Delegate cb_set_Lcom_teltador_ar_geo_math_Point3D_;
		static Delegate cb_set_DDD;
		static Delegate cb_sub_Lcom_teltador_ar_geo_math_Point3D_;
		static Delegate cb_sub_DDD;
		/// <summary>
		/// Backed directly by the Java field "X", not by a managed copy, so a change made by any
		/// Java method such as Add or Norm shows up on the next read.
		/// </summary>
		[global::Android.Runtime.Register ("X")]
		public double X {
			get {
				// The id is the field name plus the JNI type code, where D means double.
				const string __id = "X.D";
				double __ret = _members.InstanceFields.GetDoubleValue (__id, this);
				return __ret;
			} set {
				const string __id = "X.D";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Works like X, for the Java field "Y".
		/// </summary>
		[global::Android.Runtime.Register ("Y")]
		public double Y {
			get {
				const string __id = "Y.D";
				double __ret = _members.InstanceFields.GetDoubleValue (__id, this);
				return __ret;
			} set {
				const string __id = "Y.D";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Works like X, for the Java field "Z".
		/// </summary>
		[global::Android.Runtime.Register ("Z")]
		public double Z {
			get {
				const string __id = "Z.D";
				double __ret = _members.InstanceFields.GetDoubleValue (__id, this);
				return __ret;
			} set {
				const string __id = "Z.D";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// The JNI handle of the Java class, taken from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The member table that every field and method call in this class resolves through.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports the Java class and the managed type this wrapper
		/// declares, which the base class compares against an instance's actual type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer tells the base class
		/// whether this wrapper takes over the given JNI reference.
		/// </summary>
		protected Point3D (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Builds a Java point by passing a copy of the managed array to the Java constructor that
		/// takes a double[].
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "([D)V", "")]
		public unsafe Point3D (double[] p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, a Java object already exists for this instance, so
			// creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Copies p0 into a new Java double[], held through a local reference that must be
			// released below.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// StartCreateInstance creates the Java object, SetHandle takes ownership of its
				// local reference, and FinishCreateInstance runs the constructor. The handle has
				// to be attached before the last step so the new object is already linked to this
				// instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("([D)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([D)V", this, __args);
			} finally {
				// Copies back any element changes Java made to the array, so the caller's p0
				// matches, then deletes the local reference. Both steps run only when p0 is not
				// null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Builds a Java point from three doubles, passed in order to the Java constructor with
		/// signature (DDD)V.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(DDD)V", "")]
		public unsafe Point3D (double p0, double p1, double p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __r = _members.InstanceMethods.StartCreateInstance ("(DDD)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(DDD)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Builds a Java point with the no-argument Java constructor. The argument pointer is null
		/// because there is nothing to pass.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Point3D () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Named in Add's Register attribute. The first call wraps n_Add_... with
		/// JNINativeWrapper.CreateDelegate and stores it, and later calls return the stored
		/// delegate.
		/// </summary>
		static Delegate GetAdd_Lcom_teltador_ar_geo_math_Point3D_Handler ()
		{
			if (cb_add_Lcom_teltador_ar_geo_math_Point3D_ == null)
				cb_add_Lcom_teltador_ar_geo_math_Point3D_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Add_Lcom_teltador_ar_geo_math_Point3D_);
			return cb_add_Lcom_teltador_ar_geo_math_Point3D_;
		}

		/// <summary>
		/// Entry point when Java calls add on this object. Both handles are mapped to managed
		/// objects without taking ownership (DoNotTransfer), then the virtual Add runs, so an
		/// override in a subclass is reached.
		/// </summary>
		static void n_Add_Lcom_teltador_ar_geo_math_Point3D_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Point3D __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Point3D p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Add (p0);
		}

		/// <summary>
		/// Calls the Java add that takes another point and returns nothing (the trailing V).
		/// </summary>
		[global::Android.Runtime.Register ("add", "(Lcom/teltador/ar/geo/math/Point3D;)V", "GetAdd_Lcom_teltador_ar_geo_math_Point3D_Handler")]
		public virtual unsafe void Add (global::Com.Teltador.AR.Geo.Math.Point3D p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is sent as IntPtr.Zero, which Java receives as null; what happens then
				// is up to the Java method.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("add.(Lcom/teltador/ar/geo/math/Point3D;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for n_Add_DDD the same way, on first request.
		/// </summary>
		static Delegate GetAdd_DDDHandler ()
		{
			if (cb_add_DDD == null)
				cb_add_DDD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double, double, double>) n_Add_DDD);
			return cb_add_DDD;
		}

		/// <summary>
		/// Java-to-managed entry for add(double, double, double). The three doubles arrive as plain
		/// values and need no handle lookup.
		/// </summary>
		static void n_Add_DDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2)
		{
			global::Com.Teltador.AR.Geo.Math.Point3D __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Add (p0, p1, p2);
		}

		/// <summary>
		/// Sends the three doubles in order to Java add with signature (DDD)V. For example, Add(1,
		/// 2, 3) fills argument slots 0, 1 and 2 with 1, 2 and 3.
		/// </summary>
		[global::Android.Runtime.Register ("add", "(DDD)V", "GetAdd_DDDHandler")]
		public virtual unsafe void Add (double p0, double p1, double p2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("add.(DDD)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for the two-point cross callback on first request.
		/// </summary>
		static Delegate GetCross_Lcom_teltador_ar_geo_math_Point3D_Lcom_teltador_ar_geo_math_Point3D_Handler ()
		{
			if (cb_cross_Lcom_teltador_ar_geo_math_Point3D_Lcom_teltador_ar_geo_math_Point3D_ == null)
				cb_cross_Lcom_teltador_ar_geo_math_Point3D_Lcom_teltador_ar_geo_math_Point3D_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Cross_Lcom_teltador_ar_geo_math_Point3D_Lcom_teltador_ar_geo_math_Point3D_);
			return cb_cross_Lcom_teltador_ar_geo_math_Point3D_Lcom_teltador_ar_geo_math_Point3D_;
		}

		/// <summary>
		/// Maps this object and both argument handles to managed objects, then calls the virtual
		/// Cross.
		/// </summary>
		static void n_Cross_Lcom_teltador_ar_geo_math_Point3D_Lcom_teltador_ar_geo_math_Point3D_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Teltador.AR.Geo.Math.Point3D __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Point3D p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Point3D p1 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Cross (p0, p1);
		}

		/// <summary>
		/// Sends both point handles to Java cross, in the order given. The Java method returns
		/// nothing.
		/// </summary>
		[global::Android.Runtime.Register ("cross", "(Lcom/teltador/ar/geo/math/Point3D;Lcom/teltador/ar/geo/math/Point3D;)V", "GetCross_Lcom_teltador_ar_geo_math_Point3D_Lcom_teltador_ar_geo_math_Point3D_Handler")]
		public virtual unsafe void Cross (global::Com.Teltador.AR.Geo.Math.Point3D p0, global::Com.Teltador.AR.Geo.Math.Point3D p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Each argument is mapped on its own, so either may be null and is then sent as
				// IntPtr.Zero.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("cross.(Lcom/teltador/ar/geo/math/Point3D;Lcom/teltador/ar/geo/math/Point3D;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for n_Divide_D on first request.
		/// </summary>
		static Delegate GetDivide_DHandler ()
		{
			if (cb_divide_D == null)
				cb_divide_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_Divide_D);
			return cb_divide_D;
		}

		/// <summary>
		/// Java-to-managed entry for divide(double).
		/// </summary>
		static void n_Divide_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Teltador.AR.Geo.Math.Point3D __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Divide (p0);
		}

		/// <summary>
		/// Calls Java divide with one double and no return value. What happens for a zero divisor
		/// is decided by the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("divide", "(D)V", "GetDivide_DHandler")]
		public virtual unsafe void Divide (double p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("divide.(D)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for n_Dot_... on first request. It is a Func because dot returns a
		/// double.
		/// </summary>
		static Delegate GetDot_Lcom_teltador_ar_geo_math_Point3D_Handler ()
		{
			if (cb_dot_Lcom_teltador_ar_geo_math_Point3D_ == null)
				cb_dot_Lcom_teltador_ar_geo_math_Point3D_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, double>) n_Dot_Lcom_teltador_ar_geo_math_Point3D_);
			return cb_dot_Lcom_teltador_ar_geo_math_Point3D_;
		}

		/// <summary>
		/// Maps both handles to managed objects and returns the result of the virtual Dot to Java.
		/// </summary>
		static double n_Dot_Lcom_teltador_ar_geo_math_Point3D_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Point3D __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Point3D p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (native_p0, JniHandleOwnership.DoNotTransfer);
			double __ret = __this.Dot (p0);
			return __ret;
		}

		/// <summary>
		/// Calls Java dot with another point and returns the double Java gives back (signature
		/// ending in D).
		/// </summary>
		[global::Android.Runtime.Register ("dot", "(Lcom/teltador/ar/geo/math/Point3D;)D", "GetDot_Lcom_teltador_ar_geo_math_Point3D_Handler")]
		public virtual unsafe double Dot (global::Com.Teltador.AR.Geo.Math.Point3D p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				double __ret = _members.InstanceMethods.InvokeVirtualDoubleMethod ("dot.(Lcom/teltador/ar/geo/math/Point3D;)D", this, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for n_Equals_DDD, a Func returning bool, on first request.
		/// </summary>
		static Delegate GetEquals_DDDHandler ()
		{
			if (cb_equals_DDD == null)
				cb_equals_DDD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double, bool>) n_Equals_DDD);
			return cb_equals_DDD;
		}

		/// <summary>
		/// Java-to-managed entry for equals(double, double, double). It returns the managed result
		/// to Java as a boolean.
		/// </summary>
		static bool n_Equals_DDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2)
		{
			global::Com.Teltador.AR.Geo.Math.Point3D __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Equals (p0, p1, p2);
		}

		/// <summary>
		/// Calls the Java equals that takes three doubles and returns a boolean (Z). This is a
		/// separate overload; it does not change how Equals(object) compares wrappers.
		/// </summary>
		[global::Android.Runtime.Register ("equals", "(DDD)Z", "GetEquals_DDDHandler")]
		public virtual unsafe bool Equals (double p0, double p1, double p2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				bool __ret = _members.InstanceMethods.InvokeVirtualBooleanMethod ("equals.(DDD)Z", this, __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for n_Length on first request.
		/// </summary>
		static Delegate GetLengthHandler ()
		{
			if (cb_length == null)
				cb_length = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_Length);
			return cb_length;
		}

		/// <summary>
		/// Java-to-managed entry for length(). It takes no arguments beyond this object.
		/// </summary>
		static double n_Length (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.Math.Point3D __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Length ();
		}

		/// <summary>
		/// Returns the double from Java length(). The argument pointer is null because the
		/// signature ()D takes nothing.
		/// </summary>
		[global::Android.Runtime.Register ("length", "()D", "GetLengthHandler")]
		public virtual unsafe double Length ()
		{
			try {
				double __ret = _members.InstanceMethods.InvokeVirtualDoubleMethod ("length.()D", this, null);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for n_Length2D on first request.
		/// </summary>
		static Delegate GetLength2DHandler ()
		{
			if (cb_length2D == null)
				cb_length2D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_Length2D);
			return cb_length2D;
		}

		/// <summary>
		/// Java-to-managed entry for length2D().
		/// </summary>
		static double n_Length2D (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.Math.Point3D __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Length2D ();
		}

		/// <summary>
		/// Returns the double from Java length2D(), a method with no arguments that is separate
		/// from Length.
		/// </summary>
		[global::Android.Runtime.Register ("length2D", "()D", "GetLength2DHandler")]
		public virtual unsafe double Length2D ()
		{
			try {
				double __ret = _members.InstanceMethods.InvokeVirtualDoubleMethod ("length2D.()D", this, null);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for n_Mult_F, whose argument is a float, on first request.
		/// </summary>
		static Delegate GetMult_FHandler ()
		{
			if (cb_mult_F == null)
				cb_mult_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_Mult_F);
			return cb_mult_F;
		}

		/// <summary>
		/// Java-to-managed entry for mult(float). The factor arrives as a float, not a double.
		/// </summary>
		static void n_Mult_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Teltador.AR.Geo.Math.Point3D __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Mult (p0);
		}

		/// <summary>
		/// Calls Java mult with signature (F)V. The factor is a float, unlike the doubles used
		/// elsewhere, so a double value needs an explicit cast, as in Mult((float)0.5).
		/// </summary>
		[global::Android.Runtime.Register ("mult", "(F)V", "GetMult_FHandler")]
		public virtual unsafe void Mult (float p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("mult.(F)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for n_Norm on first request.
		/// </summary>
		static Delegate GetNormHandler ()
		{
			if (cb_norm == null)
				cb_norm = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Norm);
			return cb_norm;
		}

		/// <summary>
		/// Java-to-managed entry for norm(). It takes no arguments and returns nothing.
		/// </summary>
		static void n_Norm (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.Math.Point3D __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Norm ();
		}

		/// <summary>
		/// Calls Java norm() with no arguments. Any effect is on the Java object, and it is seen
		/// through X, Y and Z.
		/// </summary>
		[global::Android.Runtime.Register ("norm", "()V", "GetNormHandler")]
		public virtual unsafe void Norm ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("norm.()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for the Matrix-taking prod callback on first request.
		/// </summary>
		static Delegate GetProd_Lcom_teltador_ar_geo_math_Matrix_Handler ()
		{
			if (cb_prod_Lcom_teltador_ar_geo_math_Matrix_ == null)
				cb_prod_Lcom_teltador_ar_geo_math_Matrix_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Prod_Lcom_teltador_ar_geo_math_Matrix_);
			return cb_prod_Lcom_teltador_ar_geo_math_Matrix_;
		}

		/// <summary>
		/// Maps this object to a Point3D and the argument to a Matrix, then calls the virtual Prod.
		/// </summary>
		static void n_Prod_Lcom_teltador_ar_geo_math_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Point3D __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Matrix p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrix> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Prod (p0);
		}

		/// <summary>
		/// Sends the matrix handle to Java prod with signature
		/// (Lcom/teltador/ar/geo/math/Matrix;)V. A null matrix is sent as IntPtr.Zero.
		/// </summary>
		[global::Android.Runtime.Register ("prod", "(Lcom/teltador/ar/geo/math/Matrix;)V", "GetProd_Lcom_teltador_ar_geo_math_Matrix_Handler")]
		public virtual unsafe void Prod (global::Com.Teltador.AR.Geo.Math.Matrix p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("prod.(Lcom/teltador/ar/geo/math/Matrix;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for the point-taking set callback on first request.
		/// </summary>
		static Delegate GetSet_Lcom_teltador_ar_geo_math_Point3D_Handler ()
		{
			if (cb_set_Lcom_teltador_ar_geo_math_Point3D_ == null)
				cb_set_Lcom_teltador_ar_geo_math_Point3D_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Set_Lcom_teltador_ar_geo_math_Point3D_);
			return cb_set_Lcom_teltador_ar_geo_math_Point3D_;
		}

		/// <summary>
		/// Java-to-managed entry for set with another point. Both handles are looked up without
		/// taking ownership.
		/// </summary>
		static void n_Set_Lcom_teltador_ar_geo_math_Point3D_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Point3D __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Point3D p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0);
		}

		/// <summary>
		/// Calls the Java set that takes another point. The argument is passed by handle, so Java
		/// sees the same object, not a copy made here.
		/// </summary>
		[global::Android.Runtime.Register ("set", "(Lcom/teltador/ar/geo/math/Point3D;)V", "GetSet_Lcom_teltador_ar_geo_math_Point3D_Handler")]
		public virtual unsafe void Set (global::Com.Teltador.AR.Geo.Math.Point3D p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("set.(Lcom/teltador/ar/geo/math/Point3D;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for n_Set_DDD on first request.
		/// </summary>
		static Delegate GetSet_DDDHandler ()
		{
			if (cb_set_DDD == null)
				cb_set_DDD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double, double, double>) n_Set_DDD);
			return cb_set_DDD;
		}

		/// <summary>
		/// Java-to-managed entry for set(double, double, double).
		/// </summary>
		static void n_Set_DDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2)
		{
			global::Com.Teltador.AR.Geo.Math.Point3D __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0, p1, p2);
		}

		/// <summary>
		/// Sends three doubles in order to Java set with signature (DDD)V.
		/// </summary>
		[global::Android.Runtime.Register ("set", "(DDD)V", "GetSet_DDDHandler")]
		public virtual unsafe void Set (double p0, double p1, double p2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("set.(DDD)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for the point-taking sub callback on first request.
		/// </summary>
		static Delegate GetSub_Lcom_teltador_ar_geo_math_Point3D_Handler ()
		{
			if (cb_sub_Lcom_teltador_ar_geo_math_Point3D_ == null)
				cb_sub_Lcom_teltador_ar_geo_math_Point3D_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Sub_Lcom_teltador_ar_geo_math_Point3D_);
			return cb_sub_Lcom_teltador_ar_geo_math_Point3D_;
		}

		/// <summary>
		/// Java-to-managed entry for sub with another point. It maps both handles, then calls the
		/// virtual Sub.
		/// </summary>
		static void n_Sub_Lcom_teltador_ar_geo_math_Point3D_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Point3D __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Point3D p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Sub (p0);
		}

		/// <summary>
		/// Calls the Java sub that takes another point and returns nothing. A null argument is sent
		/// as IntPtr.Zero.
		/// </summary>
		[global::Android.Runtime.Register ("sub", "(Lcom/teltador/ar/geo/math/Point3D;)V", "GetSub_Lcom_teltador_ar_geo_math_Point3D_Handler")]
		public virtual unsafe void Sub (global::Com.Teltador.AR.Geo.Math.Point3D p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sub.(Lcom/teltador/ar/geo/math/Point3D;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for n_Sub_DDD on first request.
		/// </summary>
		static Delegate GetSub_DDDHandler ()
		{
			if (cb_sub_DDD == null)
				cb_sub_DDD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double, double, double>) n_Sub_DDD);
			return cb_sub_DDD;
		}

		/// <summary>
		/// Java-to-managed entry for sub(double, double, double).
		/// </summary>
		static void n_Sub_DDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2)
		{
			global::Com.Teltador.AR.Geo.Math.Point3D __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Sub (p0, p1, p2);
		}

		/// <summary>
		/// Sends three doubles in order to Java sub with signature (DDD)V.
		/// </summary>
		[global::Android.Runtime.Register ("sub", "(DDD)V", "GetSub_DDDHandler")]
		public virtual unsafe void Sub (double p0, double p1, double p2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("sub.(DDD)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Set up once by the static initializer, which runs before any constructor or static
		/// member uses it. It ties the Java class name to this managed type, and every field id and
		/// method signature string above is looked up through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/teltador/ar/geo/math/Point3D", typeof (Point3D));

	}
}
