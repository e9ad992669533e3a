/*
 * Pins down the incremental sync rules of the list view models against the test server. A second
 * sync with a later last-sync time updates changed rows and removes rows the server no longer
 * lists, an empty change set leaves stored rows alone, and a failed image or icon download does
 * not drop its row. Other tests cover the per-list in-progress guard, the fallback to stored rows
 * when the server cannot be reached, and posting a device token. Tests that edit a server list put
 * the file's original text back in finally, so later tests see the usual data.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;
using Xunit;

namespace Data.Tests
{
    public class SyncRulesTests : DataTest
    {
        public SyncRulesTests(ServerFixture fixture) : base(fixture) { }

        [Fact]
        public async Task SecondSyncUpdatesRowsAndSweepsDroppedOnes()
        {
            await new LocationViewModel(Db).GetAllIncrementalItemsAsync();
            // The original list text is read before the change so that finally can restore it.
            string original = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ListServerData", "lists", "Locations.json"));
            try
            {
                Server.SetList("Locations", "[{\"ID\": 1, \"Title\": \"Fort Belvoir, VA\", \"Address\": \"1 New Road\", \"SequenceNumber\": 1, \"Modified\": \"2026-12-10T09:00:00Z\"}]");
                // The last-sync time is earlier than the new row's Modified time, so the second
                // sync treats the row as changed.
                Constants.strLastSyncDateTime = "2026-12-05T00:00:00Z";

                var rows = await new LocationViewModel(Db).GetAllIncrementalItemsAsync();

                // Only ID 1 remains and it carries the new address. IsNew is 0 because the row
                // already existed from the first sync.
                Assert.Equal((1, "1 New Road", 0), (rows.Single().ID, rows[0].Address, rows[0].IsNew));
            }
            finally
            {
                Server.SetList("Locations", original);
            }
        }

        [Fact]
        public async Task NothingModifiedSinceLastSyncKeepsRows()
        {
            await new ContactInformationViewModel(Db).GetAllIncrementalItemsAsync();
            string original = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ListServerData", "lists", "ContactInformation.json"));
            try
            {
                Server.SetList("ContactInformation", "[]");
                Constants.strLastSyncDateTime = "2026-12-05T00:00:00Z";

                // An empty answer for "modified since" is read as nothing changed, so the three
                // rows from the first sync stay.
                Assert.Equal(3, (await new ContactInformationViewModel(Db).GetAllIncrementalItemsAsync()).Count);
            }
            finally
            {
                Server.SetList("ContactInformation", original);
            }
        }

        [Fact]
        public async Task ItemWithoutItsImageOrIconIsStillKept()
        {
            await new BuildingViewModel(Db).GetAllIncrementalItemsAsync();
            string buildings = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ListServerData", "lists", "Buildings.json"));
            string resources = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ListServerData", "lists", "Resources.json"));
            try
            {
                // The main building's new overlay image is not there to download.
                Server.SetList("Buildings", buildings.Replace("building-main.png", "building-missing.png"));
                // The search text must match the JSON file's layout exactly, newlines and spaces
                // included; otherwise Replace changes nothing and the icon stays.
                Server.SetList("Resources", resources.Replace("\"IconURL\": {\n   \"Url\": \"{server}/images/icon-resource.png\",\n   \"Description\": \"ACQuipedia\"\n  }", "\"IconURL\": null"));
                Constants.strLastSyncDateTime = "2026-12-05T00:00:00Z";

                var rows = await new BuildingViewModel(Db).GetAllIncrementalItemsAsync();
                // The first sync stored an image for this row, and it is still there although the
                // new overlay cannot be downloaded.
                Assert.Equal(0x89, rows.Single(b => b.Name == "Main Building").OverlayImageByte[0]);
                Assert.Equal(3, rows.Count);
                var icons = await new ResourceViewModel(Db).GetAllIncrementalItemsAsync();
                Assert.Equal(5, icons.Count);
                // With IconURL null the resource has no icon bytes, yet it is still one of the
                // five rows.
                Assert.Null(icons.Single(r => r.Title == "ACQuipedia").IconByte);
            }
            finally
            {
                Server.SetList("Buildings", buildings);
                Server.SetList("Resources", resources);
            }
        }

        [Fact]
        public async Task SyncGuardHoldsForThirtyMinutesAndIsLogged()
        {
            try
            {
                Constants.dblckIsLocationSyncInProgress = true;
                // A start 29 minutes ago falls inside the thirty-minute window, so the location
                // sync is skipped, returns an empty list and logs an entry. A start 65 minutes ago
                // is past the window, so the resource sync runs anyway.
                Constants.dblckStrLocationRecentSyncStartTime = DateTime.Now.AddMinutes(-29).ToString();
                Constants.dblckIsResourceSyncInProgress = true;
                Constants.dblckStrResourceRecentSyncStartTime = DateTime.Now.AddMinutes(-65).ToString();

                Assert.Empty(await new LocationViewModel(Db).GetAllIncrementalItemsAsync());
                Assert.Equal(5, (await new ResourceViewModel(Db).GetAllIncrementalItemsAsync()).Count);
                // Single shows that only the skipped location sync wrote an exception entry.
                var logged = new AppExceptionViewModel(Db).GetAllCurrentItems().Single();
                Assert.Equal(("LocationDB", "Avoided db lock", "SyncItems"), (logged.ClassName, logged.Message, logged.MethodName));
            }
            finally
            {
                // The guards are static, so they are cleared even on failure; otherwise they would
                // block other tests' syncs.
                Constants.dblckIsLocationSyncInProgress = Constants.dblckIsResourceSyncInProgress = false;
                Constants.dblckStrLocationRecentSyncStartTime = Constants.dblckStrResourceRecentSyncStartTime = string.Empty;
            }
        }

        [Fact]
        public async Task UnreachableServerKeepsStoredRows()
        {
            await new LocationViewModel(Db).GetAllIncrementalItemsAsync();
            await new AnnouncementViewModel(Db).GetAllIncrementalItemsAsync();
            await new BuildingViewModel(Db).GetAllIncrementalItemsAsync();
            await new ClassroomViewModel(Db).GetAllIncrementalItemsAsync();
            await new ScheduleViewModel(Db).GetAllIncrementalItemsAsync();
            var poi = (await new POIViewModel(Db).GetAllIncrementalItemsAsync(Belvoir)).Select(p => p.DisplayTitle).ToList();
            // A port nobody listens on.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            // The data layer is pointed at the probe's port, which has no listener once the probe
            // stops, so every request fails to connect.
            Environment.SetEnvironmentVariable("ZALDELIO_SERVER", "http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port);
            probe.Stop();
            try
            {
                // The counts match the first sync, so stored rows come back when the server cannot
                // be reached.
                Assert.Equal(2, (await new LocationViewModel(Db).GetAllIncrementalItemsAsync()).Count);
                Assert.Equal(2, (await new AnnouncementViewModel(Db).GetAllIncrementalItemsAsync()).Count);
                Assert.Equal(poi, (await new POIViewModel(Db).GetAllIncrementalItemsAsync(Belvoir)).Select(p => p.DisplayTitle));
            }
            finally
            {
                // The variable is process-wide, so the fixture's address is restored even if an
                // assertion fails.
                Environment.SetEnvironmentVariable("ZALDELIO_SERVER", Server.Root);
            }
        }

        [Fact]
        public void DeviceTokenRegistrationReachesServer()
        {
            // A token containing a new GUID lets this post be picked out from all posts the shared
            // server has received.
            var token = new DeviceToken { Token = "tok-" + Guid.NewGuid().ToString("N"), Location = "Fort Belvoir, VA", Notification = "true", AcqNotification = "false", PersonalizationChoices = "#Insights#", OS = "Android", DeviceTokenRESTURL = Server.Root + "/tkn/api/DeviceTokenRegistration" };

            Assert.True(ManageDeviceToken.Set(token));

            var post = Server.Posts.Single(p => p.Body.Contains(token.Token));
            Assert.Equal("/tkn/api/DeviceTokenRegistration", post.Path);
            // The body is compact JSON, with no space after the colon.
            Assert.Contains("\"PersonalizationChoices\":\"#Insights#\"", post.Body);
        }
    }
}
