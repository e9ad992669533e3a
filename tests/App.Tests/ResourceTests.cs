/*
 * Walks the resource sections from the home screen and checks which content each entry opens. Page
 * returns the HTML loaded into the WebView as data. Pages opened by URL are checked through
 * Screen() instead. The second test blanks stored fields of one article to show that they are
 * fetched again only while the phone is online.
 */
using Android.App;
using Android.Content;
using Android.Webkit;
using SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio;
using SQLite;
using Xunit;

namespace App.Tests
{
    public class ResourceTests : AppTest
    {
        public ResourceTests(PhoneFixture fixture) : base(fixture) { }

        static string Page() => AndroidHost.Run(() => AndroidHost.CurrentActivity.FindViewById<WebView>(Resource.Id.zalsalinWebView).Data);

        [Fact]
        public void IndexesGuidebookRegulationsAndLinks()
        {
            Phone.Tap("ACQuipedia");
            Assert.Contains("listViewTitle TextView \"ACQuipedia\"", Phone.Screen());
            Phone.Tap("Milestone Decision Authority");
            Assert.Contains("Milestone Decision Authority", Page());
            // Two Backs leave the article and then the list, so the next section is tapped from
            // the home screen.
            Phone.Back();
            Phone.Back();

            Phone.Tap("Glossary");
            Phone.Tap("Acquisition Category");
            Assert.Contains("A category set by a program's cost.", Page());
            Phone.Back();
            Phone.Back();

            Phone.Tap("Defense Acquisition Guidebook");
            Assert.Contains("== DAGListViewActivity", Phone.Screen());
            Phone.TapRow(0);
            Assert.Contains("Acquisition Strategy", Page());
            Phone.Back();
            Phone.Back();

            Phone.Tap("Acquisition Regulations");
            Phone.TapRow(0);
            // A regulation row loads its page by URL rather than as data, so the URL is checked in
            // the screen dump instead of Page().
            Assert.Contains("WebView url " + Phone.Server.Root + "/regulations", Phone.Screen());
            Phone.Back();
            Phone.Back();

            Phone.Tap("Ask A Professor");
            Intent browser = LastIntent();
            // Ask A Professor opens no screen in the app; it sends a view intent for the external
            // address.
            Assert.Equal((Intent.ActionView, "http://www.academy.example/aap"), (browser.Action, browser.Data.ToString()));
        }

        [Fact]
        public void IncompleteArticleIsFetchedAgainUnlessInAirplaneMode()
        {
            // Three columns of row 12 are cleared in the app's database before the screen is
            // opened, so the article starts incomplete.
            using (var db = new SQLiteConnection(ZaldeLioConstants.DBPath))
                db.Execute("update Acquipedia set PrimaryFunctionalArea = null, RichtextPageBody = null, AllInOne = null where ID = 12");
            Phone.Tap("ACQuipedia");
            Phone.Airplane(true);
            Phone.Tap("Milestone Decision Authority");
            // Offline, the stored partial article is shown without its functional area.
            Assert.DoesNotContain("Program Management", Page());
            Phone.Back();

            Phone.Airplane(false);
            Phone.Tap("Milestone Decision Authority");
            // Once online again, opening the same article refills the missing field from the
            // server.
            Assert.Contains("Primary Functional Area : Program Management", Page());
        }
    }
}
