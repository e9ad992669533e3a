using Android.App;
using Android.OS;
using Firebase.Analytics;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// Screen views and taps sent to Firebase Analytics. The constants are the screen names and
    /// labels the screens report under.
    /// </summary>
    public static class GA
    {
        public const string ZALSALINSubmitFeedback = "Submit Feedback";
        public const string ZALSALINAboutApp = "About this App";
        public const string ZALSALINHomeSettings = "Home Settings";
        public const string ZALSALINNewsSettings = "News Settings";
        public const string ZALSALINNewsFilters = "News Filters";
        public const string ZALSALINResourceSettings = "Resource Settings";
        public const string ZALSALINMeltwaterFeed = "Defense Acquisition News";
        public const string ZALSALINResource = "Resources";
        public const string ZALSALINNews = "News";
        public const string ZALSALINAcquipedia = "ACQuipedia";
        public const string ZALSALINGlossary = "Glossary";
        public const string EventActionClick = "Click";

        public static void FBSetScreenName(Activity activity, string screenName)
        {
            FirebaseAnalytics.GetInstance(activity).SetCurrentScreen(activity, screenName, null);
        }

        /// <summary>
        /// Logs the action as the event name, with the screen, label and value as its parameters.
        /// </summary>
        public static void FBSetScreenEvent(string screen, string label, string action, string value)
        {
            Bundle bundle = new Bundle();
            bundle.PutString("screen", screen);
            bundle.PutString("label", label);
            bundle.PutString("value", value);
            FirebaseAnalytics.GetInstance(Application.Context).LogEvent(action, bundle);
        }
    }
}
