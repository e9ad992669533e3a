using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// The home screen: the current location and its operating status, the resources the user
    /// chose, and the way to news, flash briefing, settings and feedback. The status views carry
    /// the fixed ids 10001-10003 that AppDataSync.SyncOpeartingStatus updates.
    /// </summary>
    [Activity(Label = "HomeActivity", Theme = "@style/ZALSALINTheme", HardwareAccelerated = true)]
    public class HomeActivity : Activity
    {
        TextView locationTitle;
        TextView locationStatus;
        ImageButton locationStatusImage;
        ListView resourceList;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.HomeActivity);

            locationTitle = new TextView(this);
            locationTitle.Id = 10001;
            locationStatus = new TextView(this);
            locationStatus.Id = 10002;
            locationStatus.SetY(30 * Resources.DisplayMetrics.Density);
            locationStatusImage = new ImageButton(this);
            locationStatusImage.Id = 10003;
            locationStatusImage.SetX(Resources.DisplayMetrics.WidthPixels - (60 * Resources.DisplayMetrics.Density));

            RelativeLayout statusLayout = FindViewById<RelativeLayout>(Resource.Id.homeStatusLayout);
            statusLayout.AddView(locationTitle);
            statusLayout.AddView(locationStatus);
            statusLayout.AddView(locationStatusImage);

            FindViewById<Button>(Resource.Id.buttonNews).Click += delegate
            {
                StartActivity(typeof(NewsListActivity));
            };
            FindViewById<Button>(Resource.Id.buttonFlashBriefing).Click += delegate
            {
                StartActivity(typeof(FlashBriefingActivity));
            };
            FindViewById<Button>(Resource.Id.buttonSettings).Click += delegate
            {
                StartSettings("home");
            };
            FindViewById<Button>(Resource.Id.buttonResourceSettings).Click += delegate
            {
                StartSettings("resources");
            };
            FindViewById<Button>(Resource.Id.buttonFeedback).Click += delegate
            {
                StartActivity(typeof(AppFeedbackActivity));
            };

            resourceList = FindViewById<ListView>(Resource.Id.resourceListView);

            ZaldeLioConstants.OSUpdateHomeActivityInstance = this;

            // On the first start the refresh is still running: it stores the locations the status
            // lookup needs and the resource choices, so both are shown again when it ends.
            while (ZaldeLioConstants.IsAppSyncInstanceRunning)
            {
                await Task.Delay(500);
            }
            if (ZaldeLioConstants.IsOSUpdateSyncedOnLaunch)
            {
                AppDataSync.SyncOpeartingStatus();
            }
            ShowResources();
        }

        /// <summary>
        /// Settings, a location choice or a reset may have changed what home shows, so the status
        /// and the resources are read again each time the screen comes back.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            ZaldeLioConstants.IsLocationChanged = false;

            ZaldeLioConstants.GetOperatingStatus();
            locationTitle.Text = ZaldeLioConstants.CurrentLocationTitle;
            locationStatus.Text = ZaldeLioConstants.CurrentLocationOperatingStatus;
            if (ZaldeLioConstants.CurrentLocationOperatingStatusImage > 0)
            {
                locationStatusImage.SetImageResource(ZaldeLioConstants.CurrentLocationOperatingStatusImage);
            }
            ShowResources();
        }

        private void ShowResources()
        {
            try
            {
                if (ZaldeLioConstants.resourceVM == null)
                {
                    ZaldeLioConstants.resourceVM = new ResourceViewModel(ZaldeLioConstants.DBPath);
                }
                // The ResourceSettings preference holds the chosen resources as "#id#" tokens.
                string strResourceIDs = ZaldeLioConstants.getStringPreference(Application.Context, "ResourceSettings");
                ZaldeLioConstants.ListPersonalizedResource = ZaldeLioConstants.resourceVM.GetAllCurrentItems()
                    .Where(item => strResourceIDs.Contains("#" + item.ID.ToString() + "#")).ToList();

                ResourceListAdapter adapter = new ResourceListAdapter(this, ZaldeLioConstants.ListPersonalizedResource);
                adapter.noOfCells = 3;
                resourceList.Adapter = adapter;
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.Home, ex, "HomeActivity - Personalized resources");
            }
        }

        private void StartSettings(string callFrom)
        {
            Intent settingsIntent = new Intent(this, typeof(NewsSettingsActivity));
            settingsIntent.PutExtra("CallFrom", callFrom);
            StartActivity(settingsIntent);
        }
    }
}
