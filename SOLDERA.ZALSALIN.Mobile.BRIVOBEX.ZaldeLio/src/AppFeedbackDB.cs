/*
 * Keeps a local SQLite copy of feedback content fetched from a REST list, with one row per server
 * item keyed by the server's own ID. The constructor opens an async and a sync connection to the
 * same file and makes sure the table exists. Reads may use either connection; writes go through
 * the async one. SyncItems fetches the list filtered by OS, decodes a few HTML entities and
 * upserts each item through SaveItemAsync. A static flag and start time in Constants make
 * overlapping SyncItems calls back off with -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using SQLite;
using Newtonsoft.Json;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    #region Database Class

    public class AppFeedbackDB : IDisposable
    {
        /// <summary>
        /// Both connections open the same dbPath file; Dispose releases only SyncDB.
        /// </summary>
        SQLiteAsyncConnection AsyncDB; //Asynchronous Database Connection
        SQLiteConnection SyncDB; //Synchronous Database Connection
        string dbPath;

        public AppFeedbackDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath);
            SyncDB = new SQLiteConnection(dbPath);

            // Exceptions from table creation are swallowed here and in the retry below, so
            // construction still succeeds when the table cannot be made, and later queries against
            // it then throw.
            try
            {
                AsyncDB.CreateTableAsync<AppFeedback>().Wait();
            }
            catch (Exception ex)
            {
                
            }

            try
            {
                // Replaces the sync connection opened above with a fresh one on the same file,
                // then runs table creation a second time in case the first attempt failed.
                SyncDB.Dispose();
                SyncDB = new SQLiteConnection(dbPath);
                AsyncDB.CreateTableAsync<AppFeedback>().Wait();
            }
            catch (System.Exception ex)
            {
                
            }
        }

        public List<AppFeedback> GetAllItems()
        {
            return SyncDB.Query<AppFeedback>("select * from AppFeedback");
        }
        public Task<List<AppFeedback>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<AppFeedback>("select * from AppFeedback");
        }

        public Task<List<AppFeedback>> GetAllItemsByLocationAsync(string Location)
        {
            return AsyncDB.QueryAsync<AppFeedback>("select * from AppFeedback");
        }

        /// <summary>
        /// Counts every row, including rows flagged IsDelete = 1.
        /// </summary>
        public Task<int> Count()
        {
            return AsyncDB.Table<AppFeedback>().CountAsync();
        }

        public Task<AppFeedback> GetItemAsync(int id)
        {
            // Resolves to null when no row has this ID.
            return AsyncDB.Table<AppFeedback>().Where(i => i.ID == id).FirstOrDefaultAsync();
        }

        public Task<int> SaveItemAsync(AppFeedback item)
        {
            // Upserts by server ID: it counts rows with item.ID, waits for that count, then
            // updates when it is above zero and inserts otherwise. Because ID is the primary key
            // the count is 0 or 1, so saving ID 7 twice leaves one row holding the second Content.
            // Both paths write every column, so IsNew and IsDelete take the item's values, which
            // are 0 for a freshly built object.
            Task<int> HasItems = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM AppFeedback where ID=?", item.ID);

            if (HasItems != null)
                if (HasItems.Result > 0)
                    return AsyncDB.UpdateAsync(item);
                else
                    return AsyncDB.InsertAsync(item);
            else
                return AsyncDB.InsertAsync(item);

        }

        public Task<int> DeleteItemAsync(AppFeedback item)
        {
            return AsyncDB.DeleteAsync(item);
        }

        public Task<int> RemoveDeltedItemsAsync()
        {
            // Run after MarkItemsDeleteAsync and then SyncItems, this deletes only the rows the
            // sync did not rewrite, because every rewritten row is saved with IsDelete 0.
            return AsyncDB.ExecuteAsync("delete from AppFeedback where IsDelete=1");
        }
        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update AppFeedback set IsDelete=1");
        }

        public async Task<int> SyncItems(string OS)
        {
            // Backs off while another sync has held the shared flag for under 30 minutes. For
            // example, a sync that started at 10:00 makes a call at 10:20 return -1, while a call
            // at 10:31 goes ahead and takes the flag over. The start time is stored with
            // DateTime.Now.ToString and read back with DateTime.Parse, both in the current
            // culture.
            if (Constants.dblckIsAppFeedbackSyncInProgress && !string.IsNullOrEmpty(Constants.dblckStrAppFeedbackRecentSyncStartTime))
            {
                if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrAppFeedbackRecentSyncStartTime)).TotalMinutes < 30)
                {
                    LogAppException.Add(dbPath, "AppFeedbackDB", "Avoided db lock", "SyncItems", "Flag -- > " + Constants.dblckIsAppFeedbackSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrAppFeedbackRecentSyncStartTime);
                    return -1;
                }
            }
            try
            {
                // The flag is set before any network work and cleared on both the normal and the
                // exception path below, so a failed sync does not block the next one.
                Constants.dblckIsAppFeedbackSyncInProgress = true;
                Constants.dblckStrAppFeedbackRecentSyncStartTime = DateTime.Now.ToString();

                AppFeedbackData AppFeedbackObj = null;

                AppFeedback dbFeedbackToUpd = null;

                Task<string> dummy;
                
                // Builds an OData filter on the OS column; for OS "iOS" the query string becomes
                // ?$Filter=OS eq 'iOS'.
                string strURL = Constants.AppFeedbackURL + "?$Filter=OS eq '" + OS + "'";

                // Constants.IsAuthenticationRequiredForACM chooses between the authenticated and
                // the anonymous REST client; both return the response body as a string task.
                if (Constants.IsAuthenticationRequiredForACM)
                {
                    dummy = SPOnlineRESTAPI.GetDataAsString(strURL);
                }
                else
                {
                    dummy = SPAnonymousRESTAPI.GetDataAsString(strURL);
                }
                // Reading Result waits for the fetch. A failed fetch or unreadable JSON throws
                // here and goes to the catch below, so the table is left as it was.
                AppFeedbackObj = JsonConvert.DeserializeObject<AppFeedbackData>(dummy.Result);
                
                // When d or d.results is missing, no row is written. Rows that are absent from the
                // response are never removed by this method.
                if ((AppFeedbackObj.d != null) && (AppFeedbackObj.d.results != null))
                    foreach (AppFeedbackJSONItem AppFeedbackItem in AppFeedbackObj.d.results)
                    {
                        dbFeedbackToUpd = new AppFeedback();
                        // The server ID becomes the primary key, so running the sync again updates
                        // the same rows instead of adding copies.
                        dbFeedbackToUpd.ID = AppFeedbackItem.ID;
                        // Undoes three HTML entities in this order. Example:
                        // "Tap&#58;&#160;&quot;OK&quot;" becomes "Tap: \"OK\"". A null Content
                        // throws, which ends the loop; items saved before it stay.
                        AppFeedbackItem.Content = AppFeedbackItem.Content.Replace("&quot;", "\"");
                        AppFeedbackItem.Content = AppFeedbackItem.Content.Replace("&#58;", ":");
                        AppFeedbackItem.Content = AppFeedbackItem.Content.Replace("&#160;", " ");
                        dbFeedbackToUpd.Content = AppFeedbackItem.Content;
                        await SaveItemAsync(dbFeedbackToUpd);
                    }

                Constants.dblckIsAppFeedbackSyncInProgress = false;
                Constants.dblckStrAppFeedbackRecentSyncStartTime = string.Empty;
            }
            catch (Exception ex)
            {
                Constants.dblckIsAppFeedbackSyncInProgress = false;
                Constants.dblckStrAppFeedbackRecentSyncStartTime = string.Empty;
            }

            // The row count is returned whether or not the fetch succeeded; only the back-off path
            // returns -1.
            return await AsyncDB.Table<AppFeedback>().CountAsync();
        }

        public async Task<int> DropTable()
        {
            // Once the table is dropped, queries throw until a new instance's constructor creates
            // the table again. The method always resolves to 0.
            await AsyncDB.DropTableAsync<AppFeedback>();
            return await Task.FromResult(0);
        }
        #region IDisposable Support
        /// <summary>
        /// Set only on a disposing call, so Dispose(false) does nothing and a second Dispose(true)
        /// is skipped.
        /// </summary>
        private bool disposed = false; // To detect redundant calls

        private SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false); // other managed resource this class uses.

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the 
        // runtime from inside the finalizer and you should not reference 
        // other objects. Only unmanaged resources can be disposed.
        public virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    handle.Dispose();
                    // Only the sync connection is released here.
                    SyncDB?.Dispose();

                    // Note disposing has been done.
                    disposed = true;

                }
            }
        }

        #endregion
    }
    #endregion
}
