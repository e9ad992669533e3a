/*
 * Keeps a local SQLite table of news settings in step with a remote settings list, using the same
 * async-plus-sync connection setup and the same mark, upsert and sweep sync as the news filters
 * store. Here SyncItems raises the shared Constants guard under a static lock before anything
 * else. Its finally clears that guard on every exit that reached the try. The fetched items are
 * saved as they are, not mapped field by field, and reads come back unordered.
 */
using SOLDERA.ZALSALIN.Mobile.Data.Models;
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// To control the NewsSettings Database
    /// </summary>
    public class NewsSettingsDB : IDisposable
    {
        /// <summary>
        /// Async connection for the async methods and sync; sync connection for GetAllItems,
        /// released in Dispose.
        /// </summary>
        SQLiteAsyncConnection AsyncDB;
        SQLiteConnection SyncDB;
        string dbPath = string.Empty;
        /// <summary>
        /// Static, so every instance shares it; it wraps the whole check and raise of the settings
        /// sync flag.
        /// </summary>
        private static readonly object syncFlagLock = new object();

        public NewsSettingsDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath, true);
            SyncDB = new SQLiteConnection(dbPath, true);
            try
            {
                // Wait blocks until creation finishes; failures are swallowed so the constructor
                // still completes.
                AsyncDB.CreateTableAsync<NewsSettingItem>().Wait();
            }
            catch (Exception ex)
            {

            }
            // Reopens the sync connection and retries table creation; an existing table stays as
            // it is.
            try
            {
                SyncDB.Dispose();
                SyncDB = new SQLiteConnection(dbPath, true);
                AsyncDB.CreateTableAsync<NewsSettingItem>().Wait();
            }
            catch (Exception ex)
            {

            }

        }

        public List<NewsSettingItem> GetAllItems()
        {
            // No ORDER BY, so row order is whatever SQLite returns.
            return SyncDB.Query<NewsSettingItem>("select * from NewsSettingItem");
        }
        public Task<List<NewsSettingItem>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<NewsSettingItem>("select * from NewsSettingItem");
        }

        public Task<int> Count()
        {
            return AsyncDB.Table<NewsSettingItem>().CountAsync();
        }
        public Task<NewsSettingItem> GetItemAsync(int id)
        {
            // CAST makes the ID compare as an integer in SQL. FirstOrDefault in the continuation
            // gives null when no row matches, and a failed query makes the returned task fault.
            return AsyncDB.QueryAsync<NewsSettingItem>("select * from NewsSettingItem where CAST(ID as integer)=?", id).ContinueWith(t => t.Result.FirstOrDefault());
        }
        /// <summary>
        /// Upsert by ID: an existing row is updated with IsNew 0, a new one is inserted with IsNew
        /// 1, and IsDelete is cleared either way so the later sweep keeps the row.
        /// </summary>
        public Task<int> SaveItemAsync(NewsSettingItem item)
        {
            var titemcount = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM NewsSettingItem where ID=?", item.ID);
            if (titemcount != null)
            {
                if (titemcount.Result > 0)
                {
                    item.IsNew = 0;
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
            else
            {
                item.IsNew = 1;
                item.IsDelete = 0;
                return AsyncDB.InsertAsync(item);
            }
        }
        public Task<int> DeleteItemAsync(NewsSettingItem item)
        {
            return AsyncDB.DeleteAsync(item);
        }
        /// <summary>
        /// Removes every row still flagged after a sync's saves.
        /// </summary>
        public Task<int> RemoveDeltedItemsAsync()
        {
            return AsyncDB.ExecuteAsync("delete from NewsSettingItem where IsDelete=1");
        }

        /// <summary>
        /// Flags all rows; a save clears the flag on each row the remote list still contains.
        /// </summary>
        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update NewsSettingItem set IsDelete=1");
        }

        /// <summary>
        /// Returns -1 when skipped or when nothing changed, and otherwise the row count after the
        /// run.
        /// </summary>
        public async Task<int> SyncItems()
        {
            // No await appears inside the lock, so the check and the raise of the flag happen as
            // one step for all callers in the process.
            lock (syncFlagLock)
            {
            if (Constants.dblckIsNewsSettingsSyncInProgress)
            {
                if (!string.IsNullOrEmpty(Constants.dblckStrNewsSettingsRecentSyncStartTime))
                {
                    // Guard window of 30 minutes: an older start time is treated as stale and the
                    // run takes over.
                    if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrNewsSettingsRecentSyncStartTime)).TotalMinutes < 30)
                    {
                        LogAppException.Add(dbPath, "NewsSettingsDB", "Avoided db lock", "SyncItems", "Flag -- > " + Constants.dblckIsNewsSettingsSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrNewsSettingsRecentSyncStartTime);
                        // This return happens before the try, so the finally does not run and the
                        // other run's guard stays intact.
                        return -1;
                    }
                }
            }
                // From here on, every exit passes through the finally, which clears these two
                // values.
                Constants.dblckIsNewsSettingsSyncInProgress = true;
                Constants.dblckStrNewsSettingsRecentSyncStartTime = DateTime.Now.ToString();
            }
            try
            {
                // The change check comes after the guard is raised, so an unchanged list returns
                // -1 with it set until the finally.
                if (await IsItemsModifiedSinceLastSync())
                {
                    // Marks all rows first; a failure below is swallowed without a sweep, so they
                    // stay marked until a later successful run.
                    await MarkItemsDeleteAsync();
                    SData Setting = null;
                    try
                    {
                        Task<string> result;
                        if (Constants.IsAuthenticationRequiredForACM)
                            result = SPOnlineRESTAPI.GetDataAsString(Constants.SettingURL);
                        else
                            result = SPAnonymousRESTAPI.GetDataAsString(Constants.SettingURL);

                        // Result blocks until the download finishes; a null d or results skips the
                        // saves and the sweep.
                        Setting = JsonConvert.DeserializeObject<SData>(result.Result);
                        if (Setting.d != null)
                        {
                            if (Setting.d.results != null)
                            {
                                foreach (var item in Setting.d.results)
                                {
                                    // Settings titled "zalsalin events" in any case are skipped
                                    // and so get swept away locally.
                                    if (item.Title.ToLower() != "zalsalin events")
                                    {
                                        // The deserialized item goes straight into SaveItemAsync,
                                        // which sets its IsNew and IsDelete.
                                        await SaveItemAsync(item);
                                    }
                                }
                                // Drops the settings missing from this response.
                                await RemoveDeltedItemsAsync();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        var err = ex.Message;
                    }

                }
                else
                {
                    return -1;
                }
            }
            catch
            {
            }
            finally
            {

                // Cleared unconditionally, including after the -1 return for an unchanged list.
                Constants.dblckIsNewsSettingsSyncInProgress = false;
                Constants.dblckStrNewsSettingsRecentSyncStartTime = string.Empty;
            }
            // Also reached after a swallowed failure.
            return await AsyncDB.Table<NewsSettingItem>().CountAsync();
        }

        public async Task<bool> IsItemsModifiedSinceLastSync()
        {
            bool isDataModified = false;
            try
            {
                // Removing the Module filter makes the change check cover settings of every
                // module, not only the news ones.
                string sUrl = Constants.SettingURL.Replace("&$Filter=Module eq 'News'", "") + Constants.strIsModifiedSinceLastSyncDateTime + "'" + Constants.strLastSyncDateTime + "'";
                Task<string> result;
                if (Constants.IsAuthenticationRequiredForACM)
                    result = SPOnlineRESTAPI.GetDataAsString(sUrl);
                else
                    result = SPAnonymousRESTAPI.GetDataAsString(sUrl);
                SData Setting = null;
                Setting = JsonConvert.DeserializeObject<SData>(result.Result);
                if (Setting.d != null)
                {
                    // A null results list throws here and falls into the catch, which gives false.
                    if (Setting.d.results.Length != 0)
                        isDataModified = true;
                }
            }
            catch (Exception ex)
            {
            }
            return isDataModified;
        }

        #region To Drop the NewsSetting  Table
        /// <summary>
        /// Returns 0 once the drop completes.
        /// </summary>
        public async Task<int> DropTable()
        {
            await AsyncDB.DropTableAsync<NewsSettingItem>();
            return await System.Threading.Tasks.Task.FromResult(0);
        }
        #endregion

        //A- SPECIAL METHODs: to FIX undisposed object error i.e for Dispose Core functionality
        private bool disposed = false; ////To detect redundant calls

        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        public void Dispose()
        {
            Dispose(true);  //Dispose of resources held by this instance.
            GC.SuppressFinalize(this);  //Suppress finalization of this disposed instance.
        }

        //Dispose(bool disposing) executes in two distinct scenarios.
        //If disposing equals true, the method has been called directly
        //or indirectly by a user's code. Managed and unmanaged resources
        //can be disposed.
        //If disposing equals false, the method has been called by the
        //runtime from inside the finalizer and you should not reference
        //other objects. Only unmanaged resources can be disposed.
        public virtual void Dispose(bool disposing)
        {
            //Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                //If disposing equals true, dispose all managed
                //and unmanaged resources.
                if (disposing)
                {
                    //Dispose managed resources.
                    handle.Dispose();
                    // The null-conditional call tolerates a missing sync connection.
                    SyncDB?.Dispose();

                    //Note disposing has been done.
                    disposed = true;

                }
            }
        }
    }
}
