/*
 * Handles refreshes of this app's push token as an Android service bound to the instance-ID event.
 * On each refresh it reads the current token and, if one is present, passes it through
 * SendRegistrationToServer to RegisterDeviceToken. That method stores a space-stripped copy under
 * two preference keys, then starts ZaldeLioConstants.ManageDeviceTokenAndPersonlizationSettings on
 * a background task.
 */
using System;

using Android.App;
using Android.Util;

using Firebase.Iid;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class MyFirebaseIIDService : FirebaseInstanceIdService
    {
        const string TAG = "MyFirebaseIIDService";

        public override void OnTokenRefresh()
        {
            try
            {
                var refreshedToken = FirebaseInstanceId.Instance.Token;

                Log.Debug(TAG, "Refreshed token: " + refreshedToken);

                // Only a non-null token is stored, so the preferences keep their earlier values
                // when the read yields null.
                if (refreshedToken != null)
                {
                    SendRegistrationToServer(refreshedToken);
                }
            }
            catch (Exception ex)
            { }
        }

        void SendRegistrationToServer(string token)
        {
            RegisterDeviceToken(token);
        }


        public async void RegisterDeviceToken(string deviceToken)
        {
            try
            {
                // All spaces are removed, not just the ends, so "ab c " is stored as "abc"; both
                // keys receive the same cleaned value.
                ZaldeLioConstants.setStringPreference(Android.App.Application.Context, "PushDeviceToken", deviceToken.Replace(" ", "").Trim());
                ZaldeLioConstants.setStringPreference(Android.App.Application.Context, "TokenUpdated", deviceToken.Replace(" ", "").Trim());

                // The task is not awaited, so this method returns once the preferences are
                // written, and exceptions inside the task do not reach the catch below.
                System.Threading.Tasks.Task.Run(() =>
                {
                    ZaldeLioConstants.ManageDeviceTokenAndPersonlizationSettings();
                });
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.Home, ex, "MyFirebaseIDService - Register Device Token");
            }
        }
    }
}
