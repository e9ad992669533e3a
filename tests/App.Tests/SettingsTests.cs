/*
 * Drives the settings screens through the shared Phone and checks what each choice leaves behind.
 * It looks at preferences read back through getStringPreference, post bodies the fake server
 * recorded for DeviceTokenRegistration, rows in the app's SQLite file and the text of the screen
 * dump. Every test begins where the AppTest constructor leaves it, on the home screen with sync
 * finished and the network on. Tests that change a served list or a database table keep the old
 * copy and put it back in a finally block, because the phone and its data are shared by every test
 * in the collection. The reset test runs in its own device process.
 */
using System;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;
using SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio;
using SQLite;
using Xunit;

namespace App.Tests
{
    public class SettingsTests : AppTest
    {
        public SettingsTests(PhoneFixture fixture) : base(fixture) { }

        /// <summary>
        /// Reads the preference from the application context, the same store the app writes, so
        /// asserts see what was saved rather than what a switch shows.
        /// </summary>
        static string Pref(string name) => ZaldeLioConstants.getStringPreference(Application.Context, name);

        /// <summary>
        /// Body of the latest recorded post whose path ends in /DeviceTokenRegistration. Last with
        /// a predicate throws when nothing matches, so it is only called after an action that
        /// posts.
        /// </summary>
        string LastPost() => Phone.Server.Posts.Last(p => p.Path.EndsWith("/DeviceTokenRegistration")).Body;

        [Fact]
        public void SettingsRowsFiltersAndNotificationSwitches()
        {
            Phone.Tap("Settings");
            string rows = Phone.Screen();
            // The regex checks order as well as presence: [\s\S]* skips anything, newlines
            // included, between labels, and \s+ right after each notification label ties that
            // row's own switch to [on].
            Assert.Matches("News Filters\"[\\s\\S]*ZALSALIN Locations\"[\\s\\S]*News/Blogs Notifications\"\\s+NewsSettingsSwitch Switch \\[on\\][\\s\\S]*"
                + "ACQuipedia Notifications\"\\s+NewsSettingsSwitch Switch \\[on\\][\\s\\S]*Sync App Data On-Demand\"[\\s\\S]*Reset this app\"[\\s\\S]*About this app\"", rows);

            Phone.Tap("News Filters");
            // Switching Acquisition Insights off leaves only the ZALSALIN News filter in the
            // #-delimited preference.
            Phone.Toggle("Acquisition Insights");
            Assert.Equal("#ZALSALIN News#", Pref("NewsSettingsFilters"));
            // Given a non-null list here, the Assert.Null after close3 shows that closing the
            // filters screen dropped the cached news.
            ZaldeLioConstants.ListNews = new System.Collections.Generic.List<NewsItem>();
            Phone.Tap("close3");
            // The posted choices number each filter that is on: 1#ZALSALIN News; alone here, then
            // 1#ZALSALIN News;2#Insights; once the switch is back on. The posted name is Insights,
            // not the switch label.
            Assert.Contains("\"PersonalizationChoices\":\"1#ZALSALIN News;\"", LastPost());
            Assert.Null(ZaldeLioConstants.ListNews);
            Phone.Tap("News Filters");
            Phone.Toggle("Acquisition Insights");
            Phone.Tap("close3");
            Assert.Contains("\"PersonalizationChoices\":\"1#ZALSALIN News;2#Insights;\"", LastPost());

            // Each notification switch stores "true" or "false" and posts at once, without closing
            // the screen.
            Phone.Toggle("News/Blogs Notifications");
            Assert.Equal("false", Pref("NotificationSetting"));
            Assert.Contains("\"Notification\":\"false\"", LastPost());
            Phone.Toggle("ACQuipedia Notifications");
            Assert.Equal("false", Pref("ACQNotificationSetting"));
            Assert.Contains("\"AcqNotification\":\"false\"", LastPost());
            Phone.Toggle("News/Blogs Notifications");
            Phone.Toggle("ACQuipedia Notifications");
            // With both back on, the post must hold Notification and AcqNotification side by side
            // in that order for this substring to match.
            Assert.Contains("\"Notification\":\"true\",\"AcqNotification\":\"true\"", LastPost());
        }

