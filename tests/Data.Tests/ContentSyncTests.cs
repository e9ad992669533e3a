/*
 * Checks that the content and configuration view models fetch their lists from the test server. It
 * compares titles, order, counts and URLs built on Server.Root. It also checks that icons and
 * thumbnails hold downloaded image data, and that configuration values come back as the strings
 * the app reads. Each test awaits its view models in turn against the shared Db.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;
using Xunit;

namespace Data.Tests
{
    public class ContentSyncTests : DataTest
    {
        public ContentSyncTests(ServerFixture fixture) : base(fixture) { }

        [Fact]
        public async Task InfoTrainingAndResourcesWithIcons()
        {
            var info = await new InfoViewModel(Db).GetAllIncrementalItemsAsync();
            var training = await new TrainingViewModel(Db).GetAllIncrementalItemsAsync();
            var resources = await new ResourceViewModel(Db).GetAllIncrementalItemsAsync();

            // Info rows keep this order, so info[1] is the campus map entry.
            Assert.Equal(new[] { "Acquisition Regulations", "Campus Map" }, info.Select(i => i.Title));
            Assert.Equal(Server.Root + "/campus-map", info[1].RedirectURL);
            Assert.Equal(2, training.Count);
            Assert.Equal(5, resources.Count);
            // Every resource row is flagged new, with IsNew equal to 1.
            Assert.All(resources, r => Assert.Equal(1, r.IsNew));
            // Icons from all three lists must begin with the PNG signature byte.
            Assert.All(info.Select(i => i.IconByte).Concat(training.Select(t => t.IconByte)).Concat(resources.Select(r => r.IconByte)), icon => Assert.Equal(0x89, icon[0]));
        }

        [Fact]
        public async Task AppConfigurationLists()
        {
            var about = await new AboutAppViewModel(Db).GetAllIncrementalItemsAsync();
            // Feedback is requested for the "Android" platform and yields a single row.
            var feedback = await new AppFeedbackViewModel(Db).GetAllIncrementalItemsAsync("Android");
            var syncMode = await new AppOSSyncModeViewModel(Db).GetAllIncrementalItemsAsync();
            var services = await new AppTokenServicesConfigViewModel(Db).GetAllIncrementalItemsAsync();

            Assert.Contains("ZaldeLio brings news", about.Single().Content);
            Assert.Contains("mailto:zaldelio-feedback@academy.example", feedback.Single().Content);
            // The sync mode is stored as the string "true", not as a bool.
            Assert.Equal("true", syncMode.Single().IsEnabled);
            // The service is found by a case-insensitive substring of its title. Its URL is the
            // endpoint that the app's token refresh posts to.
            Assert.Equal(Server.Root + "/tkn/api/DeviceTokenRegistration", services.Single(s => s.Title.ToLower().Contains("devicetokenresturl")).RESTURL);
        }

        [Fact]
        public async Task SystemInformation()
        {
            var rows = await new SystemInformationViewModel(Db).GetAllIncrementalItemsAsync();
            // The minimum app version comes back as the string "3.0".
            Assert.Equal("3.0", rows.Single(r => r.Title == "MinimumAppVersion").Value);
        }

        [Fact]
        public async Task AnnouncementsAndNextEvent()
        {
            var announcements = await new AnnouncementViewModel(Db).GetAllIncrementalItemsAsync();
            var events = await new EventsViewModel(Db).GetAllIncrementalItemsAsync();

            // Announcements come back ordered by sequence number, starting at 0.
            Assert.Equal(new[] { 0, 1 }, announcements.Select(a => a.SequenceNumber));
            Assert.Contains("library", announcements[0].HTMLContent);
            Assert.Equal("Acquisition Training Symposium", events.Single().Title);
            // The event start must match to the minute, so the stored date is compared exactly.
            Assert.Equal(new DateTime(2030, 4, 14, 13, 0, 0), events[0].StartDate);
        }

        [Fact]
        public async Task MeltwaterFeedWithThumbnails()
        {
            var rows = await new MeltwaterFeedViewModel(Db).GetAllIncrementalItemsAsync();
            Assert.Equal(new[] { "Navy Updates Shipbuilding Plan", "Army Awards Vehicle Contract" }, rows.Select(r => r.Title));
            // Feed items keep their order, and each thumbnail starts with the PNG signature byte.
            Assert.All(rows, r => Assert.Equal(0x89, r.NewsImage[0]));
        }
    }
}
