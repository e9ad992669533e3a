/*
 * Keeps a local SQLite copy of Info rows and refreshes it from a remote JSON list. The constructor
 * opens an async and a sync connection on the same file and makes sure the Info table exists. The
 * sync connection serves the plain reads and the async one serves counts and writes. SyncItems
 * claims shared flags in Constants under a static lock and asks IsItemsModifiedSinceLastSync
 * whether the server reports changes. It then flags every row deleted, saves each fetched item
 * through SaveItemAsync (which clears that flag) and deletes the rows still flagged; Dispose
 * closes the sync connection.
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
    public class InfoDB : IDisposable
    {
        /// <summary>
        /// Both connections point at dbPath; the async one backs Count, the writes and SyncItems,
        /// the sync one backs GetAllItems and GetInfoByName.
        /// </summary>
        SQLiteAsyncConnection AsyncDB = null;
        SQLiteConnection SyncDB = null;
        string dbPath = null;
        /// <summary>
        /// Static, so every InfoDB instance shares it; it serialises only the check-and-claim of
        /// the Constants sync flags, not the sync work itself.
        /// </summary>
        private static readonly object syncFlagLock = new object();

        public InfoDB(string DBPath)
        {
            dbPath = DBPath;
            // The true argument is sqlite-net's storeDateTimeAsTicks, so DateTime columns are
            // written as ticks; both connections pass it so they read dates the same way.
            AsyncDB = new SQLiteAsyncConnection(dbPath, true);
            SyncDB = new SQLiteConnection(dbPath, true);
            try
            {
                // Wait blocks the constructor until the table is created or migrated; any failure
                // is swallowed, so construction succeeds even when the table is unavailable.
                AsyncDB.CreateTableAsync<Info>().Wait();
            }
            catch (Exception ex)
            {

            }


            if (SyncDB == null)
            try
            {
                SyncDB = new SQLiteConnection(dbPath, true);
                AsyncDB.CreateTableAsync<Info>().Wait();
            }
            catch (Exception ex)
            {
            }
        }

        public List<Info> GetAllItems()
        {
            List<Info> items = SyncDB.Query<Info>("select * from Info order by SequenceNumber");

            return items;
        }

        public Info GetInfoByName(string Name)
        {
            // Compares against Title and returns the first match, or null when no row has that
            // title.
            return SyncDB.Table<Info>().Where(i => i.Title == Name).FirstOrDefault();
        }

        public Task<List<Info>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<Info>("select * from Info  order by SequenceNumber");
        }

        public Task<int> Count()
        {
            return AsyncDB.Table<Info>().CountAsync();
        }

        public Task<Info> GetItemAsync(int id)
        {
            return AsyncDB.Table<Info>().Where(i => i.ID == id).FirstOrDefaultAsync();
        }

        public Task<int> SaveItemAsync(Info item)
        {
            // Existence is decided by ID; Result blocks until the count is back, so the
            // insert-or-update choice is made synchronously and only the write itself is returned
            // as a task.
            Task<int> ItemCount = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM Info where ID=?", item.ID);
            if (ItemCount != null && ItemCount.Result > 0)
            {
                item.IsNew = 0;
                // Clearing IsDelete on both paths is what keeps a re-fetched row alive through
                // RemoveDeltedItemsAsync; IsNew records whether the row was inserted by this save
                // (1) or already existed (0).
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

        public Task<int> DeleteItemAsync(Info item)
        {
            return AsyncDB.DeleteAsync(item);
        }

        public Task<int> RemoveDeltedItemsAsync()
        {
            // Sweep step of the sync: with local IDs 1, 2 and 3 flagged and the server returning 1
            // and 3, only row 2 still has IsDelete=1 and is removed here.
            return AsyncDB.ExecuteAsync("delete from Info where IsDelete=1");
        }

        public Task<int> MarkItemsDeleteAsync()
        {
            // Flags every row, including ones the server will send again; SaveItemAsync unflags
            // those.
            return AsyncDB.ExecuteAsync("update Info set IsDelete=1");
        }

        public async Task<int> SyncItems()
        {
            lock (syncFlagLock)
            {
            // A run in progress blocks a new one only while its start time is under 30 minutes
            // old: started 10:00, a call at 10:20 returns -1, while a call at 10:45 treats the
            // flag as stale and takes over.
            if (Constants.dblckIsInfoSyncInProgress && !string.IsNullOrEmpty(Constants.dblckStrInfoRecentSyncStartTime))
            {
                if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrInfoRecentSyncStartTime)).TotalMinutes < 30)
                {
                    LogAppException.Add(dbPath, "InfopDB", "Avoided db lock", "SyncItems", "Flag -- > " + Constants.dblckIsInfoSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrInfoRecentSyncStartTime);
                    return -1;
                }
            }
                Constants.dblckIsInfoSyncInProgress = true;
                // The start time round-trips as text through DateTime.ToString and DateTime.Parse
                // with the current culture.
                Constants.dblckStrInfoRecentSyncStartTime = DateTime.Now.ToString();
            }
            try
            {

                // The change check runs after the flag is set, so a run that finds no changes
                // also claims it until the finally.
                if (!await IsItemsModifiedSinceLastSync())
                {
                    return -1;
                }

                await MarkItemsDeleteAsync();

                InfoData InfoJsonItems = null;
                Task<string> JsonInfoItems = null;
                if (Constants.IsAuthenticationRequiredForACM)
                    JsonInfoItems = SPOnlineRESTAPI.GetDataAsString(Constants.InfoURL);
                else
                    JsonInfoItems = SPAnonymousRESTAPI.GetDataAsString(Constants.InfoURL);

                // Result blocks for the download; a failed fetch or bad JSON jumps to the outer
                // catch, so the sweep is skipped and the rows flagged just above keep IsDelete=1
                // until a later sync saves or removes them.
                InfoJsonItems = JsonConvert.DeserializeObject<InfoData>(JsonInfoItems.Result);

                if (InfoJsonItems.d != null && InfoJsonItems.d.results != null)
                {
                    foreach (var item in InfoJsonItems.d.results)
                    {
                        Info info = new Info();
                        info.ID = item.ID;
                        info.Title = item.Title;
                        info.SequenceNumber = item.Sequence_x0020_Number;
                        // A missing link object becomes an empty string rather than null.
                        info.RedirectURL = item.RedirectURL != null ? item.RedirectURL.Url : "";
                        info.IconURL = item.IconURL != null ? item.IconURL.Url : "";

                        try
                        {
                            using (var httpClient = new System.Net.Http.HttpClient())
                            {
                                // With IconURL null this line throws NullReferenceException, which
                                // the empty catch absorbs like any download failure, leaving
                                // IconByte unset while the row is still saved.
                                info.IconByte = await httpClient.GetByteArrayAsync(item.IconURL.Url);
                            }
                        }
                        catch (Exception exImage)
                        {
                        }

                        await SaveItemAsync(info);
                    }
                    // Reached only after every item was saved, so a failure inside the loop leaves
                    // unmatched rows in place.
                    await RemoveDeltedItemsAsync();

                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Runs on each exit from the try, the no-change return included, so the claim is
                // released whichever way the try ends.
                Constants.dblckIsInfoSyncInProgress = false;
                Constants.dblckStrInfoRecentSyncStartTime = string.Empty;
            }

            // Returns the total row count, also after a swallowed failure; -1 comes only from the
            // lock guard or the no-change check.
            return await AsyncDB.Table<Info>().CountAsync();
        }

        public async Task<bool> IsItemsModifiedSinceLastSync()
        {
            bool isChangesAvailable = false;
            try
            {
                Task<string> JsonInfoItems = null;
                // Drops the IsActive filter from InfoURL so inactive items changed since the last
                // sync also count as changes, then appends the modified-since fragment with
                // strLastSyncDateTime in single quotes.
                string GetMeltwaterFeedURL = (Constants.InfoURL.Replace("&$Filter=IsActive eq 1", "") + Constants.strIsModifiedSinceLastSyncDateTime + "'" + Constants.strLastSyncDateTime + "'");

                if (Constants.IsAuthenticationRequiredForACM)
                    JsonInfoItems = SPOnlineRESTAPI.GetDataAsString(GetMeltwaterFeedURL);
                else
                    JsonInfoItems = SPAnonymousRESTAPI.GetDataAsString(GetMeltwaterFeedURL);

                InfoData InfoJsonItems = null;
                InfoJsonItems = JsonConvert.DeserializeObject<InfoData>(JsonInfoItems.Result);

                // Only a non-empty results array means changes; a null results array throws here
                // and, like any fetch or parse failure, is caught and reported as no changes.
                if (InfoJsonItems.d != null && InfoJsonItems.d.results.Length != 0)
                    isChangesAvailable = true;
            }
            catch (Exception ex)
            {

            }
            return isChangesAvailable;
        }

        public async Task<int> DropTable()
        {
            await AsyncDB.DropTableAsync<Info>();
            // Returns 0 once the drop succeeds; a failed drop surfaces as the task's exception.
            return await Task.FromResult(0);
        }

        #region IDisposable implementation



        //SafeHandle is crated to safely dispose when 
        //finalizer is running or application terminates abruptly. 
        SafeHandle handle = new SafeFileHandle(IntPtr.Zero, false);

        /// <summary>
        /// Set only on the disposing path, so Dispose(false) releases nothing and a later
        /// Dispose(true) still runs.
        /// </summary>
        bool disposed = false;

        // Do NOT make this method virtual. 
        // A derived class should not be able to override this method. 
        public void Dispose()
        {
            // The handle field is released here, and SyncDB is closed. AsyncDB stays open: sqlite-net
            // shares its pooled connection with every other instance on this file.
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
