/*
 * Checks how push messages, token refresh and the Flash Briefing screen behave on the simulated
 * phone. The Push helper counts crashes and notifications before sending a message. It then
 * requires no new crash and exactly one new notification, and returns that notification. The tests
 * check its fields, open it, and follow the resulting activities and speech output. Token refresh
 * is checked through the posts the test server records, compared against the app's stored
 * preferences.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Webkit;
using Android.Widget;
using Newtonsoft.Json.Linq;
using SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio;
using Xunit;

namespace App.Tests
{
    public class PushTests : AppTest
    {
        public PushTests(PhoneFixture fixture) : base(fixture) { }

        /// <summary>
        /// The counts are taken under the same locks the host lists use, so each assertion compares
        /// against the state just before this push. With 3 notifications already shown, it expects
        /// 4 and returns the fourth; a crash, no notification or two notifications all fail here.
        /// </summary>
        Notification Push(Dictionary<string, string> data)
        {
            int crashes, count;
            lock (AndroidHost.Crashes) crashes = AndroidHost.Crashes.Count;
            lock (AndroidHost.Notifications) count = AndroidHost.Notifications.Count;
            Phone.Push(data);
            lock (AndroidHost.Crashes) Assert.Equal(crashes, AndroidHost.Crashes.Count);
            lock (AndroidHost.Notifications)
            {
                Assert.Equal(count + 1, AndroidHost.Notifications.Count);
                return AndroidHost.Notifications.Last();
            }
        }

        /// <summary>
        /// The view is read inside AndroidHost.Run rather than directly from the test thread.
        /// </summary>
        static string Text(int id) => AndroidHost.Run(() => AndroidHost.CurrentActivity.FindViewById<TextView>(id).Text);

        [Fact]
        public void PushBecomesANotificationThatOpensFlashBriefingAndTheArticleReadAloud()
        {
            var notification = Push(new Dictionary<string, string>
            {
                ["title"] = "ZALSALIN News News/Blogs",
                ["body"] = "Campus Hours Over the Holidays - By Staff",
                ["imageUrl"] = Phone.Server.Root + "/images/news-2.png",
            });
            Assert.Equal("ZALSALIN News News/Blogs", notification.ContentTitle);
            Assert.Equal("Campus Hours Over the Holidays - By Staff", notification.ContentText);
            Assert.NotNull(notification.LargeIcon);

            // The notification is opened by its position in the host's list, so the same object
            // must still be in that list.
            Phone.OpenNotification(AndroidHost.Notifications.IndexOf(notification));
            var activities = AndroidHost.Activities;
            // The article is on top, with Flash Briefing directly below it.
            Assert.IsType<FlashBriefingActivity>(activities[activities.Count - 2]);
            Assert.IsType<NewsDetailViewActivity>(activities.Last());
            // The pushed body "Campus Hours Over the Holidays - By Staff" appears split: the text
            // before " - By " becomes the title, and "Staff" becomes the author with a "Written
            // By: " prefix.
            Assert.Equal("Campus Hours Over the Holidays", Text(Resource.Id.txttitle));
            Assert.Equal("Written By: Staff", Text(Resource.Id.txtauthor));

            // Only utterances after this count are examined, so Assert.Single requires exactly one
            // new utterance from the tap.
            int spoken = AndroidHost.Speech.Count;
            Phone.Tap("12345678");
            // The spoken text joins title, author, date and body with no separators between them.
            Assert.Equal("Campus Hours Over the HolidaysWritten By: StaffDecember 1, 2026Buildings close at 15:00 on December 24.",
                Assert.Single(AndroidHost.Speech.Skip(spoken)).Text);
            // Reading ended on the engine's thread: the icon is back.
            Assert.Equal("speaker", Device.Phone.ImageName(AndroidHost.Run(() => AndroidHost.CurrentActivity.FindViewById<ImageButton>(12345678).ImageResource)));
        }

        [Fact]
        public void PushWithoutTitleOrImageStillNotifies()
        {
            // Without a title or imageUrl, the notification still carries the body and leaves the
            // title and large icon null.
            var bare = Push(new Dictionary<string, string> { ["body"] = "Parking lot B reopens" });
            Assert.Null(bare.ContentTitle);
            Assert.Equal("Parking lot B reopens", bare.ContentText);
            Assert.Null(bare.LargeIcon);

            // An image URL that the server cannot supply still produces a notification; only the
            // large icon is missing.
            var broken = Push(new Dictionary<string, string> { ["title"] = "Announcement", ["body"] = "Image gone", ["imageUrl"] = Phone.Server.Root + "/images/missing.png" });
            Assert.Equal("Image gone", broken.ContentText);
            Assert.Null(broken.LargeIcon);
        }

        [Fact]
        public void TokenRefreshRegistersTokenLocationSettingsAndChoicesUnlessInAirplaneMode()
        {
            // Posts are counted before the refresh, so exactly one new post must follow it.
            int posts = Phone.Server.Posts.Count;
            Phone.RefreshToken();
            var post = Assert.Single(Phone.Server.Posts.Skip(posts));
            Assert.Equal("/tkn/api/DeviceTokenRegistration", post.Path);
            var body = JObject.Parse(post.Body);
            var context = ZaldeLioConstants.ApplicationContext;
            // The sent token must match both the Firebase instance token and the PushDeviceToken
            // preference.
            Assert.Equal(Firebase.Iid.FirebaseInstanceId.Instance.Token, (string)body["Token"]);
            Assert.Equal(ZaldeLioConstants.getStringPreference(context, "PushDeviceToken"), (string)body["Token"]);
            // Each remaining field mirrors one stored preference, so the post reflects the user's
            // current settings.
            Assert.Equal(ZaldeLioConstants.getStringPreference(context, ZaldeLioConstants.CurrentLocation), (string)body["Location"]);
            Assert.Equal(ZaldeLioConstants.getStringPreference(context, "NotificationSetting"), (string)body["Notification"]);
            Assert.Equal(ZaldeLioConstants.getStringPreference(context, "ACQNotificationSetting"), (string)body["AcqNotification"]);
            Assert.Equal(ZaldeLioConstants.getStringPreference(context, ZaldeLioConstants.PersonalizationChoiceForPN), (string)body["PersonalizationChoices"]);
            Assert.Equal("Android", (string)body["OS"]);

            Phone.Airplane(true);
            Phone.RefreshToken();
            // In airplane mode the refresh posts nothing, so the total stays at the one post made
            // above.
            Assert.Equal(posts + 1, Phone.Server.Posts.Count);
        }

        [Fact]
        public void FlashBriefingShowsAnnouncementsAndNextEventAndAGoHomePageComesBackToIt()
        {
            Phone.Tap("Flash Briefing");
            string screen = Phone.Screen();
            Assert.Contains("The library is open late this week. Parking lot B is closed on Friday.", screen);
            // Screen() lists views as name, type and quoted text, which lets the next event be
            // matched by view name.
            Assert.Contains("nextEventTitle TextView \"Acquisition Training Symposium\"", screen);
            Assert.Contains("nextEventLocation TextView \"Fort Belvoir, VA\"", screen);

            // The WebView page is started directly, with a GoHome extra of "true", rather than
            // reached through the UI.
            AndroidHost.Run(() =>
            {
                var page = new Intent(AndroidHost.CurrentActivity, typeof(WebViewActivity));
                page.PutExtra("URL", Phone.Server.Root + "/news");
                page.PutExtra("GoHome", "true");
                AndroidHost.CurrentActivity.StartActivity(page);
            });
            // Wait lets the started activity come up before the test checks which activity is
            // current.
            Phone.Wait();
            Assert.IsType<WebViewActivity>(AndroidHost.CurrentActivity);
            // With GoHome set, the back arrow returns to Flash Briefing, the screen that started
            // the page.
            Phone.Tap("backarrow");
            Assert.IsType<FlashBriefingActivity>(AndroidHost.CurrentActivity);
        }
    }
}
