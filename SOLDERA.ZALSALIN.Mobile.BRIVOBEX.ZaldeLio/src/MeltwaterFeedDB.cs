/*
 * Keeps a local SQLite MeltwaterFeed table of news articles, each row holding its thumbnail image
 * downloaded at sync time. SyncItems claims the Constants flags for this feed and marks every
 * stored article deleted. It then downloads the article list as a JSON array and saves each
 * article through SaveItemAsync, keyed by ArticleURL, before deleting the rows the download did
 * not refresh. There is no lock around the claim and no modified-since check, so each run that
 * gets past the guard refetches the whole feed. Reads return articles newest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SQLite;
using Newtonsoft.Json;
using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class MeltwaterFeedDB : IDisposable
    {
        /// <summary>
        /// Two connections on dbPath, both storing dates as ticks; the sync one serves GetAllItems
        /// only.
        /// </summary>
        SQLiteAsyncConnection AsyncDB = null;
        SQLiteConnection SyncDB = null;
        string dbPath = null;

        public MeltwaterFeedDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath, true);
            SyncDB = new SQLiteConnection(dbPath, true);
            try
            {
                AsyncDB.CreateTableAsync<MeltwaterFeed>().Wait();
            }
            catch (Exception ex)
            {

            }


            try
            {
                // Closes the first sync connection and opens a fresh one after the table exists;
                // the repeated create leaves an existing table unchanged.
                SyncDB?.Close();
                SyncDB = new SQLiteConnection(dbPath, true);
                AsyncDB.CreateTableAsync<MeltwaterFeed>().Wait();
            }
            catch (Exception ex)
            {
            }
        }

        public List<MeltwaterFeed> GetAllItems()
        {
            // Newest first by publishedDate.
            return SyncDB.Query<MeltwaterFeed>("select * from MeltwaterFeed order by publishedDate desc");
        }

        public Task<List<MeltwaterFeed>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<MeltwaterFeed>("select * from MeltwaterFeed order by publishedDate desc");
        }

        public Task<int> Count()
        {
            return AsyncDB.Table<MeltwaterFeed>().CountAsync();
        }

        

        public Task<int> SaveItemAsync(MeltwaterFeed item)
        {
            // Articles are identified by ArticleURL rather than an ID; Result blocks until the
            // count is known, then an update or an insert task is returned.
            Task<int> ItemCount = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM MeltwaterFeed where ArticleURL=?", item.ArticleURL);
            if (ItemCount != null && ItemCount.Result > 0)
            {
                item.IsNew = 0;
                // IsDelete is cleared on both paths, so a saved article escapes the delete pass
                // that follows MarkItemsDeleteAsync.
                item.IsDelete = 0;
                return AsyncDB.UpdateAsync(item);
            }
            else
            {
                item.IsNew = 1;
                item.IsDelete = 0;
                return AsyncDB.InsertAsync(item);
            }

        }

        public Task<int> DeleteItemAsync(MeltwaterFeed item)
        {
            return AsyncDB.DeleteAsync(item);
        }

        public Task<int> RemoveDeltedItemsAsync()
        {
            return AsyncDB.ExecuteAsync("delete from MeltwaterFeed where IsDelete=1");
        }

        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update MeltwaterFeed set IsDelete=1");
        }

        public async Task<int> SyncItems()
        {
            // The check runs without a lock, and the flag is only set inside the try below. A
            // start time under 30 minutes old makes the call log the skip and return -1; an older
            // one is treated as stale.
            if (Constants.dblckIsMeltwaterFeedSyncInProgress && !string.IsNullOrEmpty(Constants.dblckStrMeltwaterFeedRecentSyncStartTime))
            {


                if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrMeltwaterFeedRecentSyncStartTime)).TotalMinutes < 30)
                {
                    LogAppException.Add(dbPath, "MeltwaterFeedDB", "Avoided db lock", "SyncItems", "Flag -- > " + Constants.dblckIsMeltwaterFeedSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrMeltwaterFeedRecentSyncStartTime);
                    return -1;
                }
            }
            try
            {
                Constants.dblckIsMeltwaterFeedSyncInProgress = true;
                Constants.dblckStrMeltwaterFeedRecentSyncStartTime = DateTime.Now.ToString();
                // No change check comes before this, so every run that passes the guard flags all
                // rows.
                await MarkItemsDeleteAsync();

                Task<string> JsonMeltwaterFeedItems = null;
                if (Constants.IsAuthenticationRequiredForACM)
                    JsonMeltwaterFeedItems = SPAnonymousRESTAPI.GetDataAsString(Constants.MeltwaterFeedURL);
                else
                    JsonMeltwaterFeedItems = SPAnonymousRESTAPI.GetDataAsString(Constants.MeltwaterFeedURL);

                // The feed is a bare JSON array rather than a d.results envelope; a failed fetch
                // or parse lands in the outer catch before the delete pass, leaving the rows
                // flagged.
                var DeserializedMeltwaterFeedItems = JsonConvert.DeserializeObject<List<MeltwaterFeedJsonItem>>(JsonMeltwaterFeedItems.Result);
          

                if (DeserializedMeltwaterFeedItems != null)
                {
                    foreach (var item in DeserializedMeltwaterFeedItems)
                    {
                        // Per-article catch: an article whose date fails Convert.ToDateTime is
                        // skipped and the loop goes on, and a stored row with that ArticleURL
                        // keeps IsDelete=1 and is removed below.
                        try
                        {
                            MeltwaterFeed feed = new MeltwaterFeed();
                            feed.Title = item.title;
                            feed.Author = item.author;
                            feed.ArticleURL = item.articleURL;
                            feed.Description = item.description;
                            feed.PublishedDate = Convert.ToDateTime(item.publishedDate);
                            feed.ThumbnailURL = item.thumbnailURL;

                            try
                            {
                                using (var httpClient = new System.Net.Http.HttpClient())
                                {
                                    // The thumbnail URL is the NewsThumbnailURL prefix plus the
                                    // path with spaces escaped, e.g. "img/a b.jpg" becomes
                                    // "img/a%20b.jpg".
                                    feed.NewsImage = await httpClient.GetByteArrayAsync(Constants.NewsThumbnailURL + feed.ThumbnailURL.Replace(" ","%20"));
                                }
                            }
                            catch (Exception exImage)
                            {
                                // Set for any failure, not only a timeout, including a null
                                // ThumbnailURL; the article is still saved without an image.
                                feed.NewsImageTimedOut = 1;
                            }
                            await SaveItemAsync(feed);
                        }
                        catch
                        {

                        }

                    }

                    // Runs only when the list was parsed and the loop finished.
                    await RemoveDeltedItemsAsync();

                }
            }
            catch (Exception exImage)
            {
                // The message is kept in a local only; the method goes on to the count.
                string message = exImage.Message;

            }
            finally
            {
                Constants.dblckIsMeltwaterFeedSyncInProgress = false;
                Constants.dblckStrMeltwaterFeedRecentSyncStartTime = string.Empty;
            }

            // Row count after the run, also after a swallowed failure; -1 comes only from the
            // guard.
            return await AsyncDB.Table<MeltwaterFeed>().CountAsync();
        }



        public async Task<int> DropTable()
        {
            await AsyncDB.DropTableAsync<MeltwaterFeed>();
            return await Task.FromResult(0);
        }

        #region IDisposable implementation



        //SafeHandle is crated to safely dispose when 
        //finalizer is running or application terminates abruptly. 
        SafeHandle handle = new SafeFileHandle(IntPtr.Zero, false);

        /// <summary>
        /// Only set on the disposing path.
        /// </summary>
        bool disposed = false;

        // Do NOT make this method virtual. 
        // A derived class should not be able to override this method. 
        public void Dispose()
        {
            // Releases the handle field and closes SyncDB. AsyncDB stays open: sqlite-net shares its
            // pooled connection with every other instance on this file.
            Dispose(true);

            // This object will be cleaned up by the Dispose method. 
            // Therefore, you should call GC.SupressFinalize to take this object off the finalization queue 
            // and prevent finalization code for this object from executing a second time. 
            GC.SuppressFinalize(this);
        }

        // If disposing equals true, the method has been called directly or indirectly by a user's code. 
        public virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Dispose safehandle in case of deterministic disposing
                    this.handle.Dispose();
                    SyncDB?.Close();
                    this.disposed = true;
                }
            }
        }
        #endregion
    }
}
