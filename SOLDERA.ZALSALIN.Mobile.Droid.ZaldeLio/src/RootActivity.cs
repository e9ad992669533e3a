using Android.App;
using Android.Content;
using Android.OS;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// The launcher. It readies the app (defaults, bundled database, first syncs), then hands over
    /// to the home screen. A reset from the settings screen comes back through here with
    /// IsAppResetInvoked set.
    /// </summary>
    [Activity(Label = "ZALSALIN", MainLauncher = true, Theme = "@style/ZALSALINTheme")]
    public class RootActivity : Activity
    {
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            ZaldeLioConstants.ApplicationContext = Application.Context;

            bool IsResetApp = ZaldeLioConstants.IsAppResetInvoked;
            ZaldeLioConstants.IsAppResetInvoked = false;
            await ZaldeLioConstants.AppInitialize(IsResetApp);

            // ClearTop closes the screens a reset was started from.
            Intent homeIntent = new Intent(this, typeof(HomeActivity));
            homeIntent.SetFlags(ActivityFlags.ClearTop);
            StartActivity(homeIntent);
            Finish();
        }
    }
}
