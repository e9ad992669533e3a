/*
 * Keeps news items in a local SQLite file and refreshes them from JSON feeds that use the OData
 * verbose format. The constructor opens an async and a sync connection to the same file and
 * creates the tables; readers use one connection or the other. The sync and notification methods
 * fetch each filter's feed URLs, turn every JSON entry into a NewsItem through GetData and store
 * it through SaveItemAsync. The long-running operations share a pseudo-lock held in two static
 * Constants fields, a flag and a start-time string. A caller that finds the flag set less than 30
 * minutes ago logs and returns early; otherwise it sets both fields, does its work and clears them
 * in a finally block.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Net.Http;
using SQLite;
using Newtonsoft.Json;
using System.Linq;
using System.Globalization;
using System.Net;
using Microsoft.Win32.SafeHandles;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// Owns both connections. Dispose(bool) closes the sync connection and the handle.
    /// </summary>
    public class NewsDB : IDisposable
    {
        //AsyncDB for async databse actions like after getting the data from json
        readonly SQLiteAsyncConnection AsyncDB;
        //SyncDB for sync database connections while getting the data like table lookups.
        readonly SQLiteConnection SyncDB;

        /// <summary>
        /// Kept so that log entries and the NewsFiltersDB helper in SyncZALSALINNews work against
        /// the same database file.
        /// </summary>
        string dbPath;
        /// <summary>
        /// Set once Dispose(true) has run, so that a second Dispose call does nothing.
        /// </summary>
        Boolean disposed;

        /// <summary>
        /// Wraps a zero handle with ownsHandle set to false, so disposing it never closes any real
        /// OS handle.
        /// </summary>
        SafeHandle handle = new SafeFileHandle(IntPtr.Zero, false);
        
        public NewsDB(string DBPath)
        {
            dbPath = DBPath;

            // The second argument of sqlite-net's constructor is storeDateTimeAsTicks, so DateTime
            // columns are stored as ticks on both connections.
            AsyncDB = new SQLiteAsyncConnection(dbPath, true);
            SyncDB = new SQLiteConnection(dbPath, true);
            
            //// Create the Table
            try
            {
                // Wait blocks the constructor until the table exists. The empty catch lets
                // construction succeed even if table creation throws.
                AsyncDB.CreateTableAsync<NewsItem>().Wait();
            }
            catch (Exception ex)
            {
            }
            try
            {
                // The sync connection is replaced with a fresh one on the same file before the
                // other tables are created. A readonly field may still be reassigned inside the
                // constructor.
                SyncDB.Dispose();
                SyncDB = new SQLiteConnection(dbPath, true);
                // CreateTableAsync creates a missing table or adds missing columns to an existing
                // one, so repeating it for NewsItem does no harm.
                AsyncDB.CreateTableAsync<NewsSettingItem>().Wait();
                AsyncDB.CreateTableAsync<NewsFilterItem>().Wait();
                AsyncDB.CreateTableAsync<NewsItem>().Wait();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Merges the newest items of several channels into one list. Each channel is queried
        /// separately and returns at most NewsCount rows. The combined rows are ordered by
        /// InternalPublishDate, then by Modified, and cut to TotalNewsCount. For example, 3
        /// channels with NewsCount 10 gather up to 30 rows, and a TotalNewsCount of 15 keeps the 15
        /// newest. If a query throws, the loop stops and the rows gathered so far are still used. A
        /// null channel list yields an empty result.
        /// </summary>
        public List<NewsItem> GetItems(List<NewsFilterItem> NewsChannel)
        {
            List<NewsItem> li = new List<NewsItem>();
            try
            {
                //The following line helps when you sync News, It retrieve the most recent items from each channel This is useful when you select only one news channel.
                foreach (NewsFilterItem nfi in NewsChannel)
                {
                    // substr is 1-based in SQLite, so only the first 800 characters of PageBody
                    // come back as a preview. "group by Title" folds rows with the same title into
                    // one. The channel tag is bound as a parameter, while the LIMIT is joined into
                    // the SQL text from Constants.NewsCount.
                    li.AddRange(SyncDB.Query<NewsItem>("select ID, Title, substr(PageBody,1, 800) as PageBody,Modified,InternalPublishDate, PageUrl, PublishDate,BannerImageURL,Tag,NewsImage from NewsItem where tag = ? group by Title order by InternalPublishDate DESC LIMIT " + Constants.NewsCount.ToString() + ";", nfi.ShortName));
                }
            }
            catch (Exception ex)
            {
            }

            //This has to be before to sort only the top n items here.
            return li.Distinct().OrderByDescending(o => o.InternalPublishDate).ThenByDescending(o => o.Modified).Take(Constants.TotalNewsCount).ToList();
        }

        /// <summary>
        /// Returns null when the query throws, and a possibly empty list otherwise. A row must
        /// match all three of title, tag and ID.
        /// </summary>
        public List<NewsItem> GetItemByIDandTag(string ID, string Title, string Tag)
        {
            List<NewsItem> li = null;
            try
            {
                li = SyncDB.Query<NewsItem>("select * from NewsItem where title = ? and tag = ? and ID = ? order by InternalPublishDate DESC LIMIT " + Constants.NewsCount.ToString() + ";", Title, Tag, ID);
            }
            catch (Exception ex)
            {

            }
            return li;
        }

        /// <summary>
        /// Like GetItemByIDandTag but matches on tag and title only. It returns null when the query
        /// throws.
        /// </summary>
        public List<NewsItem> GetItemByTitle(string Title, string Tag)
        {
            List<NewsItem> li = null;
            try
            {
                li = SyncDB.Query<NewsItem>("select * from NewsItem where tag = ? and Title = ? order by InternalPublishDate DESC LIMIT " + Constants.NewsCount.ToString() + ";", Tag, Title);
            }
            catch (Exception ex)
            {

            }
            return li;
        }
        /// <summary>
        /// Trims a channel to its NewsCount newest rows, unless another operation took the lock
        /// less than 30 minutes ago. In that case it returns -1.
        /// </summary>
        public Task<int> PurgeOldItems(string NewsFilterTitle)
        {
            // Sync state lives in static fields on Constants. The start time is stored as a
            // local-culture string and parsed back here.
            if (Constants.dblckIsNewsSyncInProgress && !String.IsNullOrEmpty(Constants.dblckStrNewsRecentSyncStartTime))
            {
                // The start time was written with DateTime.Now.ToString() and is parsed back in
                // the current culture. With a start of 10:00 and a call at 10:20, ts is 20 minutes
                // and the call backs off. At 10:40 the call goes ahead and takes over the lock.
                TimeSpan ts = DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrNewsRecentSyncStartTime));

                if (ts.TotalMinutes < 30)
                {
                    LogAppException.Add(dbPath, "NewsDB", "Avoided db lock", "PurgeOldItems", "Flag -- > " + Constants.dblckIsNewsSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrNewsRecentSyncStartTime);
                    return Task.FromResult(-1);
                } 
            }

            try
            {
                // The lock is taken here and released in the finally block below, whatever the
                // delete does.
                Constants.dblckIsNewsSyncInProgress = true;
                Constants.dblckStrNewsRecentSyncStartTime = DateTime.Now.ToString();

                // LIMIT -1 OFFSET n in SQLite selects every row after the first n. For a tag with
                // 25 rows and a NewsCount of 20, this deletes the 5 oldest by InternalPublishDate.
                AsyncDB.QueryAsync<NewsItem>("DELETE FROM NewsItem WHERE ROWID IN(SELECT ROWID FROM NewsItem"
                                           + " where tag = ?"
                                           + " order by InternalPublishDate DESC LIMIT -1 OFFSET " + Constants.NewsCount.ToString() + ")", NewsFilterTitle);
            }
            catch (Exception ex)
            {
            }
            finally
            {
                Constants.dblckIsNewsSyncInProgress = false;
                Constants.dblckStrNewsRecentSyncStartTime = String.Empty;
            }

            // Returns 0 once the delete has been issued. -1 is returned only by the lock guard
            // above.
            return Task.FromResult(0);
        }

        /// <summary>
        /// Returns the NewsCount newest rows for the tag, newest first.
        /// </summary>
        public Task<List<NewsItem>> GetItemsAsync(String tag)
        {
            return AsyncDB.QueryAsync<NewsItem>("select * from NewsItem where tag = ? order by InternalPublishDate DESC LIMIT " + Constants.NewsCount.ToString() + ";", tag);
        }

        /// <summary>
        /// Returns every row for the tag, newest first, with no limit.
        /// </summary>
        public Task<List<NewsItem>> GetALLItemsAsync(String tag)
        {
            return AsyncDB.QueryAsync<NewsItem>("select * from NewsItem where tag = ? order by InternalPublishDate DESC", tag);
        }

        /// <summary>
        /// sqlite-net turns the Where lambda into SQL. Rows come back in table order, not by date.
        /// </summary>
        public List<NewsItem> GetItemsSync(String tag)
        {
            return SyncDB.Table<NewsItem>().Where(i => i.Tag.Equals(tag)).ToList();
        }

        public Task<int> Count()
        {
            return AsyncDB.Table<NewsItem>().CountAsync();
        }

        /// <summary>
        /// The ID column is compared as a string, so the integer key is converted to text first.
        /// </summary>
        public Task<NewsItem> GetItemAsync(int id)
        {
            return AsyncDB.Table<NewsItem>().Where(i => i.ID.Equals(id.ToString())).FirstOrDefaultAsync();
        }

        /// <summary>
        /// Inserts the item, or updates it if the table already has a row with the same tag and
        /// either the same PageUrl or the same Title. Reading count.Result blocks until the count
        /// query finishes. If that query throws, IsNewEntry stays true and the item is inserted.
        /// For example, a second item with tag "A" and an already stored title is passed to
        /// UpdateAsync.
        /// </summary>
        public Task<int> SaveItemAsync(NewsItem item)
        {
            bool IsNewEntry = true;
            try
            {
                Task<int> count = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM NewsItem where tag = ? AND ((PageUrl = ?) OR (Title = ?))", item.Tag, item.PageUrl, item.Title);

                if ((count != null) && (count.Result > 0))
                {
                    IsNewEntry = false;
                }
                else
                {
                    IsNewEntry = true;
                }
            }
            catch (Exception exny)
            {
            }

            if (IsNewEntry)
            {
                return AsyncDB.InsertAsync(item);
            }
            else
            {
                return AsyncDB.UpdateAsync(item);
            }
        }

        public Task<int> DeleteItemAsync(NewsItem item)
        {
            return AsyncDB.DeleteAsync(item);
        }

        /// <summary>
        /// Refreshes every channel from its REST feeds and returns the number of JSON items
        /// collected across all channels. The lock is checked, taken and released once per channel.
        /// A channel that finds the lock held for less than 30 minutes ends the whole method with
        /// -1.
        /// </summary>
        public async Task<int> SyncZALSALINNews(Boolean dropTable, List<NewsFilterItem> newsFilters)
        {
            List<NewsItem> nsItems = new List<NewsItem>();

            // When the caller passes no filters, all filters are loaded from the filter table in
            // the same database file.
            if (newsFilters == null)
            {
                try
                {
                    using (NewsFiltersDB nfdb = new NewsFiltersDB(dbPath))
                    {
                        newsFilters = nfdb.GetAllItems();
                    }
                }
                catch (Exception ex)
                { }
            }
            foreach (NewsFilterItem f in newsFilters)
            {
                List<NewsItem> li = null;
                try
                {
                    // Reads the newest stored row for the channel. Its PublishDate lets
                    // GetNewsfromRest ask only for entries published or changed since then.
                    li = SyncDB.Query<NewsItem>("select * from NewsItem where tag = ? order by InternalPublishDate desc LIMIT 1;", f.ShortName);
                }
                catch (Exception ex)
                {
                }

                // Filters whose ShortName contains the events marker checked below are skipped
                // before any network call.
                string tag = f.ShortName;
                string RestURL = f.RESTURL;

                //Dont bother getting ZALSALIN Events in the News anymore
                if (tag.ToLower().Contains("zalsalin events"))
                    continue;

                //check for sync in progress more than 30 minutes ago, otherwise its a dblock
                if (Constants.dblckIsNewsSyncInProgress && !String.IsNullOrEmpty(Constants.dblckStrNewsRecentSyncStartTime))
                {
                    TimeSpan ts = DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrNewsRecentSyncStartTime));

                    if (ts.TotalMinutes < 30)
                    {
                        LogAppException.Add(dbPath, "NewsDB", "Avoided db lock", "SyncZALSALINNews", "Flag -- > " + Constants.dblckIsNewsSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrNewsRecentSyncStartTime);
                        return -1;
                    }
                }

                try
                {
                    Constants.dblckIsNewsSyncInProgress = true;
                    Constants.dblckStrNewsRecentSyncStartTime = DateTime.Now.ToString();

                    string publishDate = string.Empty;
                    // An empty publishDate, for a channel with no rows yet, makes GetNewsfromRest
                    // fall back to the full filter.
                    if (li != null && li.Count > 0)
                    {
                        publishDate = li[0].PublishDate;
                    }

                    // A RESTURL may hold several feed URLs separated by '#'. For example, "u1#u2"
                    // leads to two fetches, and an exception from u1 does not stop u2.
                    if (RestURL.Contains("#"))
                    {
                        string[] RURLs = RestURL.Split('#');
                        foreach (string url in RURLs)
                        {
                            try
                            {
                                // The same list is passed in and handed back, so items pile up
                                // across URLs and across channels.
                                nsItems = await GetNewsfromRest(url, tag, nsItems, publishDate);
                            }
                            catch (Exception ex)
                            { }
                        }
                    }
                    else
                    {
                        nsItems = await GetNewsfromRest(RestURL, tag, nsItems, publishDate);
                    }

                    //This step should delete extra items removed in the current build (ie. all News Items are stored now in DB)
                    AsyncDB.QueryAsync<NewsItem>("DELETE from NewsItem where TAG = ? and ROWID NOT IN(SELECT  ROWID FROM NewsItem"
                                                + " where tag = ? order by InternalPublishDate DESC LIMIT  " + Constants.NewsCount.ToString() + ")", tag, tag);
                    }
                catch (Exception ex)
                {
                }
                finally
                {
                    // Clearing the lock after each channel lets the next channel pass the guard
                    // above.
                    Constants.dblckIsNewsSyncInProgress = false;
                    Constants.dblckStrNewsRecentSyncStartTime = String.Empty;
                }
            }

            // Counts every item GetData produced during this run, whether SaveItemAsync inserted
            // or updated it.
            return nsItems.Count;
        }

        /// <summary>
        /// Downloads thumbnails for rows that have no image and were never marked as timed out, and
        /// saves each row whether or not its download worked. Returns the number of rows tried, not
        /// the number of downloads that succeeded.
        /// </summary>
        public async Task<int> SyncNewsThumbnailImage()
        {
            // Rows with NewsImageTimedOut = 1 are left out, so an image that failed once is not
            // tried again on later runs.
            List<NewsItem> nsItems = SyncDB.Query<NewsItem>("select * from NewsItem where NewsImage IS NULL and (NewsImageTimedOut IS NULL or NewsImageTimedOut=0)");

            foreach (NewsItem ni in nsItems)
            {

                // Swaps the legacy host prefix for the current one before the download URL is
                // built.
                ni.BannerImageURL = ni.BannerImageURL.Replace("www.legacy.zalsalin.example/", "www.zalsalin.example/");
                // Download the image from the Network
                try
                {
                    using (var client = new HttpClient())
                    {
                        // Only spaces are escaped, as %20. Other characters stay as they are.
                        ni.BannerImageURL = ni.BannerImageURL.Replace(" ", "%20");

                        // The thumbnail URL is the NewsThumbnailURL prefix followed by the full
                        // banner URL. Any exception from the download sets NewsImageTimedOut to 1.
                        ni.NewsImage = await client.GetByteArrayAsync(Constants.NewsThumbnailURL + ni.BannerImageURL);
                    }
                }
                catch (Exception ex)
                { ni.NewsImageTimedOut = 1;  }

                try
                {
                    await AsyncDB.UpdateAsync(ni);
                }
                catch (Exception ex)
                {
                }
            }

            return nsItems.Count;
        }

        /// <summary>
        /// Fetches one feed URL, converts each JSON entry with GetData, saves it and appends it to
        /// nsItems. Errors are swallowed, so the list comes back with whatever was added before the
        /// failure.
        /// </summary>
        public async Task<List<NewsItem>> GetNewsfromRest(string RestURL, string tag, List<NewsItem> nsItems, string lastPublishedDate)
        {
            Data RootObject = null;

            // Get JSON Data for News
            // setup HttpClient
            var client = new HttpClient() { BaseAddress = new Uri(Constants.BaseURL) };

            client.BaseAddress = new Uri("https://www.zalsalin.example");

            client.DefaultRequestHeaders.Accept.Clear();
            // The verbose OData format wraps results as d.results, which is the shape Data is read
            // into below.
            client.DefaultRequestHeaders.Add("Accept", "application/json;odata=verbose");

            // The count runs asynchronously and is read with count.Result further down, which
            // blocks until it finishes.
            Task<int> count = AsyncDB.ExecuteScalarAsync<int>("select count(*) from NewsItem where tag = ?", tag);

            // Builds 23:59 of today's local date, used as the upper bound for PublishDate so that
            // entries dated for later days are left out.
            DateTime dt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 0);
            if(!String.IsNullOrEmpty(RestURL))
            {
                RestURL = RestURL.Replace("www.legacy.zalsalin.example/", "www.zalsalin.example/");
            }
            // The incremental filter applies when the channel already has rows, the URL is not a
            // carousel feed and a last publish date is known. It asks for entries published, or
            // modified and already published, between that date and the end of today. The stored
            // PublishDate is the "MonthName day, year" text written by GetData, so it converts to
            // midnight of that day. Carousel URLs get no filter at all. The filter is added with
            // '&', so the URL must already carry a query string.
            if ((count.Result > 0) && !RestURL.ToLower().Contains("homecarousel") && lastPublishedDate != "")
            {
                DateTime DT_lastPublishedDate = Convert.ToDateTime(lastPublishedDate);
                RestURL = RestURL + "&$filter=(PublishDate ge '" + DT_lastPublishedDate.ToString("yyyy-MM-ddTHH:mm:ssZ") + "' and PublishDate le '" + dt.ToString("yyyy-MM-ddTHH:mm:ssZ") + "') or (Modified ge '" + DT_lastPublishedDate.ToString("yyyy-MM-ddTHH:mm:ssZ") + "' and Modified le '" + dt.ToString("yyyy-MM-ddTHH:mm:ssZ") + "' and PublishDate le '" + dt.ToString("yyyy-MM-ddTHH:mm:ssZ") + "')";
            }
            else if (!RestURL.ToLower().Contains("homecarousel"))
            {
                // The fallback for channels with no usable last date asks for every entry
                // published up to the end of today.
                RestURL = RestURL + "&$filter=PublishDate le '" + dt.ToString("yyyy-MM-ddTHH:mm:ssZ") + "'";
            }
            
            try
            {
                    try
                    {
                        Task<string> resultTask;
                        // Uses the authenticated REST helper only when authentication is switched
                        // on and the URL contains the marker checked here. Every other URL goes
                        // through the anonymous helper. Reading .Result blocks until the response
                        // text arrives.
                        if (Constants.IsAuthenticationRequiredForACM && RestURL.ToLower().Contains("sharepoint"))
                        {
                            resultTask = SPOnlineRESTAPI.GetDataAsString(RestURL);
                        }
                        else
                        {
                            resultTask = SPAnonymousRESTAPI.GetDataAsString(RestURL);
                        }

                        // If the response has no d wrapper or no results, nothing is added and the
                        // list comes back unchanged.
                        RootObject = JsonConvert.DeserializeObject<Data>(resultTask.Result);
                        if (RootObject.d != null)
                        {
                            if (RootObject.d.results != null)
                            {
                                foreach (NewsJSONItem news in RootObject.d.results)
                                {
                                    
                                    NewsItem ni = new NewsItem();
                                    // GetData returns null for entries it skips. Only non-null
                                    // items are added to the list and saved.
                                    ni = await GetData(news, tag, RestURL);

                                    if (ni != null)
                                    {
                                        nsItems.Add(ni);
                                        await SaveItemAsync(ni);                                                  
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message is stored in a local and not used further, so any failure
                        // here just ends the loop.
                        string err = ex.Message;
                    }
            }
            catch (Exception ex)
            { }

            // Returns the same list instance the caller passed in, now possibly longer.
            return nsItems;
        }

        /// <summary>
        /// This stops at the first result whose PageBody is neither null nor empty. If none
        /// qualifies, the result of the last URL tried is returned.
        /// </summary>
        public async Task<NewsItem> GetMissingNotificationNews(string Title, List<NewsFilterItem> newsFilters)
        {
            // Starts from an empty item so the method never returns null.
            NewsItem ni = new NewsItem();

            foreach (NewsFilterItem f in newsFilters)
            {
                string RestURL = f.RESTURL;

                if (RestURL.Contains("#"))
                {
                    string[] RURLs = RestURL.Split('#');
                    foreach (string url in RURLs)
                    {
                        // The ?? is needed because the REST helper can return null when the last
                        // JSON result was skipped by GetData. Keeping ni non-null makes the
                        // PageBody check safe.
                        ni = await GetMissingNotificationNews_REST(Title, f.ShortName, url) ?? new NewsItem();
                        if (!String.IsNullOrEmpty(ni.PageBody))
                            break;
                    }
                }
                else
                {
                    ni = await GetMissingNotificationNews_REST(Title, f.ShortName, RestURL) ?? new NewsItem();
                }
                // After a single URL, or after all '#'-separated URLs of a filter, a result
                // without a body moves the search on to the next filter.
                if (!String.IsNullOrEmpty(ni.PageBody))
                    break;
            }
            return ni;
        }

        /// <summary>
        /// Looks up one title in one feed and saves each matching result. It returns the last
        /// result that GetData produced, which can be null. When the lock is held for less than 30
        /// minutes it returns an empty item without touching the network.
        /// </summary>
        public async Task<NewsItem> GetMissingNotificationNews_REST(string Title, string shortname, string RestURL)
        {
            NewsItem ni = new NewsItem();
            try
            {
                Data RootObject = null;

                //check for sync in progress more than 30 minutes ago, otherwise its a dblock
                if (Constants.dblckIsNewsSyncInProgress && !String.IsNullOrEmpty(Constants.dblckStrNewsRecentSyncStartTime))
                {
                    TimeSpan ts = DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrNewsRecentSyncStartTime));

                    if (ts.TotalMinutes < 30)
                    {
                        LogAppException.Add(dbPath, "NewsDB", "Avoided db lock", "GetNotificationNews_REST", "Flag -- > " + Constants.dblckIsNewsSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrNewsRecentSyncStartTime);
                        return ni;
                    }
                }

                // Get JSON Data for News
                // setup HttpClient
                if (!String.IsNullOrEmpty(RestURL))
                {
                    RestURL = RestURL.Replace("www.legacy.zalsalin.example/", "www.zalsalin.example/");
                }
                // The lock is taken only after the guard above has passed, and is cleared in the
                // finally block.
                Constants.dblckIsNewsSyncInProgress = true;
                Constants.dblckStrNewsRecentSyncStartTime = DateTime.Now.ToString();

                var client = new HttpClient() { BaseAddress = new Uri(Constants.BaseURL) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Add("Accept", "application/json;odata=verbose");

                // Single quotes in the title are doubled, as OData string literals require. For
                // example, "It's here" becomes It''s here inside the quotes. A null title becomes
                // an empty match.
                RestURL = RestURL + "&$filter=Title eq '" + (Title ?? String.Empty).Replace("'", "''") + "'";

                // A relative RestURL is resolved against Constants.BaseURL. Reading .Result blocks
                // until the response arrives.
                HttpResponseMessage response = client.GetAsync(RestURL).Result;


                using (HttpContent content = response.Content)
                {
                    try
                    {
                        RootObject = JsonConvert.DeserializeObject<Data>(content.ReadAsStringAsync().Result);
                        if (RootObject.d != null)
                        {
                            if (RootObject.d.results != null)
                            {
                                foreach (NewsJSONItem news in RootObject.d.results)
                                {
                                    try
                                    {
                                        // Passing Title makes the catch keep one bad entry from
                                        // stopping the rest. ni is overwritten on each pass, so
                                        // only the last result is returned.
                                        ni = await GetData(news, shortname, RestURL, Title);
                                        if (ni != null)
                                        {
                                            await SaveItemAsync(ni);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string err = ex.Message;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string err = ex.Message;
                    }
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                Constants.dblckIsNewsSyncInProgress = false;
                Constants.dblckStrNewsRecentSyncStartTime = String.Empty;
            }

            return ni;
        }

        /// <summary>
        /// Asks every filter and every '#'-separated URL for the title. Unlike
        /// GetMissingNotificationNews it never stops early, so the last result with a non-empty
        /// body wins. If filters A and B both return a body, B's item is returned. If no call
        /// returns a body, an empty item comes back.
        /// </summary>
        public async Task<NewsItem> GetNotificationNews(string Title, List<NewsFilterItem> newsFilters)
        {
            NewsItem ni = new NewsItem();

            NewsItem ResultNewsItem = new NewsItem();

            foreach (NewsFilterItem nfi in newsFilters)
            {
                // The newest stored row for each channel supplies the lower date bound for that
                // channel's query.
                List<NewsItem> li = await AsyncDB.QueryAsync<NewsItem>("select * from NewsItem where tag = ? order by InternalPublishDate desc LIMIT 1;", nfi.ShortName);
                string publishDate = string.Empty;
                if (li.Count > 0)
                {
                    publishDate = li[0].PublishDate;
                }

                string RestURL = nfi.RESTURL;

                if (RestURL.Contains("#"))
                {
                    string[] RURLs = RestURL.Split('#');
                    foreach (string url in RURLs)
                    {
                        ni = await GetNotificationNews_REST(Title, url, nfi.ShortName, publishDate);
                        if (ni != null && !String.IsNullOrEmpty(ni.PageBody))
                        {
                            ResultNewsItem = ni;
                        }
                    }
                }
                else
                {
                    ni = await GetNotificationNews_REST(Title, RestURL, nfi.ShortName, publishDate);
                    if (ni != null && !String.IsNullOrEmpty(ni.PageBody))
                    {
                        ResultNewsItem = ni;
                    }
                }
            }

            return ResultNewsItem;
        }

        /// <summary>
        /// Queries one feed for entries modified since lastPublishedDate, saves every entry GetData
        /// produces, and returns the one whose title matches Title. When the lock guard trips, or
        /// nothing matches, an empty item is returned.
        /// </summary>
        public async Task<NewsItem> GetNotificationNews_REST(string Title, string RestURL, string Tag, string lastPublishedDate)
        {
            Data RootObject = null;
            NewsItem ni = new NewsItem();

            NewsItem notificationNewsItem = new NewsItem();

            //check for sync in progress more than 30 minutes ago, otherwise its a dblock
            if (Constants.dblckIsNewsSyncInProgress && !String.IsNullOrEmpty(Constants.dblckStrNewsRecentSyncStartTime))
            {
                // This guard runs before the try block, so an early return here leaves the finally
                // block and the lock untouched.
                TimeSpan ts = DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrNewsRecentSyncStartTime));

                if (ts.TotalMinutes < 30)
                {
                    LogAppException.Add(dbPath, "NewsDB", "Avoided db lock", "GetNotificationNews_REST", "Flag -- > " + Constants.dblckIsNewsSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrNewsRecentSyncStartTime);
                    return ni;
                }
            }
            
            try
            {

                // Get JSON Data for News
                // setup HttpClient
                if (!String.IsNullOrEmpty(RestURL))
                {
                    RestURL = RestURL.Replace("www.legacy.zalsalin.example/", "www.zalsalin.example/");
                }
                Constants.dblckIsNewsSyncInProgress = true;
                Constants.dblckStrNewsRecentSyncStartTime = DateTime.Now.ToString();

                var client = new HttpClient() { BaseAddress = new Uri(Constants.BaseURL) };
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Add("Accept", "application/json;odata=verbose");

                Task<int> count = AsyncDB.ExecuteScalarAsync<int>("select count(*) from NewsItem where tag = ?", Tag);

                DateTime dt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 0);
                // For channels that already have rows, only entries modified since the last
                // publish date and published by the end of today are requested. Carousel URLs get
                // no filter.
                if ((count.Result > 0) && !RestURL.ToLower().Contains("homecarousel"))
                {
                    DateTime DT_lastPublishedDate = Convert.ToDateTime(lastPublishedDate);
                    RestURL = RestURL + "&$filter=Modified ge '" + DT_lastPublishedDate.ToString("yyyy-MM-ddTHH:mm:ssZ") + "' and PublishDate le '" + dt.ToString("yyyy-MM-ddTHH:mm:ssZ") + "'";
                }
                else if (!RestURL.ToLower().Contains("homecarousel"))
                {
                    RestURL = RestURL + "&$filter=PublishDate le '" + dt.ToString("yyyy-MM-ddTHH:mm:ssZ") + "'";
                }

                HttpResponseMessage response = client.GetAsync(RestURL).Result;


                using (HttpContent content = response.Content)
                {
                    try
                    {
                        RootObject = JsonConvert.DeserializeObject<Data>(content.ReadAsStringAsync().Result);
                        if (RootObject.d != null)
                        {
                            if (RootObject.d.results != null)
                            {
                                foreach (NewsJSONItem news in RootObject.d.results)
                                {
                                    try
                                    {
                                        ni = await GetData(news, Tag, RestURL, Title);
                                        if (ni != null)
                                        {
                                            await SaveItemAsync(ni);
                                        }
                                        // The title match ignores case, and every other entry is
                                        // still saved. If several entries match, the last one is
                                        // kept.
                                        if (Title.ToLower() == news.Title.ToLower())
                                        {
                                            notificationNewsItem = ni;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        string err = ex.Message;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string err = ex.Message;
                    }
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                Constants.dblckIsNewsSyncInProgress = false;
                Constants.dblckStrNewsRecentSyncStartTime = String.Empty;
            }

            return notificationNewsItem;
        }

        /// <summary>
        /// Maps one JSON entry to a NewsItem, or returns null when the entry should be skipped.
        /// Entries without LinkUrl are pages that need PublishDate and PageBody. Entries with
        /// LinkUrl are links that use Summary, and a link is skipped when a row with the same tag
        /// and title already exists. The method then adds the banner image and builds the AllInOne
        /// HTML. A failure partway through still returns the partly filled item.
        /// </summary>
        public async Task<NewsItem> GetData(NewsJSONItem news, String tag, string RestURL, string Title=null)
        {
            NewsItem ni = new NewsItem();

            try
            {
	            // Split always yields at least one element, so SourceURL gets the part of the URL
	            // before "/_api", or the whole URL if it has none.
	            string[] rs = RestURL.Split(new string[]{"/_api"}, StringSplitOptions.None);
                if(rs.Length > 0)
                {
                    ni.SourceURL = rs[0];
                }

                if (news.LinkUrl == null)
                {
                    if(news.PublishDate == null || news.PageBody == null)
                    { return null; }
                    // InternalPublishDate keeps the full timestamp for sorting. PublishDate below
                    // is display text built from only the date before 'T'. For example, a
                    // yyyy-MM-ddTHH:mm:ss value becomes the current culture's month name, the day
                    // without padding, a comma and the year.
                    ni.InternalPublishDate = Convert.ToDateTime(news.PublishDate);
                    string[] pubdate = news.PublishDate.ToString().Split(new char[] { 'T' });
                    if (pubdate.Length > 0)
                    {
                        DateTime PublishDate = DateTime.Parse(pubdate[0]);
                        ni.PublishDate = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(PublishDate.Month) + " " +
                                         PublishDate.Day.ToString() + ", " +
                                         PublishDate.Year.ToString();
                    }
                    // Replace the junk that comes from RestURL
                    news.PageBody = news.PageBody.Replace("&#160;", " ");
                    // &amp; is decoded before &quot;, so a double-encoded "&amp;quot;" ends up as
                    // a plain quote character.
                    news.PageBody = news.PageBody.Replace("&amp;", "&");
                    news.PageBody = news.PageBody.Replace("&#123;", "{");
                    news.PageBody = news.PageBody.Replace("&#125;", "}");
                    news.PageBody = news.PageBody.Replace("&quot;", "\"");
                    news.PageBody = news.PageBody.Replace("&#58;", ":");

                    // For page entries, Modified is set here and again after the branch.
                    ni.PageBody = news.PageBody;
                    ni.Modified = news.Modified;

                    if (!String.IsNullOrEmpty(news.AuthorLine))
                    {
                        // The check ignores case, but only the exact forms "by ", "By " and "BY "
                        // are removed, wherever they occur in the line.
                        if (news.AuthorLine.ToLower().Contains("by"))
                        {
                            news.AuthorLine = news.AuthorLine.Replace("by ", "");
                            news.AuthorLine = news.AuthorLine.Replace("By ", "");
                            news.AuthorLine = news.AuthorLine.Replace("BY ", "");
                        }
                    }
                    ni.AuthorLine = news.AuthorLine;
                    // Page URLs from the feed are relative, so DAUURL is put in front. Link
                    // entries keep LinkUrl.Url as given.
                    ni.PageUrl = Constants.DAUURL + news.PageUrl;
                }
                else
                {
                    //If there is no page body or the entry already exists - SKIP
                    if (news.Summary == null)
                    { return null; }

                    else if (AsyncDB.ExecuteScalarAsync<int>("select count(*) from NewsItem where tag = ? and Title = ?", tag, news.Title).Result > 0)
                    { return null; }


                    ni.InternalPublishDate = Convert.ToDateTime(news.Modified);
                    string[] pubdate = news.Modified.ToString().Split(new char[] { 'T' });
                    if (pubdate.Length > 0)
                    {
                        DateTime PublishDate = DateTime.Parse(pubdate[0]);
                        ni.PublishDate = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(PublishDate.Month) + " " +
                                         PublishDate.Day.ToString() + ", " +
                                         PublishDate.Year.ToString();
                    }
                    // Replace the junk that comes from RestURL
                    news.Summary = news.Summary.Replace("&#160;", " ");
                    // Link summaries get the same entity replacements as page bodies, in the same
                    // order.
                    news.Summary = news.Summary.Replace("&amp;", "&");
                    news.Summary = news.Summary.Replace("&#123;", "{");
                    news.Summary = news.Summary.Replace("&#125;", "}");
                    news.Summary = news.Summary.Replace("&quot;", "\"");
                    news.Summary = news.Summary.Replace("&#58;", ":");

                    // The link target is HTML-encoded before it goes into the href, and the
                    // appended anchor becomes part of PageBody.
                    news.Summary = news.Summary + " For more information <a href=\"" + WebUtility.HtmlEncode(news.LinkUrl.Url) + "\"> click here </a>";

                    ni.PageUrl = news.LinkUrl.Url;
                    ni.PageBody = news.Summary;
                }
                // Set for both shapes, so link entries also carry the feed's Modified value.
                ni.Modified = news.Modified;
                ni.Tag = tag;
                ni.ID = news.ID;
                ni.Title = news.Title;



                try
                {
                    // Any exception in this block, including one from the download, sets
                    // NewsImageTimedOut to 1. SyncNewsThumbnailImage then leaves that row alone.
                    if (news.BannerImage != null || news.BannerImage.Url != "")
                    {
                        ni.BannerImageURL = news.BannerImage.Url;
                        ni.BannerImageURL = news.BannerImage.Url.Replace("www.legacy.zalsalin.example/", "www.zalsalin.example/");
                        // Download the image from the Network
                            using (var client = new HttpClient())
                            {
                                ni.BannerImageURL = ni.BannerImageURL.Replace(" ", "%20");
                                ni.NewsImage = await client.GetByteArrayAsync(Constants.NewsThumbnailURL + ni.BannerImageURL);
                            }
                    }
                }
                catch (Exception ex)
                { ni.NewsImageTimedOut = 1; }
                
            
                try
                {
                    // patch filtered out links
                    if (!String.IsNullOrEmpty(ni.PageBody))
                    {
                        // Root-relative href and src attributes in the body are made absolute. For
                        // example, href="/a/b" becomes href="" followed by DAUURL and /a/b.
                        ni.PageBody = ni.PageBody.Replace("https&#58;", "https:");
                        if (ni.PageBody.Contains("href=\"/"))
                        {
                            try
                            {
                                ni.PageBody = ni.PageBody.Replace("href=\"/", "href=\"" + Constants.DAUURL + "/");
                            }
                            catch (Exception ex)
                            { }
                        }
                        if (ni.PageBody.Contains("src=\"/"))
                        {
                            try
                            {
                                ni.PageBody = ni.PageBody.Replace("src=\"/", "src =\"" + Constants.DAUURL + "/");
                            }
                            catch (Exception ex)
                            { }
                        }
                    }

                    // The bracketed tokens for image width, image source, badge colour and badge
                    // text are left in the stored HTML as literal text and are not filled in here.
                    // The title and author line are HTML-encoded, while PageBody is put in as raw
                    // HTML.
                    ni.AllInOne = "<font face='Verdana' size='5'><b>" + WebUtility.HtmlEncode(ni.Title) + "</b></font></br></br>";
                    ni.AllInOne += "<div style='position: relative; width: 100%;'>";
                    ni.AllInOne += "<img align='center' width='[ImageWidth_Placeholder]' alt='" + WebUtility.HtmlEncode(ni.Title) + "' src='[IMAGE_PlaceHolder]'/>";
                    ni.AllInOne += "<div style='position:absolute;top:-60px; right: 0; width:104px; height:104px; border-radius: 100%; background-color:rgba([BadgeColor])'>";
                    ni.AllInOne += "<p style= 'width: 104px; margin: 16px 0 0 0; padding: 0; line-height: 60pt; verticle-align:center; text-align: center; font-family: Arial; font-size: 24pt; font-weight: bold; color: white;'>";
                    ni.AllInOne += "[BadgeText]";
                    ni.AllInOne += "</p>";
                    ni.AllInOne += "</div>";
                    ni.AllInOne += "</div></br></br>";
                    if (!String.IsNullOrEmpty(ni.AuthorLine))
                    {
                        ni.AllInOne += "<font face='Verdana' size='3'><b>Written By : " + WebUtility.HtmlEncode(ni.AuthorLine) + "  |  </b></font>";
                    }
                    ni.AllInOne += "<font face='Verdana' size='3'><b> " + ni.PublishDate + "</b></font></br></br>";
                    ni.AllInOne += "<font face='Verdana' size='4'>" + ni.PageBody + " </br></font>";
                }
                catch (Exception ex)
                {
                }
            } 
            catch (Exception ex)
            {  }

            // Null comes back only from the skip cases above. Every other path returns ni, even
            // when a later step threw.
            return ni;
        }
        
        public void Dispose()
        {
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Calling with disposing false does nothing and leaves disposed false. With true, the
        /// handle and the sync connection are released once.
        /// </summary>
        public virtual void Dispose(Boolean disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                // Free other state (managed objects).
                handle.Dispose();
                SyncDB.Dispose();
                disposed = true;
            }
        }
    }
}
