/*
 * Drives the app's news screens through a simulated phone and checks screen dumps, intents and web
 * view data against the articles the test server serves. Taps and presses name either on-screen
 * text or view ids, and Screen returns a text dump that the asserts match line by line. Several
 * tests rewrite the server's Pages or Channels list, or local preferences, database rows and
 * static caches, and restore them in finally blocks so that the tests after them see the original
 * data.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio;
using SQLite;
using Xunit;
using NewsItem = SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.NewsItem;

namespace App.Tests
{
    public class NewsTests : AppTest
    {
        public NewsTests(PhoneFixture fixture) : base(fixture) { }

        // A new article is newer than the stored ones, so the incremental fetch takes it.
        static string Now => DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");

        [Fact]
        public void ListShowsSelectedChannelsAndATabShowsOne()
        {
            // The combined list holds rows from more than one channel: a news article and an
            // article badged Insights, each with a bitmap image view.
            Phone.Tap("News");
            string list = Phone.Screen();
            Assert.Contains("== NewsListActivity", list);
            Assert.Contains("titleTextView TextView \"New Course Catalog Released\"", list);
            Assert.Contains("detailTextView TextView \"The catalog for next year is online.\"", list);
            Assert.Contains("publishDateTextView TextView \"November 20, 2026\"", list);
            Assert.Contains("titleTextView TextView \"Lessons From Rapid Prototyping\"", list);
            Assert.Contains("badgeTextView TextView \"Insights\"", list);
            Assert.Contains("newsImageView ImageView bitmap", list);

            // Tapping the tab named for one channel leaves only that channel's article, and the
            // prototyping article's absence shows that the other channel is left out.
            Phone.Tap("ZALSALIN News");
            string tab = Phone.Screen();
            Assert.Contains("Title TextView \"New Course Catalog Released\"", tab);
            Assert.DoesNotContain("Lessons From Rapid Prototyping", tab);
        }

        [Fact]
        public void ArticleOpensSharesAndIsShadedAfterBack()
        {
            Phone.Tap("News");
            Phone.Tap("Campus Hours Over the Holidays");
            // The web view belongs to the current activity, so its loaded HTML is read inside
            // AndroidHost.Run rather than from the test thread.
            string page = AndroidHost.Run(() => AndroidHost.CurrentActivity.FindViewById<WebView>(Resource.Id.zalsalinWebView).Data);
            Assert.Contains("Buildings close at 15:00 on December 24.", page);
            Assert.Contains("Written By : Staff", page);
            // The banner image is inlined in the page as a base64 PNG data URI rather than linked.
            Assert.Contains("src='data:image/png;base64,", page);

            // Share raises a chooser intent that wraps an ACTION_SEND whose text ends with the
            // article's URL on the test server, with shared and referrer query parameters
            // appended.
            Phone.Tap("TL_R_Share");
            var chooser = LastIntent();
            var send = (Intent)chooser.Extras[Intent.ExtraIntent];
            Assert.Equal((Intent.ActionChooser, Intent.ActionSend), (chooser.Action, send.Action));
            Assert.EndsWith(Phone.Server.Root + "/news/2026/holiday-hours.aspx?shared=zaldelio&referrer=zaldelio", send.GetStringExtra(Intent.ExtraText));

            // After Back, the visited article's row and its layout parent both carry the #FFDDDDDD
            // background that marks it as read.
            Phone.Back();
            Assert.Matches("LinearLayout background #FFDDDDDD\\s+RelativeLayout background #FFDDDDDD\\s+titleTextView TextView \"Campus Hours", Phone.Screen());
        }

        [Fact]
        public void RowsHoldEveryArticleAndOnlyReadOnesAreGrey()
        {
            // Only the first item's PageUrl goes into the static NewsVisitedItems set, so only it
            // counts as read; finally removes it again so the shared set is left as before.
            var read = new NewsItem { ID = "1", Title = "Read Before", Tag = "ZALSALIN News", PageUrl = "/news/read-before.aspx" };
            var unread = new NewsItem { ID = "2", Title = "Not Read Yet", Tag = "ZALSALIN News", PageUrl = "/news/not-read-yet.aspx" };
            ZaldeLioConstants.NewsVisitedItems.Add(read.PageUrl);
            try
            {
                AndroidHost.Run(() =>
                {
                    // Three articles at two a row take two rows.
                    var adapter = new NewsListAdapter(AndroidHost.CurrentActivity, new List<NewsItem> { read, unread, unread }) { noOfCells = 2 };
                    Assert.Equal(2, adapter.Count);

                    // Android hands the grey row of a read article back for an unread one.
                    adapter.noOfCells = 1;
                    // With one cell per row, row 0 holds the read article, so the title's parent
                    // gets a nonzero background.
                    View row = adapter.GetView(0, null, null);
                    var title = row.FindViewById<TextView>(Resource.Id.titleTextView);
                    Assert.NotEqual(0, ((View)title.Parent).BackgroundColor);
                    adapter.NewsList = new List<NewsItem> { unread };
                    // GetView hands back the convertView it is given, and for an unread article it
                    // resets both the parent and the grandparent background to 0, so a reused grey
                    // row loses its shading.
                    Assert.Same(row, adapter.GetView(0, row, null));
                    Assert.Equal(("Not Read Yet", 0, 0), (title.Text, ((View)title.Parent).BackgroundColor, ((View)title.Parent.Parent).BackgroundColor));
                });
            }
            finally
            {
                ZaldeLioConstants.NewsVisitedItems.Remove(read.PageUrl);
            }
        }

        [Fact]
        public void MeltwaterItemOpensItsPageWithTheBanner()
        {
            Phone.Tap("News");
            Phone.Tap("Defense Acquisition News");
            string list = Phone.Screen();
            // This channel's rows use a different layout, with the date and the source host joined
            // by a bar.
            Assert.Contains("txt_singleView_onlineNewsSource TextView \"Naval Review\"", list);
            Assert.Contains("txt_singleView_lastModifiedDate TextView \"12/3/2026 11:00:00 AM | news.example\"", list);

            // Tapping the first row opens WebViewActivity at the article's external URL, with the
            // non-ZALSALIN content banner shown.
            Phone.TapRow(0);
            string page = Phone.Screen();
            Assert.Contains("== WebViewActivity", page);
            Assert.Contains("WebView url https://news.example/navy-ships", page);
            Assert.Contains("You are viewing non-ZALSALIN content", page);

            // Back shades the visited row, and tapping it again still opens the same URL.
            Phone.Back();
            Assert.Matches("background #FFDDDDDD\\s+txt_singleView_title TextView \"Navy Updates", Phone.Screen());
            Phone.TapRow(0);
            Assert.Contains("WebView url https://news.example/navy-ships", Phone.Screen());
        }

        [Fact]
        public void FiltersChangeTheList()
        {
            Phone.Tap("News");
            Phone.Tap("newsSettingsButton");
            Phone.Tap("News Filters");
            // Switching a filter off and closing both settings screens (close3 twice) hides that
            // channel's articles; the second toggle switches it back on, so the filter ends as it
            // started.
            Phone.Toggle("Acquisition Insights");
            Phone.Tap("close3");
            Phone.Tap("close3");
            string list = Phone.Screen();
            Assert.Contains("titleTextView TextView \"New Course Catalog Released\"", list);
            Assert.DoesNotContain("Lessons From Rapid Prototyping", list);

            Phone.Tap("newsSettingsButton");
            Phone.Tap("News Filters");
            Phone.Toggle("Acquisition Insights");
            Phone.Tap("close3");
            Phone.Tap("close3");
            Assert.Contains("Lessons From Rapid Prototyping", Phone.Screen());
        }

        [Fact]
        public void ArticleWithoutImageBytesShowsThePlaceholder()
        {
            string pages = ServedList("Pages");
            // The new item is spliced in as the first element of the served JSON array by dropping
            // the array's leading bracket and adding a comma, e.g. "[{a}]" becomes "[{new},{a}]".
            Phone.Server.SetList("Pages", "[{\"ID\": \"103\", \"Channel\": \"News\", \"Title\": \"Library Closed For Inventory\", \"PageBody\": \"<p>Closed all week.</p>\", "
                + "\"PublishDate\": \"" + Now + "\", \"Modified\": \"" + Now + "\", \"AuthorLine\": \"Staff\", \"PageUrl\": \"/news/2026/library.aspx\", "
                + "\"BannerImage\": {\"Url\": \"{server}/images/none.png\"}}," + pages.TrimStart().Substring(1));
            try
            {
                // The news settings screen closes into a list that fetches the news again.
                Phone.Tap("News");
                Phone.Tap("newsSettingsButton");
                Phone.Tap("close3");
                // The pattern lets any two TextView lines sit between the title and the image
                // view, which must show the noimages placeholder.
                Assert.Matches("titleTextView TextView \"Library Closed For Inventory\"(\\s+\\S+ TextView .*){2}\\s+newsImageView ImageView image noimages", Phone.Screen());
            }
            finally
            {
                Phone.Server.SetList("Pages", pages);
            }
        }

        [Fact]
        public void ChannelWithNoItemsShowsAnEmptyTab()
        {
            // The served channels and the two preference strings are saved first so that finally
            // can put them back.
            string channels = ServedList("Channels");
            string selected = ZaldeLioConstants.getStringPreference(Application.Context, "NewsSettingsFilters");
            string choices = ZaldeLioConstants.getStringPreference(Application.Context, "PersonalizationChoiceForPN");
            // Appends a fifth, active channel by trimming the array's closing bracket; its
            // Modified date is set one day after now.
            Phone.Server.SetList("Channels", channels.TrimEnd().TrimEnd(']') + ", {\"ID\": 5, \"Title\": \"Acquisition Podcasts\", \"Short_x0020_Name\": \"Podcasts\", \"IsActive\": 1, "
                + "\"REST_x0020_URL\": \"{server}/news/_api/web/lists/getbytitle('Pages')/Items?$filter=Channel eq 'Podcasts'\", \"Sequence_x0020_Number\": 5, \"Modified\": \"" + DateTime.UtcNow.AddDays(1).ToString("yyyy-MM-dd") + "T00:00:00Z\"}]");
            try
            {
                Phone.Tap("Settings");
                // An on-demand sync brings the new channel in before News Filters can offer it for
                // toggling.
                Phone.Tap("Sync App Data On-Demand");
                Phone.Press("Sync");
                Phone.Tap("News Filters");
                Phone.Toggle("Acquisition Podcasts");
                Phone.Tap("close3");
                Phone.Back();
                Phone.Tap("News");
                Phone.Tap("Acquisition Podcasts");
                string tab = Phone.Screen();
                // The Podcasts tab's dump ends at a RecyclerView with no rows after it.
                Assert.Matches("RecyclerView\\s*$", tab);
                Phone.Tap("All News");
                Assert.Contains("Lessons From Rapid Prototyping", Phone.Screen());
            }
            finally
            {
                Phone.Server.SetList("Channels", channels);
                // Deletes the synced Podcasts filter row and clears ListNewsFilters and ListNews,
                // so later tests do not see the added channel in the stored or cached lists.
                using (var db = new SQLiteConnection(ZaldeLioConstants.DBPath))
                    db.Execute("delete from NewsFilterItem where ShortName = 'Podcasts'");
                ZaldeLioConstants.setStringPreference(Application.Context, "NewsSettingsFilters", selected);
                ZaldeLioConstants.setStringPreference(Application.Context, "PersonalizationChoiceForPN", choices);
                ZaldeLioConstants.ListNewsFilters = null;
                ZaldeLioConstants.ListNews = null;
            }
        }

        [Fact]
        public void ArticleNotStoredIsFetchedElseTheSiteOpens()
        {
            string pages = ServedList("Pages");
            Phone.Server.SetList("Pages", "[{\"ID\": \"104\", \"Channel\": \"News\", \"Title\": \"Parking Garage Opens\", \"PageBody\": \"<p>Four hundred new spaces.</p>\", "
                + "\"PublishDate\": \"" + Now + "\", \"Modified\": \"" + Now + "\", \"AuthorLine\": \"Staff\", \"PageUrl\": \"/news/2026/garage.aspx\"}," + pages.TrimStart().Substring(1));
            try
            {
                // The notification body names the article by title before " - By"; opening it
                // shows the body of article 104, which exists only on the server.
                Phone.Push(new Dictionary<string, string> { ["title"] = "ZALSALIN News News/Blogs", ["body"] = "Parking Garage Opens - By Staff", ["imageUrl"] = "" });
                Phone.OpenNotification(AndroidHost.Notifications.Count - 1);
                Assert.Contains("Four hundred new spaces.", Phone.Screen());

                // A title that matches no article brings up a dialog, and its Ok opens
                // WebViewActivity.
                Phone.Push(new Dictionary<string, string> { ["title"] = "ZALSALIN News News/Blogs", ["body"] = "No Such Article - By Staff", ["imageUrl"] = "" });
                Phone.OpenNotification(AndroidHost.Notifications.Count - 1);
                Phone.Press("Ok");
                Assert.Contains("== WebViewActivity", Phone.Screen());

                // An article stored without a body is looked for again in its channel, then the site opens.
                string later = DateTime.UtcNow.AddMinutes(1).ToString("yyyy-MM-ddTHH:mm:ssZ");
                // Backs out to HomeActivity so that the next steps start from the home screen.
                while (!(AndroidHost.CurrentActivity is HomeActivity))
                    Phone.Back();
                // Article 105 has an empty PageBody and is dated a minute later, which makes it
                // newer than the stored articles.
                Phone.Server.SetList("Pages", "[{\"ID\": \"105\", \"Channel\": \"News\", \"Title\": \"Body Still Being Written\", \"PageBody\": \"\", "
                    + "\"PublishDate\": \"" + later + "\", \"Modified\": \"" + later + "\", \"AuthorLine\": \"Staff\", \"PageUrl\": \"/news/2026/unwritten.aspx\"}," + pages.TrimStart().Substring(1));
                Phone.Tap("News");
                Phone.Tap("newsSettingsButton");
                Phone.Tap("close3");
                // Its stored body is empty, so the tap ends in WebViewActivity rather than an
                // article page.
                Phone.Tap("Body Still Being Written");
                Assert.Contains("== WebViewActivity", Phone.Screen());
            }
            finally
            {
                Phone.Server.SetList("Pages", pages);
            }
        }
    }
}
