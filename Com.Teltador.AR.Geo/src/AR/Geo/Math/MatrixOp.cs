/*
 * Exposes the Java class com/teltador/ar/geo/math/MatrixOp to managed code. Each method packs its
 * arguments into JNI values and calls the Java method of the same name through the shared _members
 * table. Array arguments are then copied back, so values written on the Java side show up in the
 * caller's arrays. The six instance methods are virtual, and each has a static n_ callback and a
 * lazily cached delegate, so Java code calling them on a managed subclass reaches the managed
 * override. The static methods only call from managed code into Java. The static methods only call
 * from managed code into Java. Every JNI lookup depends on _members, so it must be initialized
 * before any other member runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Teltador.AR.Geo.Math {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']"
	[global::Android.Runtime.Register ("com/teltador/ar/geo/math/MatrixOp", DoNotGenerateAcw=true)]
	public class MatrixOp : global::Java.Lang.Object {
		/// <summary>
		/// Returns the JNI handle of the Java class that _members resolved from its class name. It
		/// is static, so it works without an instance; `new` hides the inherited member of the same
		/// name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this type's member table, so the instance calls below resolve method
		/// IDs against com/teltador/ar/geo/math/MatrixOp and not against a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares this class handle with the object's real class when choosing
		/// between a virtual and a non-virtual Java call for the InvokeVirtual* helpers below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// When the runtime type of this object differs from this type (a managed subclass), the
		/// InvokeVirtual* helpers call the Java method non-virtually on this class. A subclass
		/// override that calls base therefore runs the Java code and does not loop back into
		/// itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object; transfer decides whether this peer takes over the
		/// passed reference or leaves it with the caller.
		/// </summary>
		protected MatrixOp (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/constructor[@name='MatrixOp' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MatrixOp ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java side created this object first and is only being
			// tied to a managed instance; creating a second Java object here would orphan that
			// one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than this class lets a managed subclass get a Java
				// object of its own registered Java type. "()V" selects the Java constructor with
				// no arguments and no return value.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes over the local reference returned by StartCreateInstance, so the handle
				// stays valid after this constructor returns.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor body only after SetHandle; in the other order, a Java
				// callback during construction would find no managed peer for this object.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate for EigenvalueDecomposition once created. It stays null
		/// until Java first asks for the handler, and is then reused for every later registration.
		/// </summary>
		static Delegate cb_EigenvalueDecomposition_arrayarrayDI;
#pragma warning disable 0169
		/// <summary>
		/// Named only as a string in the Register attribute on EigenvalueDecomposition, so no C#
		/// code calls it directly. It builds the delegate on first use; two threads racing here at
		/// worst each create one, and the last write wins.
		/// </summary>
		static Delegate GetEigenvalueDecomposition_arrayarrayDIHandler ()
		{
			if (cb_EigenvalueDecomposition_arrayarrayDI == null)
				cb_EigenvalueDecomposition_arrayarrayDI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_EigenvalueDecomposition_arrayarrayDI);
			return cb_EigenvalueDecomposition_arrayarrayDI;
		}

		/// <summary>
		/// Entry point Java calls on a managed subclass. It finds the managed peer without taking
		/// ownership of the caller's reference, turns the Java double[][] into a managed copy, and
		/// runs the virtual method.
		/// </summary>
		static void n_EigenvalueDecomposition_arrayarrayDI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.Math.MatrixOp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Builds a new managed jagged array from the Java one; a null Java array gives null,
			// which the check below then skips.
			double[][] p0 = (double[][]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (double[]));
			__this.EigenvalueDecomposition (p0, p1);
			// Writes the managed copy back into the caller's Java array; without this, changes
			// made by the managed override would be lost to the Java caller.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='EigenvalueDecomposition' and count(parameter)=2 and parameter[1][@type='double[][]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("EigenvalueDecomposition", "([[DI)V", "GetEigenvalueDecomposition_arrayarrayDIHandler")]
		public virtual unsafe void EigenvalueDecomposition (double[][] p0, int p1)
		{
			// Creates a Java double[][] holding a copy of p0, or a zero handle when p0 is null,
			// which Java then receives as null.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				// Two slots on the stack, in the order of the Java signature ([[DI): the array
				// handle first, then the int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// The "name.signature" string is the key _members uses to find and cache the Java
				// method ID.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("EigenvalueDecomposition.([[DI)V", this, __args);
			} finally {
				// Runs even when the Java call throws. Elements the Java method wrote are copied
				// into p0 first, and only then is the local reference freed, because the copy
				// needs a live handle.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for GetD, created on first request by GetGetDHandler below and
		/// reused after that.
		/// </summary>
		static Delegate cb_getD;
#pragma warning disable 0169
		static Delegate GetGetDHandler ()
		{
			if (cb_getD == null)
				cb_getD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetD);
			return cb_getD;
		}

		/// <summary>
		/// Java-facing callback: runs the managed GetD and returns a new Java array built from its
		/// result as a local reference that the Java caller owns. A null managed result gives a
		/// null Java array.
		/// </summary>
		static IntPtr n_GetD (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.Math.MatrixOp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetD ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='getD' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getD", "()[[D", "GetGetDHandler")]
		public virtual unsafe double[][] GetD ()
		{
			try {
				// The returned reference is a JNI local reference to the Java double[][] (or
				// null), which the next line consumes.
				var __o = _members.InstanceMethods.InvokeVirtualObjectMethod ("getD.()[[D", this, null);
				// TransferLocalRef lets GetArray release the local reference after copying, so the
				// caller gets a managed double[][] detached from the Java array. Later Java
				// changes do not reach it.
				return (double[][]) global::Android.Runtime.JNIEnv.GetArray (__o.Handle, JniHandleOwnership.TransferLocalRef, typeof (double[]));
			} finally {
			}
		}

		static Delegate cb_getImagEigenvalues;
#pragma warning disable 0169
		static Delegate GetGetImagEigenvaluesHandler ()
		{
			if (cb_getImagEigenvalues == null)
				cb_getImagEigenvalues = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImagEigenvalues);
			return cb_getImagEigenvalues;
		}

		static IntPtr n_GetImagEigenvalues (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.Math.MatrixOp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetImagEigenvalues ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='getImagEigenvalues' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getImagEigenvalues", "()[D", "GetGetImagEigenvaluesHandler")]
		public virtual unsafe double[] GetImagEigenvalues ()
		{
			try {
				var __o = _members.InstanceMethods.InvokeVirtualObjectMethod ("getImagEigenvalues.()[D", this, null);
				// The element type is double here, against double[] in GetD and GetV, because the
				// Java signature ()[D returns a flat array.
				return (double[]) global::Android.Runtime.JNIEnv.GetArray (__o.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

		static Delegate cb_getRealEigenvalues;
#pragma warning disable 0169
		static Delegate GetGetRealEigenvaluesHandler ()
		{
			if (cb_getRealEigenvalues == null)
				cb_getRealEigenvalues = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRealEigenvalues);
			return cb_getRealEigenvalues;
		}

		static IntPtr n_GetRealEigenvalues (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.Math.MatrixOp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same pattern as n_GetImagEigenvalues: the managed result is copied into a new Java
			// double[] for the caller.
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetRealEigenvalues ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='getRealEigenvalues' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getRealEigenvalues", "()[D", "GetGetRealEigenvaluesHandler")]
		public virtual unsafe double[] GetRealEigenvalues ()
		{
			try {
				var __o = _members.InstanceMethods.InvokeVirtualObjectMethod ("getRealEigenvalues.()[D", this, null);
				return (double[]) global::Android.Runtime.JNIEnv.GetArray (__o.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
			} finally {
			}
		}

		static Delegate cb_getV;
#pragma warning disable 0169
		static Delegate GetGetVHandler ()
		{
			if (cb_getV == null)
				cb_getV = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetV);
			return cb_getV;
		}

		static IntPtr n_GetV (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.Math.MatrixOp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetV ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='getV' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getV", "()[[D", "GetGetVHandler")]
		public virtual unsafe double[][] GetV ()
		{
			try {
				var __o = _members.InstanceMethods.InvokeVirtualObjectMethod ("getV.()[[D", this, null);
				// Each call returns a fresh managed copy of the Java result, so changing it does
				// not change the state of the Java object.
				return (double[][]) global::Android.Runtime.JNIEnv.GetArray (__o.Handle, JniHandleOwnership.TransferLocalRef, typeof (double[]));
			} finally {
			}
		}

		static Delegate cb_hypot_DD;
#pragma warning disable 0169
		static Delegate GetHypot_DDHandler ()
		{
			if (cb_hypot_DD == null)
				cb_hypot_DD = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, double, double>) n_Hypot_DD);
			return cb_hypot_DD;
		}

		/// <summary>
		/// Hypot takes and returns primitives only, so no arrays are converted or copied back in
		/// this callback.
		/// </summary>
		static double n_Hypot_DD (IntPtr jnienv, IntPtr native__this, double p0, double p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Teltador.AR.Geo.Math.MatrixOp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Hypot (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='hypot' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[global::Android.Runtime.Register ("hypot", "(DD)D", "GetHypot_DDHandler")]
		public virtual unsafe double Hypot (double p0, double p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// The two doubles go by value as JNI jdouble arguments and the jdouble result
				// comes back directly, with no references to release.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod ("hypot.(DD)D", this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='matrixDiff' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='float[]'] and parameter[4][@type='float[]'] and parameter[5][@type='float[]']]"
		[global::Android.Runtime.Register ("matrixDiff", "(II[F[F[F)V", "")]
		public static unsafe void MatrixDiff (int p0, int p1, float[] p2, float[] p3, float[] p4)
		{
			// Each array is copied into a new Java float[] before the call, so the Java side never
			// sees the managed memory. For example, a p2 of length 6 becomes a Java float[6]
			// holding the same six values.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				// The Register attribute above names no handler, so this static call goes straight
				// to Java with nothing for a managed class to override. The ints p0 and p1 go
				// first, matching (II[F[F[F)V.
				_members.StaticMethods.InvokeVoidMethod ("matrixDiff.(II[F[F[F)V", __args);
			} finally {
				// All three arrays are copied back whether or not Java wrote to them, so the
				// caller sees Java's output in whichever array the Java method fills. A null
				// argument was sent as a Java null and is skipped here.
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				if (p4 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='matrixDiffD' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='double[]'] and parameter[4][@type='double[]'] and parameter[5][@type='double[]']]"
		[global::Android.Runtime.Register ("matrixDiffD", "(II[D[D[D)V", "")]
		public static unsafe void MatrixDiffD (int p0, int p1, double[] p2, double[] p3, double[] p4)
		{
			// Same marshaling as MatrixDiff with double arrays; the signature uses [D in place of
			// [F, and picking the wrong variant would look up a different Java method.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				_members.StaticMethods.InvokeVoidMethod ("matrixDiffD.(II[D[D[D)V", __args);
			} finally {
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				if (p4 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='matrixInverse6x6' and count(parameter)=2 and parameter[1][@type='double[]'] and parameter[2][@type='double[]']]"
		[global::Android.Runtime.Register ("matrixInverse6x6", "([D[D)V", "")]
		public static unsafe void MatrixInverse6x6 (double[] p0, double[] p1)
		{
			// Takes only two arrays and no size argument. Both are copied in, passed as Java
			// double[] handles, and copied back after the call.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("matrixInverse6x6.([D[D)V", __args);
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='matrixInverse' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='float[]'] and parameter[3][@type='float[]']]"
		[global::Android.Runtime.Register ("matrixInverse", "(I[F[F)V", "")]
		public static unsafe void MatrixInverse (int p0, float[] p1, float[] p2)
		{
			// One int and two float arrays, in the order of (I[F[F)V; both arrays come back
			// through the finally block below.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.StaticMethods.InvokeVoidMethod ("matrixInverse.(I[F[F)V", __args);
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='matrixInverseD' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='double[]'] and parameter[3][@type='double[]']]"
		[global::Android.Runtime.Register ("matrixInverseD", "(I[D[D)V", "")]
		public static unsafe void MatrixInverseD (int p0, double[] p1, double[] p2)
		{
			// Double counterpart of MatrixInverse; apart from the element type, the marshaling and
			// the copy-back are the same.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				_members.StaticMethods.InvokeVoidMethod ("matrixInverseD.(I[D[D)V", __args);
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='matrixMultiply' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='float[]'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='float[]'] and parameter[7][@type='float[]']]"
		[global::Android.Runtime.Register ("matrixMultiply", "(II[FII[F[F)Z", "")]
		public static unsafe bool MatrixMultiply (int p0, int p1, float[] p2, int p3, int p4, float[] p5, float[] p6)
		{
			// Seven arguments in signature order (II[FII[F[F)Z: two ints, an array, two ints, then
			// two arrays. The ints are copied by value and never written back.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewArray (p5);
			IntPtr native_p6 = global::Android.Runtime.JNIEnv.NewArray (p6);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (native_p5);
				__args [6] = new JniArgumentValue (native_p6);
				// The Java boolean result is returned only after the finally block has copied all
				// three arrays back and freed their references. If the Java method throws, the
				// arrays are still copied and freed before the exception leaves.
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("matrixMultiply.(II[FII[F[F)Z", __args);
				return __rm;
			} finally {
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p5 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p5, p5);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
				}
				if (p6 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p6, p6);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='matrixMultiplyD2' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='double[]'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='double[]'] and parameter[7][@type='double[]']]"
		[global::Android.Runtime.Register ("matrixMultiplyD2", "(II[DII[D[D)Z", "")]
		public static unsafe bool MatrixMultiplyD2 (int p0, int p1, double[] p2, int p3, int p4, double[] p5, double[] p6)
		{
			// Same signature and marshaling as MatrixMultiplyD; the two differ only in the Java
			// method name used for lookup.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewArray (p5);
			IntPtr native_p6 = global::Android.Runtime.JNIEnv.NewArray (p6);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (native_p5);
				__args [6] = new JniArgumentValue (native_p6);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("matrixMultiplyD2.(II[DII[D[D)Z", __args);
				return __rm;
			} finally {
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p5 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p5, p5);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
				}
				if (p6 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p6, p6);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='matrixMultiplyD' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='double[]'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='double[]'] and parameter[7][@type='double[]']]"
		[global::Android.Runtime.Register ("matrixMultiplyD", "(II[DII[D[D)Z", "")]
		public static unsafe bool MatrixMultiplyD (int p0, int p1, double[] p2, int p3, int p4, double[] p5, double[] p6)
		{
			// Double counterpart of MatrixMultiply. The stack buffer holds seven argument slots
			// and is released when the method returns.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewArray (p5);
			IntPtr native_p6 = global::Android.Runtime.JNIEnv.NewArray (p6);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (native_p5);
				__args [6] = new JniArgumentValue (native_p6);
				var __rm = _members.StaticMethods.InvokeBooleanMethod ("matrixMultiplyD.(II[DII[D[D)Z", __args);
				return __rm;
			} finally {
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p5 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p5, p5);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
				}
				if (p6 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p6, p6);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='matrixSum' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='float[]'] and parameter[4][@type='float[]'] and parameter[5][@type='float[]']]"
		[global::Android.Runtime.Register ("matrixSum", "(II[F[F[F)V", "")]
		public static unsafe void MatrixSum (int p0, int p1, float[] p2, float[] p3, float[] p4)
		{
			// Two ints and three float arrays, following the pattern of MatrixDiff. Every non-null
			// array is copied back after the call and its local reference freed.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				_members.StaticMethods.InvokeVoidMethod ("matrixSum.(II[F[F[F)V", __args);
			} finally {
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				if (p4 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='matrixSumD' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='double[]'] and parameter[4][@type='double[]'] and parameter[5][@type='double[]']]"
		[global::Android.Runtime.Register ("matrixSumD", "(II[D[D[D)V", "")]
		public static unsafe void MatrixSumD (int p0, int p1, double[] p2, double[] p3, double[] p4)
		{
			// Double counterpart of MatrixSum, matching (II[D[D[D)V.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewArray (p4);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				_members.StaticMethods.InvokeVoidMethod ("matrixSumD.(II[D[D[D)V", __args);
			} finally {
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
				if (p4 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='matrixTranspose' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='float[]'] and parameter[4][@type='float[]']]"
		[global::Android.Runtime.Register ("matrixTranspose", "(II[F[F)V", "")]
		public static unsafe void MatrixTranspose (int p0, int p1, float[] p2, float[] p3)
		{
			// Two ints and two float arrays. Both arrays are copied back, so whichever one the
			// Java method writes reaches the caller.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				_members.StaticMethods.InvokeVoidMethod ("matrixTranspose.(II[F[F)V", __args);
			} finally {
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='matrixTransposeD' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='double[]'] and parameter[4][@type='double[]']]"
		[global::Android.Runtime.Register ("matrixTransposeD", "(II[D[D)V", "")]
		public static unsafe void MatrixTransposeD (int p0, int p1, double[] p2, double[] p3)
		{
			// Double counterpart of MatrixTranspose, with the same copy-back order: copy first,
			// then free each reference.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				_members.StaticMethods.InvokeVoidMethod ("matrixTransposeD.(II[D[D)V", __args);
			} finally {
				if (p2 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.teltador.ar.geo.math']/class[@name='MatrixOp']/method[@name='quatToMatrix' and count(parameter)=2 and parameter[1][@type='com.teltador.ar.geo.math.Point4D'] and parameter[2][@type='com.teltador.ar.geo.math.Matrix']]"
		[global::Android.Runtime.Register ("quatToMatrix", "(Lcom/teltador/ar/geo/math/Point4D;Lcom/teltador/ar/geo/math/Matrix;)V", "")]
		public static unsafe void QuatToMatrix (global::Com.Teltador.AR.Geo.Math.Point4D? p0, global::Com.Teltador.AR.Geo.Math.Matrix? p1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Point4D and Matrix are Java objects, so only their existing handles are passed,
				// with no copying; a null argument becomes a Java null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// No copy-back step follows because the managed arguments wrap the very Java
				// objects the method receives; any change Java makes to them is visible through
				// those same objects.
				_members.StaticMethods.InvokeVoidMethod ("quatToMatrix.(Lcom/teltador/ar/geo/math/Point4D;Lcom/teltador/ar/geo/math/Matrix;)V", __args);
			} finally {
			}
		}

		/// <summary>
		/// Binds the JNI class name to this managed type and caches the method IDs looked up by the
		/// "name.signature" strings above. All calls, the constructor and the class handle
		/// properties depend on it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/teltador/ar/geo/math/MatrixOp", typeof (MatrixOp));
	}
}
#pragma warning restore 1591
