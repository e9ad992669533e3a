/*
 * Builds the popup shown over a Google Map marker by inflating the popup_style_os layout and
 * filling it with the marker's title and snippet plus an image button. Positions and sizes are
 * given in density-independent units multiplied by the screen density. The snippet is measured
 * first, and that height decides the window's minimum height, which in turn places the image. The
 * stored context must be an Activity, since both methods cast it to reach its LayoutInflater.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    public class ZALSALINInfoWindowGoogleMap : Java.Lang.Object, GoogleMap.IInfoWindowAdapter
    {
        private Context context;

        public ZALSALINInfoWindowGoogleMap(Context ctx)
        {
            context = ctx;
        }

        /// <summary>
        /// The map calls this only when GetInfoWindow returns null.
        /// </summary>
        public View GetInfoContents(Marker marker)
        {
            View view = ((Activity)context).LayoutInflater.Inflate(Resource.Layout.popup_style_os, null);

            return view;
        }

        public View GetInfoWindow(Marker marker)
        {
            View view = ((Activity)context).LayoutInflater.Inflate(Resource.Layout.popup_style_os, null);



            // Density scaling: at density 2.0 the 320 units become 640 pixels.
            view.SetMinimumWidth((int)(320 * context.Resources.DisplayMetrics.Density));

            TextView title = view.FindViewById<TextView>(Resource.Id.customInfoWindowTitle);
            title.Text = marker.Title;
            title.SetX(15);
            title.SetY(0);
            title.SetTextColor(Color.Black);
            title.SetTypeface(null, TypefaceStyle.Bold);
            title.SetMinHeight((int)(30 * context.Resources.DisplayMetrics.Density));

            TextView description = view.FindViewById<TextView>(Resource.Id.customInfoWindowSnippet);
            description.Text = marker.Snippet;
            description.SetX(15);
            description.SetY((int)(30 * context.Resources.DisplayMetrics.Density));
            description.SetTextColor(Color.Black);
            description.TextSize = 14;
            description.SetTypeface(null, TypefaceStyle.Normal);
            description.SetWidth((int)(230 * context.Resources.DisplayMetrics.Density));
            // Zero specs measure unconstrained, so MeasuredHeight is the height the snippet needs
            // at its fixed 230-unit width; it is pinned here and reused below.
            description.Measure(0, 0);
            description.SetHeight(description.MeasuredHeight);

            // Example at density 2.0: a 60 px snippet gives a minimum height of 60 + 200 = 260 px.
            view.SetMinimumHeight((description.MeasuredHeight + (int)(100 * context.Resources.DisplayMetrics.Density)));

            ImageButton imageView = view.FindViewById<ImageButton>(Resource.Id.customInfoWindowImageSnippet);
            imageView.SetBackgroundResource(Resource.Drawable.info_image);
            imageView.SetX((int)(240 * context.Resources.DisplayMetrics.Density));
            // Centres the image vertically: with a 260 px minimum height at density 2.0, Y is 130
            // − 84 = 46 px.
            imageView.SetY((int)((view.MinimumHeight / 2) - (42 * context.Resources.DisplayMetrics.Density)));

            return view;
        }
    }
}
