/*
 * Checks the managed bindings of the geo AR library against the fake Java host. Static wrapper
 * calls must arrive in Java with their arguments, a registered return value must come back, and
 * Java writes into a passed array must show up in the managed array. Java callbacks on a listener
 * must raise the fragment's events and reach overrides in a managed subclass. Math types must pass
 * object and array operands, and the fragment's Java listener must be cleared once its last event
 * handler is removed.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Teltador.AR.Geo;
using Com.Teltador.AR.Geo.Math;
using Com.Teltador.AR.Recognition.Items;
using Xunit;

namespace Teltador.Tests
{
	public class GeoTests
	{
		/// <summary>
		/// Prefix for keys made of class path, dot, method name, dot and JNI signature, the form
		/// JavaSide.Record and JavaHost.Register take.
		/// </summary>
		const string Wrapper = "com/teltador/ar/geo/GeoNativeWrapper.";
		const string SetGeoListener = "com/teltador/ar/geo/GeoFragment.setGeoListener.(Lcom/teltador/ar/geo/IArGeoListener;)V";

		/// <summary>
		/// Java calls this subclass by the camel-case Java method names, and those calls must land
		/// in these overrides.
		/// </summary>
		class Screen : GeoActivity
		{
			public List<string> Heard = new List<string> ();
			public override void OnGeoBringInterfaceOnTop () => Heard.Add ("on top");
			public override void MarkerTrackingLost (string p0) => Heard.Add ("lost " + p0);
		}

		[Fact]
		public void EngineFeedReachesJava ()
		{
			var marker = JavaSide.Record (Wrapper + "AddAugmentedMarker.(Ljava/lang/String;DDD)V");
			var gyro = JavaSide.Record (Wrapper + "SetGyro.(FFF)V");
			var clock = JavaSide.Record (Wrapper + "ComputeOrientation.(J)V");
			// The second argument of Record is what the Java body returns, so UpdateUserPosition
			// should return 12.5.
			var position = JavaSide.Record (Wrapper + "UpdateUserPosition.(Ljava/lang/String;DDD)D", 12.5);
			// The handler writes 9 into the Java side of the array. The assertion below shows that
			// the write was copied back into the managed array after the call.
			JavaHost.Register (Wrapper + "UpdateUserOrientation.(Ljava/lang/String;[F)V", (cls, a) => JavaHost.Value<float []> ((IntPtr) a [1]) [0] = 9f);

			GeoNativeWrapper.AddAugmentedMarker ("tower", 48.1, 11.5, 519);
			GeoNativeWrapper.SetGyro (0.25f, -1f, 2f);
			GeoNativeWrapper.ComputeOrientation (1234567890123L);
			double moved = GeoNativeWrapper.UpdateUserPosition ("me", 48.2, 11.6, 520);
			var orientation = new float [] { 1, 2, 3 };
			GeoNativeWrapper.UpdateUserOrientation ("me", orientation);

			// Recorded Java strings are already turned into managed strings, and the integer
			// altitude arrives as a double, hence 519d.
			Assert.Equal (new object [] { "tower", 48.1, 11.5, 519d }, marker [0]);
			Assert.Equal (new object [] { 0.25f, -1f, 2f }, gyro [0]);
			Assert.Equal (new object [] { 1234567890123L }, clock [0]);
			Assert.Equal (new object [] { "me", 48.2, 11.6, 520d }, position [0]);
			Assert.Equal (12.5, moved);
			Assert.Equal (new float [] { 9, 2, 3 }, orientation);
		}

		[Fact]
		public void GeoScreenEventsAndOverridesAreReachedFromJava ()
		{
			var listeners = JavaSide.Record (SetGeoListener);
			var fragment = new GeoFragment ();
			IntPtr located = IntPtr.Zero;
			int accuracy = -1;
			fragment.GeolocationChanged += (s, e) => located = e.P0.Handle;
			fragment.CompassAccuracyChanged += (s, e) => accuracy = e.P0;
			// The first recorded setGeoListener call carries the handle of the Java listener
			// behind the fragment's events.
			var listener = (IntPtr) listeners [0] [0];
			var location = JavaHost.NewObject ("android/location/Location");
			JavaHost.CallManaged (listener, "onGeolocationChanged", "(Landroid/location/Location;)V", location);
			JavaHost.CallManaged (listener, "onCompassAccuracyChanged", "(I)V", 2);
			Assert.Equal (location, located);
			Assert.Equal (2, accuracy);

			var screen = new Screen ();
			JavaHost.CallManaged (screen.Handle, "onGeoBringInterfaceOnTop", "()V");
			JavaHost.CallManaged (screen.Handle, "markerTrackingLost", "(Ljava/lang/String;)V", "poster-7");
			Assert.Equal (new [] { "on top", "lost poster-7" }, screen.Heard);
		}

		[Fact]
		public void MathOperandsReachJavaAndOutArraysComeBack ()
		{
			string[] xyz = { "X", "Y", "Z" };
			JavaHost.Register ("com/teltador/ar/geo/math/Point3D.<init>.(DDD)V", (self, a) => {
				for (int i = 0; i < 3; i++)
					JavaHost.SetField (self, xyz [i], a [i]);
				return null;
			});
			JavaHost.Register ("com/teltador/ar/geo/math/Point3D.dot.(Lcom/teltador/ar/geo/math/Point3D;)D", (self, a) => {
				double sum = 0;
				foreach (var f in xyz)
					sum += (double) JavaHost.GetField (self, f) * (double) JavaHost.GetField ((IntPtr) a [0], f);
				return sum;
			});
			JavaHost.Register ("com/teltador/ar/geo/math/MatrixOp.matrixMultiplyD.(II[DII[D[D)Z", (cls, a) => {
				var x = JavaHost.Value<double []> ((IntPtr) a [2]);
				var y = JavaHost.Value<double []> ((IntPtr) a [5]);
				JavaHost.Value<double []> ((IntPtr) a [6]) [0] = x [0] * y [0] + x [1] * y [1];
				return true;
			});

			// The fake constructor stores the three coordinates as fields, and the fake dot body
			// sums their products: 1·4 + 2·5 + 3·6 = 32.
			Assert.Equal (32, new Point3D (1, 2, 3).Dot (new Point3D (4, 5, 6)));
			var product = new double [1];
			// The fake multiply reads the 1×2 and 2×1 inputs and writes 1·3 + 2·4 = 11 into the
			// output array, which must be copied back into product.
			Assert.True (MatrixOp.MatrixMultiplyD (1, 2, new double [] { 1, 2 }, 2, 1, new double [] { 3, 4 }, product));
			Assert.Equal (11, product [0]);
		}

		[Fact]
		public void RemovingTheLastEventHandlerClearsTheJavaListener ()
		{
			var listeners = JavaSide.Record (SetGeoListener);
			var fragment = new GeoFragment ();
			EventHandler clicked = (s, e) => {};
			EventHandler<MapReadyEventArgs> ready = (s, e) => {};
			fragment.MapOrCameraClicked += clicked;
			fragment.MapReady += ready;
			fragment.MapOrCameraClicked -= clicked;
			// One handler is still attached, so removing the other one makes no new setGeoListener
			// call.
			Assert.Single (listeners);
			fragment.MapReady -= ready;
			Assert.Equal (2, listeners.Count);
			// Removing the last handler calls setGeoListener again, this time with a null
			// listener.
			Assert.Equal (IntPtr.Zero, listeners [1] [0]);
		}
	}
}
