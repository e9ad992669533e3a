/*
 * Builds one HTML string from every stored announcement and loads it into a web view. It then
 * fills three text views from the first entry the events store returns. Both view models are
 * shared and created only if absent. After display, a launch that carries a "message" extra
 * forwards a fixed set of extras to the news detail screen. That forwarding runs even if the
 * display step failed.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// The stored announcements and the next event. Push notifications open this screen with the
    /// message's data as extras, and the message itself is then shown in NewsDetailViewActivity.
    /// </summary>
    [Activity(Label = "FlashBriefingActivity", Theme = "@style/ZALSALINTheme", HardwareAccelerated = true)]
    public class FlashBriefingActivity : Activity
    {
        public const string CHANNEL_ID = "ZALSALINFlashBriefing";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.FlashBriefingActivity);

            try
            {
                if (ZaldeLioConstants.announcementViewModel == null)
                {
                    ZaldeLioConstants.announcementViewModel = new AnnouncementViewModel(ZaldeLioConstants.DBPath);
                }
                // Each announcement's HTML is followed by two breaks; for two announcements A and
                // B the result is A</br></br>B</br></br>. With no announcements the string stays
                // empty and the web view shows nothing.
                string html = string.Empty;
                foreach (Announcement announcement in ZaldeLioConstants.announcementViewModel.GetAllCurrentItems())
                {
                    html = html + announcement.HTMLContent + "</br></br>";
                }
                WebView announcements = FindViewById<WebView>(Resource.Id.announcementsWebView);
                // With no base URL, relative links and images inside the announcements have
                // nothing to resolve against.
                announcements.LoadDataWithBaseURL(null, html, "text/html", "utf-8", null);

                if (ZaldeLioConstants.eventsViewModel == null)
                {
                    ZaldeLioConstants.eventsViewModel = new EventsViewModel(ZaldeLioConstants.DBPath);
                }
                // The events store returns the next upcoming event only.
                List<Events> nextEvents = ZaldeLioConstants.eventsViewModel.GetAllCurrentItems();
                // A null or empty result leaves the three event views with whatever text the
                // layout gives them.
                if (nextEvents != null && nextEvents.Count > 0)
                {
                    FindViewById<TextView>(Resource.Id.nextEventTitle).Text = nextEvents[0].Title;
                    // "g" is the current culture's short date plus short time pattern, so the
                    // shown format follows the device's culture.
                    FindViewById<TextView>(Resource.Id.nextEventDate).Text = nextEvents[0].StartDate.ToString("g") + " - " + nextEvents[0].EndDate.ToString("g");
                    FindViewById<TextView>(Resource.Id.nextEventLocation).Text = nextEvents[0].EventLocation;
                }
            }
            catch (Exception ex)
            {
                // An exception skips the rest of the display steps, but the notification handling
                // below is outside the try and still runs.
                LogAppException.Add(ZaldeLioConstants.ZALSALINFlashbriefing, ex, "FlashBriefingActivity - OnCreate");
            }

            // Only a notification adds "message", so its presence tells a push apart.
            if (Intent.HasExtra("message"))
            {
                // Only the listed keys are copied, each as a string, and a key absent from the
                // launch intent is left out rather than sent empty.
                Intent detailIntent = new Intent(this, typeof(NewsDetailViewActivity));
                foreach (string key in new string[] { "ID", "title", "body", "imageUrl", "Module", "NewsType" })
                {
                    if (Intent.HasExtra(key))
                    {
                        detailIntent.PutExtra(key, Intent.GetStringExtra(key));
                    }
                }
                // The detail screen opens on top of this one, so going back lands on the briefing.
                StartActivity(detailIntent);
            }
        }
    }
}
