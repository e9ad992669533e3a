// Stands in for Firebase (instance id, cloud messaging, analytics) as the Xamarin bindings expose it.
// The install token is made once and kept in the app's data dir; AndroidHost delivers messages and token refreshes
// to the app's services; analytics events are recorded in AndroidHost.AnalyticsEvents.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Android.App;
using Android.Content;
using Android.OS;

namespace Firebase.Iid
{
    public partial class FirebaseInstanceIdService : Service
    {
        public virtual void OnTokenRefresh() { }
    }

    public sealed partial class FirebaseInstanceId : Java.Lang.Object
    {
        static readonly object gate = new object();

        FirebaseInstanceId() { }

        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        internal static string TokenFile => Path.Combine(AndroidHost.DataDir, "firebase_iid");

        /// <summary>The install token, made on first use and kept until the host refreshes it.</summary>
        public string Token
        {
            get
            {
                lock (gate)
                {
                    if (!File.Exists(TokenFile))
                        File.WriteAllText(TokenFile, Convert.ToBase64String(RandomNumberGenerator.GetBytes(24)).Replace('+', '-').Replace('/', '_'));
                    return File.ReadAllText(TokenFile);
                }
            }
        }
    }
}

namespace Firebase.Messaging
{
    public partial class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message) { }
    }

    public sealed partial class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(string from, IDictionary<string, string> data)
        {
            From = from;
            Data = data;
        }

        public string From { get; }
        public IDictionary<string, string> Data { get; }
    }
}

namespace Firebase.Analytics
{
    public sealed partial class FirebaseAnalytics : Java.Lang.Object
    {
        FirebaseAnalytics() { }

        public static FirebaseAnalytics GetInstance(Context context) => new FirebaseAnalytics();

        public void LogEvent(string name, Bundle @params) => AndroidHost.Record(AndroidHost.AnalyticsEvents, (name, @params));

        /// <summary>Recorded as the screen_view event with screen_name and screen_class.</summary>
        public void SetCurrentScreen(Activity activity, string screenName, string screenClassOverride)
        {
            var bundle = new Bundle();
            bundle.PutString("screen_name", screenName);
            bundle.PutString("screen_class", screenClassOverride ?? activity.GetType().Name);
            LogEvent("screen_view", bundle);
        }
    }
}
