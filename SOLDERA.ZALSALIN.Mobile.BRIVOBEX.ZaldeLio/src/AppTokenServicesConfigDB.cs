/*
 * Mirrors a server list of named REST endpoints into a local SQLite table, with one row per server
 * item keyed by the server's ID and holding its Title and RESTURL. The constructor opens async and
 * sync connections to one file and creates the table, retrying once with a fresh sync connection.
 * SyncItems downloads the list, deserializes the d.results payload and upserts each entry through
 * SaveItemAsync, which checks for the ID before choosing update or insert. A static flag and start
 * time in Constants stop a second sync from starting within 30 minutes of an unfinished one. The
 * result is the table's row count, or -1 on back-off.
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

    public class AppTokenServicesConfigDB : IDisposable
    {
        /// <summary>
        /// Writes and most reads use AsyncDB; GetAllItems is the only reader on SyncDB.
        /// </summary>
        SQLiteAsyncConnection AsyncDB; //Asynchronous Database Connection
        SQLiteConnection SyncDB; //Synchronous Database Connection
        string dbPath;

        public AppTokenServicesConfigDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath);
            SyncDB = new SQLiteConnection(dbPath);

            try
            {
                // Table-creation errors are swallowed here and in the retry below, so a broken
                // table only shows up when a later query throws.
                AsyncDB.CreateTableAsync<AppTokenServicesConfig>().Wait();
            }
            catch (Exception ex)
            {
                
            }

            try
            {
                // The replacement connection opens before the old one is disposed. If that open
                // throws, SyncDB still refers to the first connection, which has not been
                // disposed.
                SQLiteConnection previousSyncDB = SyncDB;
                SyncDB = new SQLiteConnection(dbPath);
                previousSyncDB.Dispose();
                AsyncDB.CreateTableAsync<AppTokenServicesConfig>().Wait();
            }
            catch (System.Exception ex)
            {
                
            }
        }

        public List<AppTokenServicesConfig> GetAllItems()
        {
            // Synchronous read that blocks the caller; its rows come back unordered.
            return SyncDB.Query<AppTokenServicesConfig>("select * from AppTokenServicesConfig");
        }
        public Task<List<AppTokenServicesConfig>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<AppTokenServicesConfig>("select * from AppTokenServicesConfig");
        }

        public Task<List<AppTokenServicesConfig>> GetAllItemsByLocationAsync(string Location)
        {
            return AsyncDB.QueryAsync<AppTokenServicesConfig>("select * from AppTokenServicesConfig");
        }

        public Task<int> Count()
        {
            // The count includes rows flagged IsDelete = 1.
            return AsyncDB.Table<AppTokenServicesConfig>().CountAsync();
        }

        public Task<AppTokenServicesConfig> GetItemAsync(int id)
        {
            // Null when no row matches the ID.
            return AsyncDB.Table<AppTokenServicesConfig>().Where(i => i.ID == id).FirstOrDefaultAsync();
        }

        public Task<int> SaveItemAsync(AppTokenServicesConfig item)
        {
            // Counts the rows with this ID and waits for the result. Because ID is the primary key
            // the count is 0 or 1: 1 leads to an update of every column, and 0 leads to an insert.
            // For example, if the server changes the RESTURL of entry 12, one existing row is
            // rewritten.
            Task<int> HasItems = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM AppTokenServicesConfig where ID=?", item.ID);

            if (HasItems != null)
                if (HasItems.Result > 0)
                    return AsyncDB.UpdateAsync(item);
                else
                    return AsyncDB.InsertAsync(item);
            else
                return AsyncDB.InsertAsync(item);

        }

        public Task<int> DeleteItemAsync(AppTokenServicesConfig item)
        {
            return AsyncDB.DeleteAsync(item);
        }

        public Task<int> RemoveDeltedItemsAsync()
        {
            // Deletes only rows still flagged. Each row saved by SyncItems is written with
            // IsDelete 0, so after MarkItemsDeleteAsync and a sync, only the rows the server no
            // longer lists are removed.
            return AsyncDB.ExecuteAsync("delete from AppTokenServicesConfig where IsDelete=1");
        }
        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update AppTokenServicesConfig set IsDelete=1");
        }

        public async Task<int> SyncItems()
        {
            // Backs off only while the flag is set and the start time is recent. A sync begun at
            // 14:00 makes a call at 14:29 return -1, but a call at 14:30 sees exactly 30 minutes,
            // which is not under 30, and proceeds.
            if (Constants.dblckIsAppTokenServicesConfigSyncInProgress && !string.IsNullOrEmpty(Constants.dblckStrAppTokenServicesConfigRecentSyncStartTime))
            {
                if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrAppTokenServicesConfigRecentSyncStartTime)).TotalMinutes < 30)
                {
                    LogAppException.Add(dbPath, "AppTokenServicesConfigDB", "Avoided db lock", "SyncItems", "Flag -- > " + Constants.dblckIsAppTokenServicesConfigSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrAppTokenServicesConfigRecentSyncStartTime);
                    return -1;
                }
            }
            try
            {
                // The start time is stored as DateTime.Now.ToString, so DateTime.Parse above reads
                // it back in the same culture.
                Constants.dblckIsAppTokenServicesConfigSyncInProgress = true;
                Constants.dblckStrAppTokenServicesConfigRecentSyncStartTime = DateTime.Now.ToString();

                AppTokenServicesConfigData AppTokenServicesConfigObj = null;

                AppTokenServicesConfig dbAppTokenServicesConfigToUpd = null;

                Task<string> dummy;
                
                // The whole list is fetched, with no filter.
                string strURL = Constants.AppTokenServicesConfigURL;

                if (Constants.IsAuthenticationRequiredForACM)
                {
                    // The authenticated client is used when
                    // Constants.IsAuthenticationRequiredForACM is set; otherwise the anonymous one
                    // is used.
                    dummy = SPOnlineRESTAPI.GetDataAsString(strURL);
                }
                else
                {
                    dummy = SPAnonymousRESTAPI.GetDataAsString(strURL);
                }
                // Result waits for the download. Any failure here or in deserialization is caught
                // below, the flag is cleared, and the rows stay unchanged.
                AppTokenServicesConfigObj = JsonConvert.DeserializeObject<AppTokenServicesConfigData>(dummy.Result);

                // A payload without d or results saves nothing. Entries missing from the response
                // are left in the table.
                if ((AppTokenServicesConfigObj.d != null) && (AppTokenServicesConfigObj.d.results != null))
                    foreach (AppTokenServicesConfigJSONItem AppTokenServicesConfigItem in AppTokenServicesConfigObj.d.results)
                    {
                        dbAppTokenServicesConfigToUpd = new AppTokenServicesConfig();
                        // Reusing the server ID as the key makes repeated syncs update rows
                        // instead of duplicating them.
                        dbAppTokenServicesConfigToUpd.ID = AppTokenServicesConfigItem.ID;
                        dbAppTokenServicesConfigToUpd.Title = AppTokenServicesConfigItem.Title;
                        // RESTURL is copied exactly as the server sent it.
                        dbAppTokenServicesConfigToUpd.RESTURL = AppTokenServicesConfigItem.RESTURL;
                        await SaveItemAsync(dbAppTokenServicesConfigToUpd);
                    }

                Constants.dblckIsAppTokenServicesConfigSyncInProgress = false;
                // Cleared here on success and again in the catch, so the next sync is not held
                // back by this one.
                Constants.dblckStrAppTokenServicesConfigRecentSyncStartTime = string.Empty;
            }
            catch (Exception ex)
            {
                Constants.dblckIsAppTokenServicesConfigSyncInProgress = false;
                Constants.dblckStrAppTokenServicesConfigRecentSyncStartTime = string.Empty;
            }

            // Returned on success and on failure alike; -1 comes only from the back-off path.
            return await AsyncDB.Table<AppTokenServicesConfig>().CountAsync();
        }

        public async Task<int> DropTable()
        {
            // After the drop, queries throw until a constructor creates the table again. The
            // method always resolves to 0.
            await AsyncDB.DropTableAsync<AppTokenServicesConfig>();
            return await Task.FromResult(0);
        }
        #region IDisposable Support
        /// <summary>
        /// Set only on a disposing call, so a second Dispose(true) is skipped.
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
                    // SyncDB is never null here, because the constructor only ever assigns it from
                    // new.
                    SyncDB.Dispose();

                    // Note disposing has been done.
                    disposed = true;

                }
            }
        }

        #endregion
    }
    #endregion
}
