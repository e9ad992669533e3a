/*
 * Checks that the knowledge-base view models fill a fresh database from the test list server in
 * two stages, an index fetch followed by an incremental body fetch, and then answer lookups from
 * the stored rows. The lookups depend on both stages having run, so the two awaits must come first
 * and in this order. Each view model is disposed when its test ends.
 */
using System.Linq;
using System.Threading.Tasks;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;
using Xunit;

namespace Data.Tests
{
    public class KnowledgeSyncTests : DataTest
    {
        public KnowledgeSyncTests(ServerFixture fixture) : base(fixture) { }

        [Fact]
        public async Task AcquipediaIndexBodiesAndFetchByArticleId()
        {
            using (var vm = new AcquipediaViewModel(Db))
            {
                var index = await vm.GetAllItemsIndexAsync();
                await vm.GetAllIncrementalItemsAsync();

                Assert.Equal(new[] { "Acquisition Strategy", "Cost Estimate", "Milestone Decision Authority" }, index.Select(a => a.Title));
                // The article page URL is the constant prefix with the article id appended, here
                // "11".
                var article = vm.GetItemByAID("11");
                Assert.Equal(Constants.ACQURL + "11", article.PageUrl);
                Assert.Contains("Milestone A", article.RichtextPageBody);
                Assert.Contains("The program manager's plan", article.TTSPageBody);
                // The REST lookup still finds article 14, although none of the three index titles
                // is its title.
                Assert.Equal("Withdrawn Article", vm.GetItemByAID_REST("14").Title);
                // Notification lookup runs the other way, from an article title back to its id.
                Assert.Equal("12", vm.GetNotificationArticle("Milestone Decision Authority").ArticleID);
            }
        }

        [Fact]
        public async Task GlossaryIndexBodiesAndFetchByPageId()
        {
            using (var vm = new GlossaryViewModel(Db))
            {
                await vm.GetAllItemsIndexAsync();
                await vm.GetAllIncrementalItemsAsync();

                Assert.Equal(new[] { "Acquisition Category", "Milestone" }, vm.GetAllCurrentItemsIndexView().Select(g => g.Title));
                var term = vm.GetItemByPID("21");
                Assert.Equal(Constants.GlossaryURL + "21", term.PageUrl);
                Assert.Contains("DoDI 5000.85", term.RichtextPageBody);
                // As with articles, the REST lookup finds a term that the current index view does
                // not list.
                Assert.Equal("Obsolete Term", vm.GetItemByPID_REST("23").Title);
            }
        }
    }
}
