// Stands in for Google Maps (com.google.android.gms.maps) as the Xamarin binding exposes it: a map that keeps its markers,
// calls its marker-click listener when the user taps a marker and asks its info-window adapter for the window view.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback : IJavaObject
    {
        void OnMapReady(GoogleMap googleMap);
    }

    /// <summary>The map's view; GetMapAsync hands over its map on the UI thread.</summary>
    public partial class MapView : FrameLayout
    {
        readonly GoogleMap map = new GoogleMap();

        public MapView(Context context) : base(context) { }

        /// <summary>The view's map, for the device.</summary>
        public GoogleMap Map => map;

        public void OnCreate(Bundle savedInstanceState) { }

        public void GetMapAsync(IOnMapReadyCallback callback) => AndroidHost.Post(() => callback.OnMapReady(map));
    }

    public sealed partial class GoogleMap : Java.Lang.Object
    {
        IInfoWindowAdapter infoWindowAdapter;
        IOnMarkerClickListener markerClickListener;

        internal GoogleMap() { }

        public GoogleMap(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public List<Marker> Markers { get; } = new List<Marker>();
        /// <summary>The info window showing, from the adapter.</summary>
        public View InfoWindow { get; internal set; }

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(this, options);
            Markers.Add(marker);
            return marker;
        }

        public void SetInfoWindowAdapter(IInfoWindowAdapter adapter) => infoWindowAdapter = adapter;
        public void SetOnMarkerClickListener(IOnMarkerClickListener listener) => markerClickListener = listener;

        /// <summary>The user taps a marker: the listener may take the tap; otherwise the marker's info window opens.</summary>
        public void TapMarker(Marker marker) => AndroidHost.Run(() =>
        {
            if (markerClickListener == null || !markerClickListener.OnMarkerClick(marker))
                marker.ShowInfoWindow();
        });

        internal View InfoWindowFor(Marker marker) => infoWindowAdapter == null ? null
            : infoWindowAdapter.GetInfoWindow(marker) ?? infoWindowAdapter.GetInfoContents(marker);

        public interface IInfoWindowAdapter : IJavaObject
        {
            View GetInfoContents(Marker marker);
            View GetInfoWindow(Marker marker);
        }

        public interface IOnMarkerClickListener : IJavaObject
        {
            bool OnMarkerClick(Marker marker);
        }
    }
}

namespace Android.Gms.Maps.Model
{
    public sealed partial class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude) { }
    }

    public sealed partial class MarkerOptions : Java.Lang.Object
    {
        public string Title { get; private set; }
        public string Snippet { get; private set; }

        public MarkerOptions SetPosition(LatLng latlng) => this;
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
        public MarkerOptions SetSnippet(string snippet) { Snippet = snippet; return this; }
    }

    public sealed partial class Marker : Java.Lang.Object
    {
        readonly GoogleMap map;

        internal Marker(GoogleMap map, MarkerOptions options)
        {
            this.map = map;
            Title = options.Title;
            Snippet = options.Snippet;
        }

        public string Title { get; }
        public string Snippet { get; }

        /// <summary>Asks the map's info-window adapter for the window view and shows it.</summary>
        public void ShowInfoWindow() => map.InfoWindow = map.InfoWindowFor(this);
    }
}
