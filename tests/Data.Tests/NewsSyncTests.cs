/*
 * Exercises the news part of the sync. The filter list is fetched first, and its result is passed
 * into NewsViewModel to choose which channels are synced and listed. The tests cover the channel
 * listing with thumbnail bytes and a later thumbnail pass that refills images cleared in the
 * database. They also cover notification lookups that have to fetch a single item by title because
 * no news sync has run.
 */
using System.Linq;
using System.Threading.Tasks;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;
using Xunit;

namespace Data.Tests
{
    public class NewsSyncTests : DataTest
    {
        public NewsSyncTests(ServerFixture fixture) : base(fixture) { }

        [Fact]
        public async Task FiltersAndSettings()
        {
            var filters = await new NewsFiltersViewModel(Db).GetAllIncrementalItemsAsync();
            var settings = await new NewsSettingsViewModel(Db).GetAllIncrementalItemsAsync();

            // The events channel is skipped and the inactive one is not served.
            Assert.Equal(new[] { "ZALSALIN News", "Insights" }, filters.Select(f => f.ShortName));
            // The second filter's RESTURL contains the server root after a "#", so the URL follows
            // the server address the fixture publishes.
            Assert.Contains("#" + Server.Root + "/news/", filters[1].RESTURL);
            Assert.Equal(new[] { "News Filters", "ZALSALIN Locations" }, settings.Select(s => s.Title));
        }

        [Fact]
        public async Task NewsOfSelectedChannelsWithThumbnails()
        {
            var filters = await new NewsFiltersViewModel(Db).GetAllIncrementalItemsAsync();
            using (var vm = new NewsViewModel(Db))
            {
                // The sync has to run before GetAllCurrentItems, which reads only stored rows for
                // the filters it is given.
                await vm.GetAllIncrementalItemsAsync(filters);
                var news = vm.GetAllCurrentItems(filters);

                Assert.Equal(new[] { "Campus Hours Over the Holidays", "Acquisition Reform Report Published", "Lessons From Rapid Prototyping", "New Course Catalog Released" }, news.Select(n => n.Title));
                // Every listed item holds thumbnail bytes starting with 0x89, which shows that the
                // images were downloaded by the same sync.
                Assert.All(news, n => Assert.Equal(0x89, n.NewsImage[0]));
                var article = vm.GetItemByIDandTag("101", "New Course Catalog Released", "ZALSALIN News");
                Assert.Equal(Server.Root + "/news/2026/new-course-catalog.aspx", article.PageUrl);
                // The stored body holds links that carry the full server root.
                Assert.Contains("href=\"" + Server.Root + "/catalog\"", article.PageBody);
                Assert.Equal("Public Affairs", article.AuthorLine);
            }
        }

        [Fact]
        public async Task ThumbnailRetry()
        {
            // Only the first filter is kept, so the sync and the thumbnail pass cover a single
            // channel.
            var filters = (await new NewsFiltersViewModel(Db).GetAllIncrementalItemsAsync()).Take(1).ToList();
            using (var vm = new NewsViewModel(Db))
            {
                await vm.GetAllIncrementalItemsAsync(filters);
                // A second connection clears every stored image behind the view model's back, so
                // the thumbnail pass below has to find those rows and download their images again.
                using (var db = new SQLite.SQLiteConnection(Db))
                    db.Execute("update NewsItem set NewsImage = null");

                await vm.SyncNewsThumbnailImage();
                Assert.All(vm.GetAllCurrentItems(filters), n => Assert.Equal(0x89, n.NewsImage[0]));
            }
        }

        [Fact]
        public async Task NotificationNews()
        {
            var filters = await new NewsFiltersViewModel(Db).GetAllIncrementalItemsAsync();
            using (var vm = new NewsViewModel(Db))
            {
                // No news sync has run here, so both lookups start from an empty table and must
                // fetch the item themselves. The missing one comes from the Insights channel.
                var missing = await vm.GetMissingNotificationNews("Lessons From Rapid Prototyping", filters);
                var latest = await vm.GetNotificationNews("Campus Hours Over the Holidays", filters);

                Assert.Equal(("201", "Insights"), (missing.ID, missing.Tag));
                Assert.Equal(("102", "ZALSALIN News"), (latest.ID, latest.Tag));
                // The item fetched by the notification lookup is stored, so the ordinary lookup
                // finds it afterwards.
                Assert.NotNull(vm.GetItemByIDandTag("201", "Lessons From Rapid Prototyping", "Insights"));
            }
        }
    }
}
