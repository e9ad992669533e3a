/*
 * Checks the recognition bindings against the fake Java host. Constructors and calls on the
 * manager, options and local service must marshal handles, strings, arrays and booleans, and
 * property getters must read back what the fake Java bodies stored. The Listener class implements
 * two callback interfaces in managed code, and Java calls on its handle must reach its methods
 * with converted arguments. The second test checks that wrapping an unrelated Java object as a
 * listener fails with a cast error naming that object's class.
 */
using System;
using Android.Runtime;
using Com.Teltador.AR.Recognition;
using Com.Teltador.AR.Recognition.Data;
using Com.Teltador.AR.Recognition.Items;
using Xunit;

namespace Teltador.Tests
{
	public class RecognitionTests
	{
		const string Manager = "com/teltador/ar/recognition/RecognitionManager.";
		const string Options = "com/teltador/ar/recognition/RecognitionOptions";
		const string Service = "com/teltador/ar/recognition/data/LocalRecognitionService.";

		/// <summary>
		/// Both callback interfaces are served by one Java object. Unused callbacks are empty, and
		/// the two that record let the test see what Java delivered.
		/// </summary>
		class Listener : Java.Lang.Object, IRecognitionListener, ISyncMarkerCallback
		{
			public Java.Lang.Object Found;
			public string Error;
			public void ARLogoFound (string p0, int p1) {}
			public void CloudMarkerNotFound () {}
			public void ExecutingCloudSearch () {}
			public void InternetConnectionNeeded () {}
			public void MarkerEngineToUpdate (string p0) {}
			public void MarkerFound (Marker p0) => Found = p0;
			public void MarkerNotFound () {}
			public void MarkerTrackingLost (string p0) {}
			public bool IsConnectionAvailable (Android.Content.Context p0) => true;
			public void OnSyncMarkerError (string p0) => Error = p0;
			public void OnSyncMarkerSuccess (Com.Teltador.AR.Recognition.Data.Models.Marker p0) {}
		}

		/// <summary>
		/// Creates a fake Java object and wraps it without taking over the handle.
		/// </summary>
		static T FromJava<T> (string className) where T : class, IJavaObject
			=> Java.Lang.Object.GetObject<T> (JavaHost.NewObject (className), JniHandleOwnership.DoNotTransfer);

