/*
 * Opens a marker's info window when the marker is tapped, while leaving the map's own click
 * handling in place.
 */
using System;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Content;

using SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    public class ZALSALINMarkerClickListener : Java.Lang.Object, GoogleMap.IOnMarkerClickListener
    {
        private Context context;

        public ZALSALINMarkerClickListener(Context context)
        {
            this.context = context;
        }

        public bool OnMarkerClick(Marker marker)
        {
            marker.ShowInfoWindow();
            // False lets the map also run its default marker-click behaviour.
            return false;
        }
    }
}