        [Fact]
        public void ResourceSwitchesChooseTheHomeResources()
        {
            // The Glossary switch is expected to own the #2# entry in the ResourceSettings
            // preference; after close3 the home screen must have no Glossary cell.
            Phone.Tap("Resource Settings");
            Phone.Toggle("Glossary");
            Phone.Tap("close3");
            Assert.DoesNotContain("#2#", Pref("ResourceSettings"));
            string home = Phone.Screen();
            Assert.Contains("== HomeActivity", home);
            Assert.DoesNotContain("\"Glossary\"", home);

            Phone.Tap("Resource Settings");
            // Turning Glossary back on restores its home cell, so later tests find the default
            // resources.
            Phone.Toggle("Glossary");
            Phone.Tap("close3");
            Assert.Contains("cell2_Text TextView \"Glossary\"", Phone.Screen());
        }

        [Fact]
        public void OnDemandSyncRunsToTheEnd()
        {
            // Kept before syncing so a changed value shows that the sync got as far as storing a
            // new time.
            string lastSync = Pref(ZaldeLioConstants.LastSync);
            string info = ServedList("Info");
            // Cuts the closing ] off the served JSON array and appends an item with ID 9 and a
            // Modified date of tomorrow in UTC, so it is newer than any last-sync time.
            Phone.Server.SetList("Info", info.TrimEnd().TrimEnd(']') + ", {\"ID\": 9, \"Title\": \"Contract Pricing\", \"Sequence_x0020_Number\": 9, \"IsActive\": 1, "
                + "\"RedirectURL\": {\"Url\": \"{server}/pricing\"}, \"Modified\": \"" + DateTime.UtcNow.AddDays(1).ToString("yyyy-MM-dd") + "T00:00:00Z\"}]");
            try
            {
                Phone.Tap("Settings");
                Phone.Tap("Sync App Data On-Demand");
                Phone.Press("Sync");
                // Progress at 100 together with a new LastSync shows the sync finished rather than
                // stopping partway.
                Assert.Equal(100, AppDataSync.CurrentProgressInPercentage);
                Assert.NotEqual(lastSync, Pref(ZaldeLioConstants.LastSync));
                Assert.Contains("== NewsSettingsActivity", Phone.Screen());
                // The new item is counted straight from the database file, with the title bound as
                // a parameter.
                using (var db = new SQLiteConnection(ZaldeLioConstants.DBPath))
                    Assert.Equal(1, db.ExecuteScalar<int>("select count(*) from Info where Title = ?", "Contract Pricing"));
            }
            finally
            {
                // Restores the served list even when an assert fails, so later syncs do not see
                // item 9.
                Phone.Server.SetList("Info", info);
            }
        }

