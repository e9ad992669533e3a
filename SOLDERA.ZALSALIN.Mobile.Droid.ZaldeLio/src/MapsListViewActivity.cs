/*
 * Loads every stored location, building a display row from each one, and keeps both lists
 * index-aligned. The list view and the map markers are built from the rows. A tapped row's
 * position indexes back into the locations to save the choice as preferences, and then triggers a
 * status sync. The map fills asynchronously: OnMapReady runs after OnCreate has filled the rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Widget;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// The location chooser: every stored location as a map marker and as a list row. A tapped
    /// row becomes the current location, and the screen closes with IsLocationChanged set so the
    /// settings screen closes too and home shows the new location.
    /// </summary>
    [Activity(Label = "MapsListViewActivity", Theme = "@style/ZALSALINTheme", HardwareAccelerated = true)]
    public class MapsListViewActivity : Activity, IOnMapReadyCallback
    {
        /// <summary>
        /// Locations[i] and Rows[i] describe the same place, and a tap relies on that pairing.
        /// </summary>
        List<Location> Locations = new List<Location>();
        List<MapsNearbyRowListView> Rows = new List<MapsNearbyRowListView>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.MapsListViewActivity);
            FindViewById<TextView>(Resource.Id.mapsTitle).Text = Intent.GetStringExtra(ZaldeLioConstants.ActivityTitle);

            try
            {
                if (ZaldeLioConstants.locationVM == null)
                {
                    ZaldeLioConstants.locationVM = new LocationViewModel(ZaldeLioConstants.DBPath);
                }
                // The shared location view model is created on first use and reused later.
                Locations = ZaldeLioConstants.locationVM.GetAllCurrentItems();
                foreach (Location location in Locations)
                {
                    // Name becomes the marker title and the list text, and Address becomes the
                    // marker snippet.
                    Rows.Add(new MapsNearbyRowListView()
                    {
                        Title = location.Name,
                        Snippet = location.Address,
                        Latitude = location.Latitude,
                        Longitude = location.Longitude
                    });
                }
            }
            catch (Exception ex)
            {
                // A failure partway leaves Rows shorter than Locations. Because the list is built
                // from Rows, every tappable position still exists in both lists.
                LogAppException.Add(ZaldeLioConstants.Maps, ex, "MapsListViewActivity - Get locations");
            }

            ListView list = FindViewById<ListView>(Resource.Id.mapsListView);
            // The rows are shown in store order, so row i is Locations[i].
            list.Adapter = new TitleListAdapter(this, Rows.Select(row => row.Title).ToList());
            list.ItemClick += List_ItemClick;

            MapView mapView = FindViewById<MapView>(Resource.Id.mapView);
            // MapView needs the host activity's lifecycle calls forwarded to it, starting with
            // OnCreate and the saved state, before it can show a map.
            mapView.OnCreate(savedInstanceState);
            // The map is requested asynchronously, and OnMapReady is called once it is ready.
            mapView.GetMapAsync(this);
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            // The custom info window and click handling are set before any marker is added, so
            // they apply to all of them.
            googleMap.SetInfoWindowAdapter(new ZALSALINInfoWindowGoogleMap(this));
            googleMap.SetOnMarkerClickListener(new ZALSALINMarkerClickListener(this));
            foreach (MapsNearbyRowListView row in Rows)
            {
                // One marker is added per row, with title and snippet from that row, so markers
                // match the list entries.
                googleMap.AddMarker(new MarkerOptions()
                    .SetPosition(new LatLng(row.Latitude, row.Longitude))
                    .SetTitle(row.Title)
                    .SetSnippet(row.Snippet));
            }
        }

        /// <summary>
        /// Stores the chosen location under the same preference keys AppInitialize writes. The
        /// stored status belongs to the old location, so it is cleared and fetched again.
        /// </summary>
        private void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The tapped position indexes both aligned lists.
            Location location = Locations[e.Position];
            ZaldeLioConstants.SelectedPOI = Rows[e.Position];

            ZaldeLioConstants.setStringPreference(Application.Context, ZaldeLioConstants.CurrentLocation, location.Name);
            // The coordinates are narrowed to float, which keeps about seven significant digits. A
            // latitude of 38.71234567, for example, is stored as roughly 38.71235.
            ZaldeLioConstants.setFloatPreference(Application.Context, ZaldeLioConstants.CurrentLatitude, (float)location.Latitude);
            ZaldeLioConstants.setFloatPreference(Application.Context, ZaldeLioConstants.CurrentLongitude, (float)location.Longitude);
            ZaldeLioConstants.setFloatPreference(Application.Context, ZaldeLioConstants.CurrentZoomInDistance, (float)location.ZoomInDistance);
            // The location's status URL is saved under this literal key for the status sync to
            // use.
            ZaldeLioConstants.setStringPreference(Application.Context, "LocationStatusURL", location.StatusURL);
            // The status is emptied so the old location's status is not shown while the new one is
            // fetched.
            ZaldeLioConstants.setStringPreference(Application.Context, ZaldeLioConstants.CurrentLocationStatus, "");
            // This flag tells the screens underneath that the location changed. HomeActivity
            // clears it again on resume.
            ZaldeLioConstants.IsLocationChanged = true;

            // The sync is started before closing, so the new location's status can arrive while
            // the screens underneath come back.
            AppDataSync.SyncOpeartingStatus();
            Finish();
        }
    }
}
