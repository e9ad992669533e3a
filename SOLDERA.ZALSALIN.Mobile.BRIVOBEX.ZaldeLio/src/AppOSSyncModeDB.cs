/*
 * Mirrors a server list of sync-mode entries into a local SQLite table, with one row per server
 * item keyed by the server's ID and holding its Title and IsEnabled text. The constructor opens
 * async and sync connections to one file and creates the table, retrying once. SyncItems fetches
 * the whole list through the authenticated or the anonymous REST client and upserts each entry
 * with SaveItemAsync, which counts by ID and then updates or inserts. A static in-progress flag
 * and start time in Constants keep overlapping syncs apart for up to 30 minutes. Each sync returns
 * the row count, or -1 when it backs off.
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

    public class AppOSSyncModeDB : IDisposable
    {
        SQLiteAsyncConnection AsyncDB; //Asynchronous Database Connection
        SQLiteConnection SyncDB; //Synchronous Database Connection
        string dbPath;

        public AppOSSyncModeDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath);
            // Two connections share the file: sync reads such as GetAllItems use SyncDB, and
            // everything else uses AsyncDB.
            SyncDB = new SQLiteConnection(dbPath);

            try
            {
                // A failure to create the table is swallowed, and the retry below is the only
                // second chance.
                AsyncDB.CreateTableAsync<AppOSSyncMode>().Wait();
            }
            catch (Exception ex)
            {
                
            }

            try
            {
                // SyncDB was assigned from new just above, so the ?? keeps that same connection
                // and opens no new one; only table creation is retried.
                SyncDB = SyncDB ?? new SQLiteConnection(dbPath);
                AsyncDB.CreateTableAsync<AppOSSyncMode>().Wait();
            }
            catch (System.Exception ex)
            {
                
            }
        }

        public List<AppOSSyncMode> GetAllItems()
        {
            // Blocks the caller. The query has no ORDER BY, so rows come back in whatever order
            // SQLite returns them.
            return SyncDB.Query<AppOSSyncMode>("select * from AppOSSyncMode");
        }
        public Task<List<AppOSSyncMode>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<AppOSSyncMode>("select * from AppOSSyncMode");
        }

        public Task<List<AppOSSyncMode>> GetAllItemsByLocationAsync(string Location)
        {
            return AsyncDB.QueryAsync<AppOSSyncMode>("select * from AppOSSyncMode");
        }

        public Task<int> Count()
        {
            // Counts all rows, including any marked IsDelete = 1.
            return AsyncDB.Table<AppOSSyncMode>().CountAsync();
        }

        public Task<AppOSSyncMode> GetItemAsync(int id)
        {
            // Resolves to null if no row has this ID.
            return AsyncDB.Table<AppOSSyncMode>().Where(i => i.ID == id).FirstOrDefaultAsync();
        }

        public Task<int> SaveItemAsync(AppOSSyncMode item)
        {
            // Waits for the count of rows with this ID. A count of 1 means an update that
            // overwrites every column, IsNew and IsDelete included, and a count of 0 means an
            // insert. For example, if the server renames item 3, the next sync updates row 3 in
            // place.
            Task<int> HasItems = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM AppOSSyncMode where ID=?", item.ID);

            if (HasItems != null)
                if (HasItems.Result > 0)
                    return AsyncDB.UpdateAsync(item);
                else
                    return AsyncDB.InsertAsync(item);
            else
                return AsyncDB.InsertAsync(item);

        }

        public Task<int> DeleteItemAsync(AppOSSyncMode item)
        {
            return AsyncDB.DeleteAsync(item);
        }

        public Task<int> RemoveDeltedItemsAsync()
        {
            // Together with MarkItemsDeleteAsync this forms a mark-and-sweep. Mark every row, sync
            // (each row saved there gets IsDelete 0), then delete whatever is still marked.
            return AsyncDB.ExecuteAsync("delete from AppOSSyncMode where IsDelete=1");
        }
        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update AppOSSyncMode set IsDelete=1");
        }

        public async Task<int> SyncItems()
        {
            // If another sync set the flag at 08:15, a call at 08:40 is 25 minutes in and returns
            // -1 after logging. A call at 08:46 is 31 minutes in, so it proceeds and resets the
            // start time.
            if (Constants.dblckIsAppOSSyncModeSyncInProgress && !string.IsNullOrEmpty(Constants.dblckStrAppOSSyncModeRecentSyncStartTime))
            {
                if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrAppOSSyncModeRecentSyncStartTime)).TotalMinutes < 30)
                {
                    LogAppException.Add(dbPath, "AppOSSyncModeDB", "Avoided db lock", "SyncItems", "Flag -- > " + Constants.dblckIsAppOSSyncModeSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrAppOSSyncModeRecentSyncStartTime);
                    return -1;
                }
            }
            try
            {
                // These statics are shared by every instance, so the guard also holds across
                // separate AppOSSyncModeDB objects.
                Constants.dblckIsAppOSSyncModeSyncInProgress = true;
                Constants.dblckStrAppOSSyncModeRecentSyncStartTime = DateTime.Now.ToString();

                AppOSSyncModeData AppOSSyncModeObj = null;

                AppOSSyncMode dbAppOSSyncModeToUpd = null;

                Task<string> dummy;
                
                // No filter is added, so every item in the server list is fetched.
                string strURL = Constants.AppOSSyncModeURL;

                if (Constants.IsAuthenticationRequiredForACM)
                {
                    dummy = SPOnlineRESTAPI.GetDataAsString(strURL);
                }
                else
                {
                    dummy = SPAnonymousRESTAPI.GetDataAsString(strURL);
                }
                // Result waits for the fetch. A network or JSON failure is caught below, and the
                // flag is cleared without touching any row.
                AppOSSyncModeObj = JsonConvert.DeserializeObject<AppOSSyncModeData>(dummy.Result);

                // When the payload has no d or no results, nothing is saved and the existing rows
                // stay as they were.
                if ((AppOSSyncModeObj.d != null) && (AppOSSyncModeObj.d.results != null))
                    foreach (AppOSSyncModeJSONItem AppOSSyncModeItem in AppOSSyncModeObj.d.results)
                    {
                        dbAppOSSyncModeToUpd = new AppOSSyncMode();
                        // The server ID is reused as the primary key, which is what lets
                        // SaveItemAsync find and update an existing row.
                        dbAppOSSyncModeToUpd.ID = AppOSSyncModeItem.ID;
                        dbAppOSSyncModeToUpd.Title = AppOSSyncModeItem.Title;
                        // IsEnabled is stored as the server's text as it arrives, with no
                        // conversion to a boolean.
                        dbAppOSSyncModeToUpd.IsEnabled = AppOSSyncModeItem.IsEnabled;
                        await SaveItemAsync(dbAppOSSyncModeToUpd);
                    }

                Constants.dblckIsAppOSSyncModeSyncInProgress = false;
                Constants.dblckStrAppOSSyncModeRecentSyncStartTime = string.Empty;
            }
            catch (Exception ex)
            {
                Constants.dblckIsAppOSSyncModeSyncInProgress = false;
                Constants.dblckStrAppOSSyncModeRecentSyncStartTime = string.Empty;
            }

            // Returned after both success and failure; only the back-off path yields -1.
            return await AsyncDB.Table<AppOSSyncMode>().CountAsync();
        }

        public async Task<int> DropTable()
        {
            // The table stays missing until a constructor creates it again, and the method always
            // resolves to 0.
            await AsyncDB.DropTableAsync<AppOSSyncMode>();
            return await Task.FromResult(0);
        }
        #region IDisposable Support
        /// <summary>
        /// Set only when disposing is true, so a repeated Dispose(true) does nothing.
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
                    // Only the sync connection is closed here.
                    SyncDB?.Close();

                    // Note disposing has been done.
                    disposed = true;

                }
            }
        }

        #endregion
    }
    #endregion
}