        [Fact]
        public void OnDemandSyncTakesWhatChangedSinceTheLastSyncInAnyZoneOrLocale()
        {
            string info = ServedList("Info");
            // The zone and culture are saved so the finally block can undo both changes made
            // below.
            string zone = Environment.GetEnvironmentVariable("TZ");
            CultureInfo culture = CultureInfo.DefaultThreadCurrentCulture;
            // The Modified value is formatted with the invariant culture and a literal Z from
            // UtcNow, so the served text stays UTC whatever culture the test sets.
            void ServeInfoChangedAt(string title, DateTime modified) => Phone.Server.SetList("Info", info.TrimEnd().TrimEnd(']') + ", {\"ID\": 10, \"Title\": \"" + title
                + "\", \"Sequence_x0020_Number\": 10, \"IsActive\": 1, \"RedirectURL\": {\"Url\": \"{server}/info\"}, \"Modified\": \"" + modified.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture) + "\"}]");
            // Runs an on-demand sync from the settings screen, which the caller must already show,
            // then counts Info rows with the title; 1 means the item was stored once.
            int Stored(string title)
            {
                Phone.Tap("Sync App Data On-Demand");
                Phone.Press("Sync");
                using (var db = new SQLiteConnection(ZaldeLioConstants.DBPath))
                    return db.ExecuteScalar<int>("select count(*) from Info where Title = ?", title);
            }
            try
            {
                // The last sync was two hours ago on a device at UTC+3; the item changed an hour ago.
                Environment.SetEnvironmentVariable("TZ", "Etc/GMT-3");
                // Without clearing the cache, TimeZoneInfo.Local and DateTime.Now would keep the
                // old zone after TZ changes.
                TimeZoneInfo.ClearCachedData();
                // Stored as local time in invariant text. With UTC at 12:00 the local clock reads
                // 15:00 and 13:00 is stored; the item changed at 11:00 UTC. That is after the last
                // sync only if 13:00 is read as local (10:00 UTC); read as UTC it would look older
                // and be skipped.
                ZaldeLioConstants.setStringPreference(Application.Context, ZaldeLioConstants.LastSync, DateTime.Now.AddHours(-2).ToString(CultureInfo.InvariantCulture));
                ServeInfoChangedAt("Cost Analysis", DateTime.UtcNow.AddHours(-1));
                // Settings is opened once; each sync in Stored ends back on that screen.
                Phone.Tap("Settings");
                Assert.Equal(1, Stored("Cost Analysis"));

                // The device's locale changed since that sync.
                CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-GB");
                // Tomorrow's date is newer than any last sync. Invariant text puts the month first
                // while en-GB puts the day first, so reading the stored time with the current
                // culture would swap them.
                ServeInfoChangedAt("Earned Value", DateTime.UtcNow.AddDays(1));
                Assert.Equal(1, Stored("Earned Value"));
            }
            finally
            {
                // Restoring here keeps a failed assert from leaving later tests at UTC+3 or in
                // en-GB.
                CultureInfo.DefaultThreadCurrentCulture = culture;
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
                Phone.Server.SetList("Info", info);
            }
        }

        [Fact]
        public void ResetRestartsWithDefaults()
        {
            // One command per line: Glossary and Acquisition Insights are switched off, the app is
            // reset, wait lets it start again, screen dumps home, and News Filters is opened so
            // its switches print before quit.
            string output = RunDevice("tap Resource Settings\ntoggle Glossary\ntap close3\ntap Settings\ntap News Filters\ntoggle Acquisition Insights\ntap close3\n"
                + "tap Reset this app\npress RESET\nwait\nscreen\ntap Settings\ntap News Filters\nquit\n");
            // Only output after the echoed press RESET is checked, so state shown before the reset
            // cannot satisfy the asserts; without that echo IndexOf gives -1 and Substring throws.
            string afterReset = output.Substring(output.IndexOf("> press RESET"));
            Assert.Contains("== HomeActivity", afterReset);
            Assert.Contains("cell2_Text TextView \"Glossary\"", afterReset);
            // The Insights switch must be on and be the last row printed before quit.
            Assert.Matches("\"Acquisition Insights\"\\s+NewsSettingsSwitch Switch \\[on\\]\\s+> quit", afterReset);
        }

        [Fact]
        public void ChosenLocationBecomesCurrent()
        {
            Phone.Tap("Settings");
            Phone.Tap("ZALSALIN Locations");
            string map = Phone.Screen();
            Assert.Contains("marker \"Huntsville, AL\" 7115 Old Madison Pike", map);
            Assert.Contains("rowTitle TextView \"Fort Belvoir, VA\"", map);
            // Tapping a marker must open the custom info window titled with that location.
            Phone.TapMarker("Huntsville, AL");
            Assert.Matches("info window RelativeLayout\\s+customInfoWindowTitle TextView \"Huntsville, AL\"", Phone.Screen());

            // Choosing the second row sets it as current: home shows its name in view 10001 and
            // its status in 10002, and LocationStatusURL points at that location's list.
            Phone.TapRow(1);
            string home = Phone.Screen();
            Assert.Contains("== HomeActivity", home);
            Assert.Contains("10001 TextView \"Huntsville, AL\"", home);
            Assert.Contains("10002 TextView \"Closed\"", home);
            Assert.Contains("/locations/south/", Pref("LocationStatusURL"));

            Phone.Tap("Settings");
            Phone.Tap("ZALSALIN Locations");
            // Choosing the first row again restores the location the other tests expect.
            Phone.TapRow(0);
            Assert.Contains("10001 TextView \"Fort Belvoir, VA\"", Phone.Screen());
        }