		[Fact]
		public void RecognitionCallsMarshalAndInvokersDeliverCallbacks ()
		{
			var context = new RecognitionActivity ();
			var created = JavaSide.Record (Manager + "<init>.(Landroid/content/Context;Landroid/app/Fragment;Landroid/content/res/AssetManager;)V");
			// The enable and disable bodies keep their state in a field of the Java object, and
			// IsRecognitionEnabled reads it back, so the property round-trips.
			JavaHost.Register (Manager + "EnableRecognition.()V", (self, a) => { JavaHost.SetField (self, "on", true); return null; });
			JavaHost.Register (Manager + "DisableRecognition.()V", (self, a) => { JavaHost.SetField (self, "on", false); return null; });
			JavaHost.Register (Manager + "IsRecognitionEnabled.()Z", (self, a) => JavaHost.GetField (self, "on"));
			var started = JavaSide.Record (Manager + "startRecognition.(L" + Options + ";Lcom/teltador/ar/recognition/IRecognitionListener;)V");
			var stopped = JavaSide.Record (Manager + "stopRecognition.()V");
			// The managed enum members are fetched from these static Java fields, so the fields
			// must exist before the options are built.
			JavaHost.SetField (JNIEnv.FindClass (Options + "$RecognitionMode"), "CONTINUOUS_SCAN", JavaHost.NewObject (Options + "$RecognitionMode"));
			JavaHost.SetField (JNIEnv.FindClass (Options + "$RecognitionStorage"), "GLOBAL", JavaHost.NewObject (Options + "$RecognitionStorage"));
			JavaHost.Register (Options + ".<init>.(L" + Options + "$RecognitionStorage;L" + Options + "$RecognitionMode;Lcom/teltador/ar/recognition/data/CloudRecognitionInfo;)V",
				(self, a) => { JavaHost.SetField (self, "storage", a [0]); JavaHost.SetField (self, "mode", a [1]); return null; });
			JavaHost.Register (Options + ".getMode.()L" + Options + "$RecognitionMode;", (self, a) => JavaHost.GetField (self, "mode"));
			JavaHost.Register (Options + ".getStorage.()L" + Options + "$RecognitionStorage;", (self, a) => JavaHost.GetField (self, "storage"));

			var fragment = FromJava<Android.App.Fragment> ("android/app/Fragment");
			var assets = FromJava<Android.Content.Res.AssetManager> ("android/content/res/AssetManager");
			var manager = new RecognitionManager (context, fragment, assets);
			// The constructor passes the context, fragment and asset handles in that order.
			Assert.Equal (new object [] { context.Handle, fragment.Handle, assets.Handle }, created [0]);
			manager.EnableRecognition ();
			Assert.True (manager.IsRecognitionEnabled);
			manager.DisableRecognition ();
			Assert.False (manager.IsRecognitionEnabled);
			var options = new RecognitionOptions (RecognitionOptions.RecognitionStorage.Global, RecognitionOptions.RecognitionMode.ContinuousScan, null);
			// Same shows that the getter returns the very wrapper held by the static member, not a
			// second wrapper for the same Java value.
			Assert.Same (RecognitionOptions.RecognitionMode.ContinuousScan, options.Mode);
			Assert.Same (RecognitionOptions.RecognitionStorage.Global, options.Storage);
			var listener = new Listener ();
			manager.StartRecognition (options, listener);
			manager.StopRecognition ();
			Assert.Equal (new object [] { options.Handle, listener.Handle }, started [0]);
			Assert.Single (stopped);

			var stored = JavaHost.NewObject ("com/teltador/ar/recognition/data/models/Marker");
			// getMarker answers with the prepared Java marker, so GetMarker must wrap that same
			// handle.
			var asked = JavaSide.Record (Service + "getMarker.(Ljava/lang/String;)Lcom/teltador/ar/recognition/data/models/Marker;", stored);
			var deleted = JavaSide.Record (Service + "deleteMarkers.(Landroid/content/Context;[Ljava/lang/String;Z)V");
			JavaHost.Register (Service + "getLocalMarkersCount.()I", (self, a) => 7);
			var service = new LocalRecognitionService (context);
			Assert.Equal (stored, service.GetMarker ("poster-7").Handle);
			service.DeleteMarkers (context, new [] { "a", "b" }, true);
			Assert.Equal (7, service.LocalMarkersCount);
			Assert.Equal ("poster-7", asked [0] [0]);
			// The strings reach Java as an array handle, and reading it back yields the original
			// two strings.
			Assert.Equal (new [] { "a", "b" }, JNIEnv.GetArray ((IntPtr) deleted [0] [1], JniHandleOwnership.DoNotTransfer, typeof (string)));
			Assert.True ((bool) deleted [0] [2]);

			var found = JavaHost.NewObject ("com/teltador/ar/recognition/items/Marker");
			// Java invokes the listener by its Java method names, and these calls must land in
			// MarkerFound and OnSyncMarkerError.
			JavaHost.CallManaged (listener.Handle, "markerFound", "(Lcom/teltador/ar/recognition/items/Marker;)V", found);
			JavaHost.CallManaged (listener.Handle, "onSyncMarkerError", "(Ljava/lang/String;)V", "timeout");
			Assert.Equal (found, listener.Found.Handle);
			Assert.Equal ("timeout", listener.Error);
		}

		[Fact]
		public void InvokerRejectsAJavaObjectThatIsNotAListener ()
		{
			var other = JavaHost.NewObject ("example/Camera");
			// This class implements neither callback interface, so the wrap fails with an
			// InvalidCastException.
			var e = Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<IRecognitionListener> (other, JniHandleOwnership.DoNotTransfer));
			// The message names the class in dotted form rather than the slash form used in JNI.
			Assert.Contains ("example.Camera", e.Message);
		}
	}
}
