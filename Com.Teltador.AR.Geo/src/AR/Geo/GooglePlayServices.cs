/*
 * Defines five EventArgs subclasses, each storing one constructor argument in P0, whose private
 * setter lets only code inside the class assign it.
 */
using Android.Runtime;
using System;

namespace Com.Teltador.AR.Geo
{
    public class CompassAccuracyChangedEventArgs : EventArgs
    {
        public CompassAccuracyChangedEventArgs(int p0)
        {
            P0 = p0;
        }

        /// <summary>
        /// Set once by the constructor; handlers can read it but not replace it.
        /// </summary>
        public int P0 { get; private set; }
    }

    public class GeoElementClickedEventArgs : EventArgs
    {
        public GeoElementClickedEventArgs(Com.Teltador.AR.Geo.GeoElement p0)
        {
            P0 = p0;
        }

        public Com.Teltador.AR.Geo.GeoElement P0 { get; private set; }
    }

    public class GeolocationChangedEventArgs : EventArgs
    {
        public GeolocationChangedEventArgs(global::Android.Locations.Location p0)
        {
            P0 = p0;
        }

        public global::Android.Locations.Location P0 { get; private set; }
    }

    public class MapReadyEventArgs : EventArgs
    {
        public MapReadyEventArgs(global::Java.Lang.Object p0)
        {
            P0 = p0;
        }

        /// <summary>
        /// Typed as a general Java.Lang.Object, so handlers must cast it to the type they expect.
        /// </summary>
        public global::Java.Lang.Object P0 { get; private set; }
    }

    public class SensorsMissingEventArgs : EventArgs
    {
        public SensorsMissingEventArgs(global::System.Collections.Generic.IList<string> p0)
        {
            // The list reference is stored as given, not copied, so later changes by its owner
            // show through P0.
            P0 = p0;
        }

        public global::System.Collections.Generic.IList<string> P0 { get; private set; }
    }
}
