/*
 * Exposes a Java ArrowView layout to C# as a RelativeLayout with four ImageView properties, each
 * bound to a Java instance field. Every property reads or writes its field through the shared
 * static _members table, using the field name plus its JNI type signature. Getters hand the
 * fetched local reference to a wrapper that takes ownership of it. Setters create a temporary
 * local handle, store it in the field and delete it afterwards. The Context constructor creates
 * the Java object only when no handle is attached yet.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Teltador.AR.Geo {

	[global::Android.Runtime.Register ("com/teltador/ar/geo/ArrowView", DoNotGenerateAcw=true)]
	public class ArrowView : global::Android.Widget.RelativeLayout {
		[Register ("_arrowLeft")]
		public global::Android.Widget.ImageView ArrowLeft {
			get {
				// TransferLocalRef lets the returned wrapper own the local reference that
				// GetObjectValue produced, so it needs no separate delete.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (_members.InstanceFields.GetObjectValue ("_arrowLeft.Landroid/widget/ImageView;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// This local reference lives only for the SetValue call; the finally deletes it
				// even if SetValue throws, so repeated sets do not pile up local references.
				var __v = JNIEnv.ToLocalJniHandle ((value is global::Java.Lang.Object) ? (global::Java.Lang.Object) value : null);
				try {
					_members.InstanceFields.SetValue ("_arrowLeft.Landroid/widget/ImageView;", this, new JniObjectReference (__v));
			} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Same get/set pattern as ArrowLeft, bound to the _arrowRight field.
		/// </summary>
		[Register ("_arrowRight")]
		public global::Android.Widget.ImageView ArrowRight {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (_members.InstanceFields.GetObjectValue ("_arrowRight.Landroid/widget/ImageView;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __v = JNIEnv.ToLocalJniHandle ((value is global::Java.Lang.Object) ? (global::Java.Lang.Object) value : null);
				try {
					_members.InstanceFields.SetValue ("_arrowRight.Landroid/widget/ImageView;", this, new JniObjectReference (__v));
			} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Same pattern, bound to the _secondArrowLeft field.
		/// </summary>
		[Register ("_secondArrowLeft")]
		public global::Android.Widget.ImageView SecondArrowLeft {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (_members.InstanceFields.GetObjectValue ("_secondArrowLeft.Landroid/widget/ImageView;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __v = JNIEnv.ToLocalJniHandle ((value is global::Java.Lang.Object) ? (global::Java.Lang.Object) value : null);
				try {
					_members.InstanceFields.SetValue ("_secondArrowLeft.Landroid/widget/ImageView;", this, new JniObjectReference (__v));
			} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Same pattern, bound to the _secondArrowRight field.
		/// </summary>
		[Register ("_secondArrowRight")]
		public global::Android.Widget.ImageView SecondArrowRight {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (_members.InstanceFields.GetObjectValue ("_secondArrowRight.Landroid/widget/ImageView;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				var __v = JNIEnv.ToLocalJniHandle ((value is global::Java.Lang.Object) ? (global::Java.Lang.Object) value : null);
				try {
					_members.InstanceFields.SetValue ("_secondArrowRight.Landroid/widget/ImageView;", this, new JniObjectReference (__v));
			} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Static per-class JNI lookup table keyed by the Java class name; all field, constructor
		/// and type queries in this class go through it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/teltador/ar/geo/ArrowView", typeof (ArrowView));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of
		/// javaReference.
		/// </summary>
		protected ArrowView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe ArrowView (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java object is attached to this wrapper, so creating
			// another would be wrong; return early.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Context is passed to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Creation is split in two steps; SetHandle must run between them so this wrapper
				// owns the new reference before FinishCreateInstance runs with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
			}
		}
	}
}
