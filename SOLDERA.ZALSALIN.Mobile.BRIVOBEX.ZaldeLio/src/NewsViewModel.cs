/*
 * Gives the news screens read and sync access to a SQLite database file whose path is fixed at
 * construction. Each method opens its own NewsDB on that path, makes one or two calls on it and
 * disposes it before returning, so no connection is held between calls. Lookups keep only the
 * first matching row. The notification lookups first try a title match under the first filter's
 * ShortName, then ask NewsDB for the item when the chosen item's Title equals "". The Dispose pair
 * releases the handle field once.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class NewsViewModel : IDisposable
    {
        bool disposed = false;
        /// <summary>
        /// Created with ownsHandle false, so disposing it in Dispose(bool) does not close any
        /// operating-system handle.
        /// </summary>
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);

        /// <summary>
        /// Set only by the constructor; every method opens a fresh NewsDB on this path.
        /// </summary>
        private string dbPath = string.Empty;
        public NewsViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        public List<NewsItem> GetAllCurrentItems(List<NewsFilterItem> NewsChannel)
        {
            // The return leaves the using block, so NewsDB is disposed right after GetItems has
            // built the list.
            using (NewsDB newsDB = new NewsDB(dbPath))
            {
                return newsDB.GetItems(NewsChannel);
            }
        }

        /// <summary>
        /// Returns the first row NewsDB finds, or null when it returns null or an empty list; the
        /// NewsDB is already disposed when the list is inspected.
        /// </summary>
        public NewsItem GetItemByIDandTag(string ID, string Title, string Tag)
        {
            List<NewsItem> newsItems = null;
            NewsItem foundNews = null;
            using (NewsDB newsDB = new NewsDB(dbPath))
            {
                newsItems = newsDB.GetItemByIDandTag(ID, Title, Tag);
            }
            if (newsItems != null && newsItems.Count > 0)
            {
                foundNews = newsItems[0];
            }
            return foundNews;
        }

        /// <summary>
        /// With filters [A, B], only A.ShortName is used for the title match; with null or empty
        /// filters no title match is tried and newsItem stays a new NewsItem.
        /// </summary>
        public async Task<NewsItem> GetNotificationNews(String NewsTitle, List<NewsFilterItem> NewsFilters)
        {
            NewsItem newsItem = new NewsItem();
            List<NewsItem> newsItems = null;
            using (NewsDB newsDB = new NewsDB(dbPath))
            {
                if (NewsFilters != null && NewsFilters.Count > 0)
                {
                    newsItems = newsDB.GetItemByTitle(NewsTitle, NewsFilters[0].ShortName);
                }

                if (newsItems != null && newsItems.Count > 0)
                {
                    newsItem = newsItems[0];
                }
                if (newsItem.Title == "")
                {
                    // Awaited inside the using block so the NewsDB stays open until the fallback
                    // lookup completes; it receives the full filter list, which may be null.
                    newsItem = await newsDB.GetNotificationNews(NewsTitle, NewsFilters);
                }
            }
            return newsItem;
        }

        /// <summary>
        /// Returns 0 whether the thumbnail sync finished or an exception was caught.
        /// </summary>
        public async Task<int> SyncNewsThumbnailImage()
        {
            try
            {
                using (NewsDB newsDB = new NewsDB(dbPath))
                {
                    await newsDB.SyncNewsThumbnailImage();
                }
            }
            catch(Exception)
            {

            }
            return 0;
        }

        /// <summary>
        /// Exceptions from the sync reach the caller, unlike SyncNewsThumbnailImage; 0 is returned
        /// only after the sync completes.
        /// </summary>
        public async Task<int> GetAllIncrementalItemsAsync(List<NewsFilterItem> newsFilters)
        {
            using (NewsDB newsDB = new NewsDB(dbPath))
            {
                await newsDB.SyncZALSALINNews(false, newsFilters);
            }
            return 0;
        }

        /// <summary>
        /// On an exception it returns whatever newsItem held then: the new NewsItem or the first
        /// title match.
        /// </summary>
        public async Task<NewsItem> GetMissingNotificationNews(String NewsTitle, List<NewsFilterItem> NewsFilters)
        {
            NewsItem newsItem = new NewsItem();
            List<NewsItem> newsItems = null;
            try
            {
                using (NewsDB newsDB = new NewsDB(dbPath))
                {
                    if (NewsFilters != null && NewsFilters.Count > 0)
                    {
                        newsItems = newsDB.GetItemByTitle(NewsTitle, NewsFilters[0].ShortName);
                    }

                    if (newsItems != null && newsItems.Count > 0)
                    {
                        newsItem = newsItems[0];
                    }
                    if (newsItem.Title == "")
                    {
                        newsItem = await newsDB.GetMissingNotificationNews(NewsTitle, NewsFilters);
                    }
                }
            }
            catch (Exception)
            {

            }            
            return newsItem;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        // The bulk of the clean-up code is implemented in Dispose(bool)
        public virtual void Dispose(bool disposing)
        {
            // Makes repeat calls do nothing, so the handle is disposed at most once.
            if (disposed)
                return;

            // With disposing false nothing is released and disposed stays false, so a later
            // Dispose(true) still disposes the handle.
            if (disposing)
            {
                handle.Dispose();
                disposed = true;
            }
        }
    }
}
