/*
 * Starts the device program in its own process over a throwaway data folder, then reads the
 * preferences XML and the SQLite file it left there. A second start over the same folder checks
 * that a later start syncs without replacing the database. The status test drives the shared phone
 * through server changes, a push and airplane mode, and finally restores the original list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Android.App;
using Android.Widget;
using SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio;
using SQLite;
using Xunit;

namespace App.Tests
{
    public class StartTests : AppTest
    {
        public StartTests(PhoneFixture fixture) : base(fixture) { }

        /// <summary>
        /// Reads the first file found in shared_prefs; the test expects the app to write one
        /// preferences file.
        /// </summary>
        static string Prefs(string dataDir) => File.ReadAllText(Directory.GetFiles(Path.Combine(dataDir, "shared_prefs"))[0]);

        /// <summary>
        /// An unmatched name yields an empty string, because a failed group's Value is empty.
        /// </summary>
        static string Pref(string prefs, string name) => Regex.Match(prefs, "<string name=\"" + name + "\">([^<]*)<").Groups[1].Value;

        static int Rows(string dataDir, string table)
        {
            using (var db = new SQLiteConnection(Path.Combine(dataDir, "files", "ZALSALIN_APP.db3")))
                return db.ExecuteScalar<int>("select count(*) from " + table);
        }

        [Fact]
        public void FirstStartStoresDefaultsAndSyncsAndALaterStartSyncsWithoutCopyingTheDatabase()
        {
            // A new folder per run, removed with all its contents in finally.
            string dataDir = Directory.CreateTempSubdirectory("zaldelio-start-").FullName;
            try
            {
                string first = RunDevice("wait\nquit\n", dataDir);
                Assert.Contains("10001 TextView \"Fort Belvoir, VA\"", first);
                Assert.Contains("10002 TextView \"Fully Operational\"", first);
                Assert.Contains("10003 ImageButton image fully_operational", first);
                // The refresh ends by registering the device with the server.
                Assert.Contains("post /tkn/api/DeviceTokenRegistration", first);
                string prefs = Prefs(dataDir);
                Assert.Equal("true", Pref(prefs, "NotificationSetting"));
                Assert.Equal("false", Pref(prefs, "V26VN18"));
                Assert.EndsWith("getbytitle('locationdetails')/Items", Pref(prefs, "LocationStatusURL"));
                Assert.Equal("Fully Operational", Pref(prefs, "Current Location Status"));
                foreach (string table in new[] { "Announcement", "Events", "MeltwaterFeed", "Location", "Resource", "AboutApp", "Glossary" })
                    Assert.True(Rows(dataDir, table) > 0, table + " is empty");

                // Half an hour later the start takes the SyncAppData branch; a copied database would lose this table.
                using (var db = new SQLiteConnection(Path.Combine(dataDir, "files", "ZALSALIN_APP.db3")))
                {
                    db.Execute("create table Marker (Id integer)");
                    db.Execute("insert into Marker (Id) values (?)", 1);
                }
                // LastSync is set 45 minutes back in invariant text by replacing the old value in
                // the prefs text, which is past the half hour the comment above relies on.
                string lastSync = DateTime.Now.AddMinutes(-45).ToString(System.Globalization.CultureInfo.InvariantCulture);
                File.WriteAllText(Directory.GetFiles(Path.Combine(dataDir, "shared_prefs"))[0], prefs.Replace(Pref(prefs, "LastSync"), lastSync));

                string later = RunDevice("wait\nquit\n", dataDir);
                Assert.Contains("10002 TextView \"Fully Operational\"", later);
                Assert.Contains("post /tkn/api/DeviceTokenRegistration", later);
                // A changed LastSync shows that the later start synced.
                Assert.NotEqual(lastSync, Pref(Prefs(dataDir), "LastSync"));
                Assert.Equal(1, Rows(dataDir, "Marker"));
                // The channels the first refresh stored let this start's news sync fetch the news.
                Assert.True(Rows(dataDir, "NewsItem") > 0);
            }
            finally
            {
                Directory.Delete(dataDir, true);
            }
        }

        /// <summary>
        /// Runs on the UI thread: the home instance the app keeps must be the current activity,
        /// with the status text in view 10002 and the image resource in view 10003.
        /// </summary>
        void AssertHome(string status, int image) => AndroidHost.Run(() =>
        {
            var home = ZaldeLioConstants.OSUpdateHomeActivityInstance;
            Assert.Same(home, AndroidHost.CurrentActivity);
            Assert.Equal(status, home.FindViewById<TextView>(10002).Text);
            Assert.Equal(image, home.FindViewById<ImageButton>(10003).ImageResource);
        });

        [Fact]
        public void StatusTheServerChangesShowsOnHomeAndAirplaneModeKeepsIt()
        {
            string list = ServedList("locationdetails");
            try
            {
                // The test expects the status up to the dash, trailing space included, to be shown
                // as "Closed ".
                Phone.Server.SetList("locationdetails", list.Replace("Fully Operational", "Closed - weather"));
                AndroidHost.Run(AppDataSync.SyncOpeartingStatus);
                Phone.Wait();
                AssertHome("Closed ", 2131165390);

                // A push whose title names the operating status syncs it too (from a pool thread).
                Phone.Server.SetList("locationdetails", list.Replace("Fully Operational", "Restricted operations"));
                // Checked right after the push, with no Phone.Wait.
                Phone.Push(new Dictionary<string, string> { ["title"] = "Operating Status", ["body"] = "Restricted operations at Fort Belvoir", ["imageUrl"] = "" });
                AssertHome("Restricted operations", 2131165391);

                // With airplane mode on, the sync must leave the last status shown even though the
                // served list has changed back.
                Phone.Airplane(true);
                Phone.Server.SetList("locationdetails", list);
                AndroidHost.Run(AppDataSync.SyncOpeartingStatus);
                Phone.Wait();
                AssertHome("Restricted operations", 2131165391);
            }
            finally
            {
                // Airplane mode is turned off and the status synced again in finally, and the
                // assert after it checks the restored home screen.
                Phone.Airplane(false);
                Phone.Server.SetList("locationdetails", list);
                AndroidHost.Run(AppDataSync.SyncOpeartingStatus);
                Phone.Wait();
            }
            AssertHome("Fully Operational", 2131165389);
        }
    }
}
