/*
 * Exposes a Java point of three floats to C# through JNI. The X, Y and Z properties read and write
 * the Java object's float fields on every access, and each method forwards its arguments to the
 * Java method with the same name and signature, so all state lives in the Java object and none is
 * kept here. Constructors first create the Java object and then attach its handle to this wrapper.
 * Calls can also run from Java to C#: when Java invokes one of these methods on an object whose
 * managed type overrides it, a lazily built delegate unwraps the JNI handles and calls the C#
 * virtual method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Teltador.AR.Geo.Math {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']"
	[global::Android.Runtime.Register ("com/teltador/ar/geo/math/Point3F", DoNotGenerateAcw=true)]
	public class Point3F : global::Java.Lang.Object {

		/// <summary>
		/// Binds this class to the Java class "com/teltador/ar/geo/math/Point3F"; every field and
		/// method lookup below goes through these members, so that name must match the Java class
		/// exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/teltador/ar/geo/math/Point3F", typeof (Point3F));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/field[@name='X']"
		[Register ("X")]
		public float X {
			// __id is the Java field name followed by its JNI type code, F for float. The value is
			// fetched from the Java object on each call, so two reads can differ if Java code
			// changed the field in between.
			get {
				const string __id = "X.F";
				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			set {
				// Writes straight into the Java field; no managed copy exists, so Java code sees
				// the new value at once.
				const string __id = "X.F";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/field[@name='Y']"
		[Register ("Y")]
		public float Y {
			// Same pattern as X. The id must match the Java field name and case exactly, or the
			// field cannot be found.
			get {
				const string __id = "Y.F";
				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			// The float is stored in the Java object, not in this wrapper.
			set {
				const string __id = "Y.F";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/field[@name='Z']"
		[Register ("Z")]
		public float Z {
			// Read from Java on every access, like X and Y.
			get {
				const string __id = "Z.F";
				var __v = _members.InstanceFields.GetSingleValue (__id, this);
				return __v;
			}
			// Writes the Java field Z directly.
			set {
				const string __id = "Z.F";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// JNI handle of the Java class that _members resolved. It is held by _members, so code
		/// using it does not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the same member table, so its lookups also resolve
		/// against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the runtime which class these bindings belong
		/// to. When the object's actual managed type is a subclass, the Invoke calls below reach
		/// the Java method non-virtually, so a subclass override that calls base runs the Java code
		/// instead of looping back through its n_ handler.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type bound to the Java class. The runtime compares it with the object's own
		/// type to choose between virtual and non-virtual calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without creating a new Java object; transfer says
		/// whether this wrapper takes over that reference.
		/// </summary>
		protected Point3F (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/constructor[@name='Point3F' and count(parameter)=1 and parameter[1][@type='float[]']]"
		[Register (".ctor", "([F)V", "")]
		public unsafe Point3F (float[] p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the handle was already set while the base constructors ran, the Java object
			// already exists, and creating another one would replace it, so the constructor
			// returns.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed array into a new Java float[] held as a local reference; the Java
			// constructor receives that copy, not p0 itself.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// The JNI signature selects which Java constructor runs, here the one taking a
				// single float[].
				const string __id = "([F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// GetType() is passed so that a managed subclass gets its own Java peer class
				// rather than the plain Point3F one.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which turns
				// it into the handle it keeps, so no separate delete is needed here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs even if construction throws. The Java array's contents are copied back into
				// p0, so a change the Java constructor made to the array shows up in p0
				// afterwards, and then the local reference is released. With a null p0 both steps
				// are skipped.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/constructor[@name='Point3F' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[Register (".ctor", "(FFF)V", "")]
		public unsafe Point3F (float p0, float p1, float p2)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the other constructors: an existing handle means the Java object was
			// already made.
			if (Handle != IntPtr.Zero)
				return;

			// (FFF)V picks the Java constructor that takes three floats. p0, p1 and p2 go in that
			// order, and the Java constructor decides which field each value lands in.
			const string __id = "(FFF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/constructor[@name='Point3F' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Point3F ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The ()V constructor takes no arguments, so null is passed instead of an argument
			// block in both steps.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached connector delegates, one per overridable method. Each is built on the first
		/// request by its Get...Handler and kept in this static field, which keeps the delegate
		/// reachable while native code may call it.
		/// </summary>
		static Delegate cb_add_Lcom_teltador_ar_geo_math_Point3F_;
		static Delegate cb_add_FFF;
		static Delegate cb_cross_Lcom_teltador_ar_geo_math_Point3F_Lcom_teltador_ar_geo_math_Point3F_;
		static Delegate cb_divide_F;
		static Delegate cb_dot_Lcom_teltador_ar_geo_math_Point3F_;
		static Delegate cb_equals_FFF;
		static Delegate cb_length;
		static Delegate cb_length2D;
		static Delegate cb_mult_F;
		static Delegate cb_norm;
		static Delegate cb_prod_Lcom_teltador_ar_geo_math_Matrixf_;
		static Delegate cb_set_Lcom_teltador_ar_geo_math_Point3F_;
		static Delegate cb_set_FFF;
		static Delegate cb_sub_Lcom_teltador_ar_geo_math_Point3F_;
		static Delegate cb_sub_FFF;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Add(Point3F), so it is found by that name when a
		/// managed subclass's overrides are registered, not called from C# code. The delegate is
		/// created once and reused afterwards.
		/// </summary>
		static Delegate GetAdd_Lcom_teltador_ar_geo_math_Point3F_Handler ()
		{
			if (cb_add_Lcom_teltador_ar_geo_math_Point3F_ == null)
				cb_add_Lcom_teltador_ar_geo_math_Point3F_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Add_Lcom_teltador_ar_geo_math_Point3F_);
			return cb_add_Lcom_teltador_ar_geo_math_Point3F_;
		}

		/// <summary>
		/// Runs when Java calls add on an object whose managed type overrides Add. It looks up the
		/// C# wrappers for the receiver and the argument with DoNotTransfer, because the JNI
		/// references stay owned by the caller, then invokes the virtual method. A null Java
		/// argument arrives as a zero handle and becomes a null p0.
		/// </summary>
		static void n_Add_Lcom_teltador_ar_geo_math_Point3F_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Point3F __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Point3F p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Add (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.geo.math.Point3F']]"
		[Register ("add", "(Lcom/teltador/ar/geo/math/Point3F;)V", "GetAdd_Lcom_teltador_ar_geo_math_Point3F_Handler")]
		public virtual unsafe void Add (global::Com.Teltador.AR.Geo.Math.Point3F p0)
		{
			// Method name plus JNI signature; this selects the Java overload that takes a Point3F
			// rather than the one taking three floats.
			const string __id = "add.(Lcom/teltador/ar/geo/math/Point3F;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 is sent as a zero handle, which Java sees as null; what add then does
				// with it is up to the Java method.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The call is virtual when this object is exactly Point3F and non-virtual when it
				// is a managed subclass (see ThresholdType). The method returns nothing, so any
				// effect can only be seen through the Java object's state, for example through X,
				// Y and Z.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy connector pattern, here for the three-float add.
		/// </summary>
		static Delegate GetAdd_FFFHandler ()
		{
			if (cb_add_FFF == null)
				cb_add_FFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float>) n_Add_FFF);
			return cb_add_FFF;
		}

		/// <summary>
		/// Floats cross JNI by value, so only the receiver needs unwrapping.
		/// </summary>
		static void n_Add_FFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2)
		{
			global::Com.Teltador.AR.Geo.Math.Point3F __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Add (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/method[@name='add' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[Register ("add", "(FFF)V", "GetAdd_FFFHandler")]
		public virtual unsafe void Add (float p0, float p1, float p2)
		{
			// (FFF)V tells this overload apart from add(Point3F). The floats keep the order given:
			// p0, then p1, then p2.
			const string __id = "add.(FFF)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for Cross; its delegate takes two object handles after the environment and
		/// receiver.
		/// </summary>
		static Delegate GetCross_Lcom_teltador_ar_geo_math_Point3F_Lcom_teltador_ar_geo_math_Point3F_Handler ()
		{
			if (cb_cross_Lcom_teltador_ar_geo_math_Point3F_Lcom_teltador_ar_geo_math_Point3F_ == null)
				cb_cross_Lcom_teltador_ar_geo_math_Point3F_Lcom_teltador_ar_geo_math_Point3F_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Cross_Lcom_teltador_ar_geo_math_Point3F_Lcom_teltador_ar_geo_math_Point3F_);
			return cb_cross_Lcom_teltador_ar_geo_math_Point3F_Lcom_teltador_ar_geo_math_Point3F_;
		}

		/// <summary>
		/// Each argument is unwrapped separately and either can be null. Nothing is written back
		/// through the JNI arguments here.
		/// </summary>
		static void n_Cross_Lcom_teltador_ar_geo_math_Point3F_Lcom_teltador_ar_geo_math_Point3F_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Teltador.AR.Geo.Math.Point3F __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Point3F p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Point3F p1 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Cross (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/method[@name='cross' and count(parameter)=2 and parameter[1][@type='com.teltador.ar.geo.math.Point3F'] and parameter[2][@type='com.teltador.ar.geo.math.Point3F']]"
		[Register ("cross", "(Lcom/teltador/ar/geo/math/Point3F;Lcom/teltador/ar/geo/math/Point3F;)V", "GetCross_Lcom_teltador_ar_geo_math_Point3F_Lcom_teltador_ar_geo_math_Point3F_Handler")]
		public virtual unsafe void Cross (global::Com.Teltador.AR.Geo.Math.Point3F p0, global::Com.Teltador.AR.Geo.Math.Point3F p1)
		{
			// Two Point3F parameters. The order of __args must follow the signature, p0 then p1.
			const string __id = "cross.(Lcom/teltador/ar/geo/math/Point3F;Lcom/teltador/ar/geo/math/Point3F;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the Divide connector on first use and reuses it after that.
		/// </summary>
		static Delegate GetDivide_FHandler ()
		{
			if (cb_divide_F == null)
				cb_divide_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_Divide_F);
			return cb_divide_F;
		}

		static void n_Divide_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Teltador.AR.Geo.Math.Point3F __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Divide (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/method[@name='divide' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("divide", "(F)V", "GetDivide_FHandler")]
		public virtual unsafe void Divide (float p0)
		{
			// The float is forwarded unchanged; what a zero divisor does is decided by the Java
			// method.
			const string __id = "divide.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Uses Func rather than Action because Java expects a float back from dot.
		/// </summary>
		static Delegate GetDot_Lcom_teltador_ar_geo_math_Point3F_Handler ()
		{
			if (cb_dot_Lcom_teltador_ar_geo_math_Point3F_ == null)
				cb_dot_Lcom_teltador_ar_geo_math_Point3F_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, float>) n_Dot_Lcom_teltador_ar_geo_math_Point3F_);
			return cb_dot_Lcom_teltador_ar_geo_math_Point3F_;
		}

		/// <summary>
		/// Unlike the void handlers, this returns the float produced by the C# Dot to the Java
		/// caller.
		/// </summary>
		static float n_Dot_Lcom_teltador_ar_geo_math_Point3F_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Point3F __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Point3F p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (native_p0, JniHandleOwnership.DoNotTransfer);
			float __ret = __this.Dot (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/method[@name='dot' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.geo.math.Point3F']]"
		[Register ("dot", "(Lcom/teltador/ar/geo/math/Point3F;)F", "GetDot_Lcom_teltador_ar_geo_math_Point3F_Handler")]
		public virtual unsafe float Dot (global::Com.Teltador.AR.Geo.Math.Point3F p0)
		{
			const string __id = "dot.(Lcom/teltador/ar/geo/math/Point3F;)F";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// InvokeVirtualSingleMethod returns the Java float result as a C# float.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Uses Func with a bool result, since equals(FFF) returns a boolean to Java.
		/// </summary>
		static Delegate GetEquals_FFFHandler ()
		{
			if (cb_equals_FFF == null)
				cb_equals_FFF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, float, bool>) n_Equals_FFF);
			return cb_equals_FFF;
		}

		static bool n_Equals_FFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2)
		{
			global::Com.Teltador.AR.Geo.Math.Point3F __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This calls the three-float overload, not object.Equals.
			bool __ret = __this.Equals (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/method[@name='equals' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[Register ("equals", "(FFF)Z", "GetEquals_FFFHandler")]
		public virtual unsafe bool Equals (float p0, float p1, float p2)
		{
			// This overload compares against three floats and is separate from object equality;
			// Java's boolean result comes back as a bool.
			const string __id = "equals.(FFF)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for the no-argument length method, which returns a float.
		/// </summary>
		static Delegate GetLengthHandler ()
		{
			if (cb_length == null)
				cb_length = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_Length);
			return cb_length;
		}

		static float n_Length (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.Math.Point3F __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Length ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/method[@name='length' and count(parameter)=0]"
		[Register ("length", "()F", "GetLengthHandler")]
		public virtual unsafe float Length ()
		{
			// No arguments, so null is passed instead of an argument block.
			const string __id = "length.()F";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Same pattern for length2D, a separate Java method from length.
		/// </summary>
		static Delegate GetLength2DHandler ()
		{
			if (cb_length2D == null)
				cb_length2D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_Length2D);
			return cb_length2D;
		}

		static float n_Length2D (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.Math.Point3F __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Length2D ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/method[@name='length2D' and count(parameter)=0]"
		[Register ("length2D", "()F", "GetLength2DHandler")]
		public virtual unsafe float Length2D ()
		{
			// The JNI id includes the 2D suffix of the Java name; it returns a float like Length.
			const string __id = "length2D.()F";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for Mult, created on first request.
		/// </summary>
		static Delegate GetMult_FHandler ()
		{
			if (cb_mult_F == null)
				cb_mult_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_Mult_F);
			return cb_mult_F;
		}

		static void n_Mult_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Teltador.AR.Geo.Math.Point3F __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Mult (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/method[@name='mult' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("mult", "(F)V", "GetMult_FHandler")]
		public virtual unsafe void Mult (float p0)
		{
			// The single float is forwarded as given.
			const string __id = "mult.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Norm's connector takes only the environment and receiver, because the method has no
		/// parameters.
		/// </summary>
		static Delegate GetNormHandler ()
		{
			if (cb_norm == null)
				cb_norm = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Norm);
			return cb_norm;
		}

		static void n_Norm (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Teltador.AR.Geo.Math.Point3F __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Norm ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/method[@name='norm' and count(parameter)=0]"
		[Register ("norm", "()V", "GetNormHandler")]
		public virtual unsafe void Norm ()
		{
			// No arguments and no result; any effect is on the Java object's fields.
			const string __id = "norm.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The argument here is a Matrixf, a separately bound class, so the delegate receives its
		/// handle as an IntPtr.
		/// </summary>
		static Delegate GetProd_Lcom_teltador_ar_geo_math_Matrixf_Handler ()
		{
			if (cb_prod_Lcom_teltador_ar_geo_math_Matrixf_ == null)
				cb_prod_Lcom_teltador_ar_geo_math_Matrixf_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Prod_Lcom_teltador_ar_geo_math_Matrixf_);
			return cb_prod_Lcom_teltador_ar_geo_math_Matrixf_;
		}

		static void n_Prod_Lcom_teltador_ar_geo_math_Matrixf_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Point3F __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Matrixf argument is unwrapped as its own wrapper type, not as a Point3F.
			global::Com.Teltador.AR.Geo.Math.Matrixf p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Matrixf> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Prod (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/method[@name='prod' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.geo.math.Matrixf']]"
		[Register ("prod", "(Lcom/teltador/ar/geo/math/Matrixf;)V", "GetProd_Lcom_teltador_ar_geo_math_Matrixf_Handler")]
		public virtual unsafe void Prod (global::Com.Teltador.AR.Geo.Math.Matrixf p0)
		{
			const string __id = "prod.(Lcom/teltador/ar/geo/math/Matrixf;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null matrix is sent as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetSet_Lcom_teltador_ar_geo_math_Point3F_Handler ()
		{
			if (cb_set_Lcom_teltador_ar_geo_math_Point3F_ == null)
				cb_set_Lcom_teltador_ar_geo_math_Point3F_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Set_Lcom_teltador_ar_geo_math_Point3F_);
			return cb_set_Lcom_teltador_ar_geo_math_Point3F_;
		}

		/// <summary>
		/// Unwraps the receiver and source point, then calls the Point3F overload of Set.
		/// </summary>
		static void n_Set_Lcom_teltador_ar_geo_math_Point3F_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Point3F __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Point3F p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/method[@name='set' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.geo.math.Point3F']]"
		[Register ("set", "(Lcom/teltador/ar/geo/math/Point3F;)V", "GetSet_Lcom_teltador_ar_geo_math_Point3F_Handler")]
		public virtual unsafe void Set (global::Com.Teltador.AR.Geo.Math.Point3F p0)
		{
			// The signature selects set(Point3F) rather than set(float, float, float).
			const string __id = "set.(Lcom/teltador/ar/geo/math/Point3F;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the handle of p0 is passed; the Java method receives a reference to the
				// same Java object, not a copy.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetSet_FFFHandler ()
		{
			if (cb_set_FFF == null)
				cb_set_FFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float>) n_Set_FFF);
			return cb_set_FFF;
		}

		/// <summary>
		/// Floats arrive by value; only the receiver is looked up.
		/// </summary>
		static void n_Set_FFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2)
		{
			global::Com.Teltador.AR.Geo.Math.Point3F __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/method[@name='set' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[Register ("set", "(FFF)V", "GetSet_FFFHandler")]
		public virtual unsafe void Set (float p0, float p1, float p2)
		{
			// Three floats in the order p0, p1, p2, matching the (FFF)V signature.
			const string __id = "set.(FFF)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetSub_Lcom_teltador_ar_geo_math_Point3F_Handler ()
		{
			if (cb_sub_Lcom_teltador_ar_geo_math_Point3F_ == null)
				cb_sub_Lcom_teltador_ar_geo_math_Point3F_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Sub_Lcom_teltador_ar_geo_math_Point3F_);
			return cb_sub_Lcom_teltador_ar_geo_math_Point3F_;
		}

		/// <summary>
		/// Unwraps both handles before calling the Point3F overload of Sub.
		/// </summary>
		static void n_Sub_Lcom_teltador_ar_geo_math_Point3F_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Teltador.AR.Geo.Math.Point3F __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Teltador.AR.Geo.Math.Point3F p0 = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Sub (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/method[@name='sub' and count(parameter)=1 and parameter[1][@type='com.teltador.ar.geo.math.Point3F']]"
		[Register ("sub", "(Lcom/teltador/ar/geo/math/Point3F;)V", "GetSub_Lcom_teltador_ar_geo_math_Point3F_Handler")]
		public virtual unsafe void Sub (global::Com.Teltador.AR.Geo.Math.Point3F p0)
		{
			// The signature selects sub(Point3F) rather than the three-float overload.
			const string __id = "sub.(Lcom/teltador/ar/geo/math/Point3F;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Last connector; it follows the same create-once pattern as the others.
		/// </summary>
		static Delegate GetSub_FFFHandler ()
		{
			if (cb_sub_FFF == null)
				cb_sub_FFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float>) n_Sub_FFF);
			return cb_sub_FFF;
		}

		static void n_Sub_FFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2)
		{
			global::Com.Teltador.AR.Geo.Math.Point3F __this = global::Java.Lang.Object.GetObject<global::Com.Teltador.AR.Geo.Math.Point3F> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Sub (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='Point3F']/method[@name='sub' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[Register ("sub", "(FFF)V", "GetSub_FFFHandler")]
		public virtual unsafe void Sub (float p0, float p1, float p2)
		{
			// (FFF)V overload of sub; the floats are passed in the order given.
			const string __id = "sub.(FFF)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