        [Fact]
        public void AboutShowsVersionAndContent()
        {
            Phone.Tap("Settings");
            Phone.Tap("About this app");
            string about = Phone.Screen();
            Assert.Contains("textViewVersion TextView \"" + AndroidHost.VersionName + "\"", about);
            Assert.Contains("ZaldeLio brings news, campus information", about);
        }

        [Fact]
        public void FeedbackLinkBecomesAnEmail()
        {
            Phone.Tap("Feedback");
            Assert.Contains("Tell us what you think", Phone.Screen());
            // Following a mailto link must produce a send intent of type message/rfc822 with the
            // address as a one-element ExtraEmail array and a subject ending in feedback v and the
            // version.
            Phone.FollowLink("mailto:zaldelio-feedback@academy.example?subject=ZaldeLio%20Android%20feedback");
            var mail = LastIntent();
            // Comparing tuples checks Action and Type in one assert.
            Assert.Equal((Intent.ActionSend, "message/rfc822"), (mail.Action, mail.Type));
            Assert.Equal(new[] { "zaldelio-feedback@academy.example" }, (string[])mail.Extras[Intent.ExtraEmail]);
            Assert.EndsWith("feedback v" + AndroidHost.VersionName, mail.GetStringExtra(Intent.ExtraSubject));
        }

        [Fact]
        public void SettingsWithoutCallFromStaysEmpty()
        {
            // Starts the settings activity directly on the UI thread without the value a caller
            // normally passes; the regex anchored with $ requires the dump to end at the empty
            // layout, and no crash may be recorded.
            AndroidHost.Run(() => AndroidHost.CurrentActivity.StartActivity(typeof(NewsSettingsActivity)));
            Phone.Wait();
            Assert.Matches("== NewsSettingsActivity\\s+FrameLayout\\s+newsRelLytSettings RelativeLayout\\s*$", Phone.Screen());
            // Crashes is locked like the other shared AndroidHost lists before reading.
            lock (AndroidHost.Crashes) Assert.Empty(AndroidHost.Crashes);
            Phone.Back();
            Assert.Contains("== HomeActivity", Phone.Screen());
        }

        [Fact]
        public void AboutWithNoStoredContent()
        {
            using (var db = new SQLiteConnection(ZaldeLioConstants.DBPath))
            {
                // All About rows are kept in memory, deleted, and put back in finally so later
                // tests see the content again.
                var stored = db.Table<AboutApp>().ToList();
                db.DeleteAll<AboutApp>();
                try
                {
                    Phone.Tap("Settings");
                    Phone.Tap("About this app");
                    // With no stored content the screen must still show the version and not crash.
                    Assert.Contains("textViewVersion TextView \"" + AndroidHost.VersionName + "\"", Phone.Screen());
                    lock (AndroidHost.Crashes) Assert.Empty(AndroidHost.Crashes);
                }
                finally
                {
                    db.InsertAll(stored);
                }
            }
        }

        [Fact]
        public void EmptyLocationList()
        {
            using (var db = new SQLiteConnection(ZaldeLioConstants.DBPath))
            {
                // Same save, delete and restore pattern for locations.
                var stored = db.Table<Location>().ToList();
                db.DeleteAll<Location>();
                try
                {
                    Phone.Tap("Settings");
                    Phone.Tap("ZALSALIN Locations");
                    string map = Phone.Screen();
                    Assert.Contains("== MapsListViewActivity", map);
                    Assert.DoesNotContain("marker", map);
                    // With no rows the dump must end at an empty list, with no markers on the map.
                    Assert.Matches("mapsListView ListView\\s*$", map);
                }
                finally
                {
                    db.InsertAll(stored);
                }
            }
        }
    }
}
