using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Widget;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// Runs the on-demand refresh and shows its progress until the run ends, then closes.
    /// </summary>
    [Activity(Label = "InitialDataSyncActivity", Theme = "@style/ZALSALINTheme", HardwareAccelerated = true)]
    public class InitialDataSyncActivity : Activity
    {
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.InitialDataSyncActivity);
            TextView progressText = FindViewById<TextView>(Resource.Id.syncProgressText);

            // AppDataRefresh cannot be awaited, so its running flag is polled; it is cleared on
            // every way out of the run.
            AppDataSync.AppDataRefresh(true);
            while (ZaldeLioConstants.IsAppSyncInstanceRunning)
            {
                progressText.Text = AppDataSync.CurrentProgressInPercentage + "%";
                await Task.Delay(500);
            }
            progressText.Text = AppDataSync.CurrentProgressInPercentage + "%";
            Finish();
        }
    }
}
