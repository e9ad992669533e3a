/*
 * Mirrors the constant fields of a Java BuildConfig class as C# consts: application id, build
 * type, debug flag, flavor, version code and version name. The constructors only attach to or
 * create a Java instance and hold no other state.
 */
using System;
using Android.Runtime;

namespace Com.Teltador.Geo {

	[global::Android.Runtime.Register ("com/teltador/geo/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/teltador/geo/BuildConfig", typeof (BuildConfig));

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
		/// Wraps an existing Java object; transfer controls ownership of the reference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The no-argument constructor signature "()V" takes no argument array, so null is
				// passed.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// These are C# consts, so their values are copied into calling assemblies at compile time;
		/// changing one means rebuilding those callers.
		/// </summary>
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "com.teltador.geo";

		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		[Register ("DEBUG")]
		public const bool Debug = (bool) false;

		[Register ("FLAVOR")]
		public const string Flavor = (string) "";

		[Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;

		[Register ("VERSION_NAME")]
		public const string VersionName = (string) "1.0";
	}
}
