/*
 * Keeps a local SQLite table of news filter channels in step with a remote channel list. The
 * constructor opens an async and a sync connection on one path and makes sure the table exists;
 * reads use either connection. SyncItems first asks the remote service whether anything changed
 * since the last sync time. Only then does it mark every row deleted, upsert each fetched channel
 * through SaveItemAsync (which clears the mark) and delete the rows still marked. A shared flag
 * and start time in Constants, set under a static lock, keep runs from overlapping for up to 30
 * minutes.
 */
using SOLDERA.ZALSALIN.Mobile.Data.Models;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.ViewModels;
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// To control the NewsFilter Database
    /// </summary>
    public class NewsFiltersDB : IDisposable
    {
        /// <summary>
        /// The async connection serves the async methods and SyncItems; the sync connection serves
        /// GetAllItems and GetNewsFilterByChannelTitle and is the one Dispose releases.
        /// </summary>
        SQLiteAsyncConnection AsyncDB;
        SQLiteConnection SyncDB;
        string dbPath = string.Empty;
        /// <summary>
        /// Static, so one lock is shared by every instance; it only covers the check-and-set of the
        /// Constants sync flag.
        /// </summary>
        private static readonly object syncGuardLock = new object();

        public NewsFiltersDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath, true);
            SyncDB = new SQLiteConnection(dbPath, true);
            try
            {
                // Wait blocks the constructor until the table exists; any failure is swallowed, so
                // construction goes on even without the table.
                AsyncDB.CreateTableAsync<NewsFilterItem>().Wait();
            }
            catch (Exception ex)
            {

            }
            // Second attempt after reopening the sync connection; creating the table again when it
            // already exists leaves the table in place.
            try
            {
                SyncDB.Dispose();
                SyncDB = new SQLiteConnection(dbPath, true);
                AsyncDB.CreateTableAsync<NewsFilterItem>().Wait();
            }
            catch (Exception ex)
            {

            }

        }

        public List<NewsFilterItem> GetAllItems()
        {
            // Ordered by SequenceNumber ascending, so callers get channels in the sequence the
            // remote list assigns.
            return SyncDB.Query<NewsFilterItem>("select * from NewsFilterItem order by SequenceNumber asc");
        }

        public List<NewsFilterItem> GetNewsFilterByChannelTitle(string ChannelTitle)
        {
            // Exact match on Title; gives an empty list when none match and several rows if titles
            // repeat.
            return SyncDB.Query<NewsFilterItem>("select * from NewsFilterItem where Title=?", ChannelTitle);
        }

        public Task<List<NewsFilterItem>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<NewsFilterItem>("select * from NewsFilterItem order by SequenceNumber asc");
        }

        public Task<int> Count()
        {
            return AsyncDB.Table<NewsFilterItem>().CountAsync();
        }
        /// <summary>
        /// Loads the whole table and compares each row's ID converted to int with id, so the match
        /// is numeric; gives null when no row matches.
        /// </summary>
        public async Task<NewsFilterItem> GetItemAsync(int id)
        {
            var items = await AsyncDB.Table<NewsFilterItem>().ToListAsync();
            return items.FirstOrDefault(i => Convert.ToInt32(i.ID) == id);
        }
        /// <summary>
        /// Upsert keyed by ID. Reading Result on the count blocks until the count query finishes.
        /// Both branches set IsDelete to 0, which is what lets a row survive the sweep after
        /// MarkItemsDeleteAsync. Example: if ID 7 exists, the row is updated with IsNew 0; if ID 9
        /// is absent, it is inserted with IsNew 1.
        /// </summary>
        public Task<int> SaveItemAsync(NewsFilterItem item)
        {
            var t = GetAllItemsAsync();
            var titemcount = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM NewsFilterItem where ID=?", item.ID);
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
        /// <summary>
        /// Removes one row matched by the item's primary key.
        /// </summary>
        public Task<int> DeleteItemAsync(NewsFilterItem item)
        {
            return AsyncDB.DeleteAsync(item);
        }
        /// <summary>
        /// Sweep half of the mark-and-sweep in SyncItems: drops every row that no save cleared
        /// since MarkItemsDeleteAsync.
        /// </summary>
        public Task<int> RemoveDeltedItemsAsync()
        {
            return AsyncDB.ExecuteAsync("delete from NewsFilterItem where IsDelete=1");
        }

        /// <summary>
        /// Mark half: flags every row, and each row SaveItemAsync touches afterwards is unflagged.
        /// </summary>
        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update NewsFilterItem set IsDelete=1");
        }

        /// <summary>
        /// Returns -1 when the run is skipped, either because the guard is active or because
        /// nothing changed; otherwise it returns the table's row count after the run.
        /// </summary>
        public async Task<int> SyncItems()
        {
            // Unlocked early check. Example: a run started at 10:00 blocks one at 10:20 (20 < 30
            // minutes), but at 10:31 the flag counts as stale and the run proceeds.
            if (Constants.dblckIsNewsFiltersSyncInProgress)
            {
                if (!string.IsNullOrEmpty(Constants.dblckStrNewsFiltersRecentSyncStartTime))
                {
                    if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrNewsFiltersRecentSyncStartTime)).TotalMinutes < 30)
                    {
                        LogAppException.Add(dbPath, "NewsFiltersDB", "Avoided db lock", "SyncItems", "Flag -- > " + Constants.dblckIsNewsFiltersSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrNewsFiltersRecentSyncStartTime);
                        return -1;
                    }
                }
            }
            // Set only once this run raises the guard, so the finally never clears a guard another
            // run holds.
            bool ownsGuard = false;
            try
            {
                // The change check runs before the guard is taken, because the lock cannot span an
                // await.
                if (await IsItemsModifiedSinceLastSync())
                {
                    // Checks again under the lock, because another run may have raised the flag
                    // since the unlocked check.
                    lock (syncGuardLock)
                    {
                        if (Constants.dblckIsNewsFiltersSyncInProgress && !string.IsNullOrEmpty(Constants.dblckStrNewsFiltersRecentSyncStartTime)
                            && DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrNewsFiltersRecentSyncStartTime)).TotalMinutes < 30)
                            return -1;
                        Constants.dblckIsNewsFiltersSyncInProgress = true;
                        // Stored as a string with DateTime.Now.ToString and read back with
                        // DateTime.Parse, so both must use the same culture.
                        Constants.dblckStrNewsFiltersRecentSyncStartTime = DateTime.Now.ToString();
                        ownsGuard = true;
                    }
                    // Marks all rows before the fetch. If the fetch or parse throws, the catch
                    // below swallows it and the sweep never runs, so rows stay marked until a
                    // later successful run.
                    await MarkItemsDeleteAsync();
                    ChnlData Channel = null;
                    try
                    {
                        Task<string> result;
                        // Constants.IsAuthenticationRequiredForACM picks between the authenticated
                        // and the anonymous REST client for the same URL.
                        if (Constants.IsAuthenticationRequiredForACM)
                            result = SPOnlineRESTAPI.GetDataAsString(Constants.ChannelURL);
                        else
                            result = SPAnonymousRESTAPI.GetDataAsString(Constants.ChannelURL);

                        // Result blocks until the download completes.
                        Channel = JsonConvert.DeserializeObject<ChnlData>(result.Result);
                        if (Channel.d != null)
                        {
                            // With a null results list, nothing is saved and no sweep runs, so the
                            // marked rows stay.
                            if (Channel.d.results != null)
                            {
                                foreach (var item in Channel.d.results)
                                {
                                    // Titles equal to "zalsalin events" in any case are not saved,
                                    // so a local copy of that channel stays flagged and is swept
                                    // away.
                                    if (item.Title.ToLower() != "zalsalin events")
                                    {
                                        // Maps the remote fields onto a fresh row; IsNew and
                                        // IsDelete are set in SaveItemAsync.
                                        var c = new NewsFilterItem();
                                        c.ID = item.ID;
                                        c.Title = item.Title;
                                        c.RESTURL = item.REST_x0020_URL;
                                        c.ShortName = item.Short_x0020_Name;
                                        c.SequenceNumber = item.Sequence_x0020_Number;
                                        await SaveItemAsync(c);
                                    }
                                }
                                // Deletes the channels missing from this response, because only
                                // fetched channels were unmarked.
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
                    // Returning here still runs the finally, but ownsGuard is false, so the guard
                    // is left as it is.
                    return -1;
                }
            }
            catch
            {
            }
            finally
            {
                // Runs on every exit from the try, and releases the guard only when this run raised it.
                if (ownsGuard)
                {
                    Constants.dblckIsNewsFiltersSyncInProgress = false;
                    Constants.dblckStrNewsFiltersRecentSyncStartTime = string.Empty;
                }
            }
            // Also reached after a swallowed failure, so a count does not prove the sync
            // succeeded.
            return await AsyncDB.Table<NewsFilterItem>().CountAsync();
        }

        /// <summary>
        /// Returns true only when the response has a d object with a non-empty results list. Any
        /// failure, whether network, parse or a null list, yields false, which SyncItems treats as
        /// nothing changed.
        /// </summary>
        public async Task<bool> IsItemsModifiedSinceLastSync()
        {
            bool isDataModified = false;
            try
            {
                // Removing the IsActive filter lets changes to inactive channels count too; the
                // modified-since clause wraps strLastSyncDateTime in single quotes.
                string sUrl = Constants.ChannelURL.Replace("&$Filter=IsActive eq 1", "") + Constants.strIsModifiedSinceLastSyncDateTime + "'" + Constants.strLastSyncDateTime + "'";
                Task<string> result;
                if (Constants.IsAuthenticationRequiredForACM)
                    result = SPOnlineRESTAPI.GetDataAsString(sUrl);
                else
                    result = SPAnonymousRESTAPI.GetDataAsString(sUrl);
                ChnlData Chnl = null;
                Chnl = JsonConvert.DeserializeObject<ChnlData>(result.Result);
                if (Chnl.d != null)
                {
                    if (Chnl.d.results.Length != 0)
                        isDataModified = true;
                }
            }
            catch (Exception ex)
            {
            }
            return isDataModified;
        }

        #region To Drop the NewsFilter  Table
        /// <summary>
        /// Always returns 0 once the drop completes; a failed drop surfaces as a faulted task.
        /// </summary>
        public async Task<int> DropTable()
        {
            await AsyncDB.DropTableAsync<NewsFilterItem>();
            return await System.Threading.Tasks.Task.FromResult(0);
        }
        #endregion

        //A- SPECIAL METHODs: to FIX undisposed object error i.e for Dispose Core functionality
        private bool disposed = false; ////To detect redundant calls

        /// <summary>
        /// Wraps IntPtr.Zero with ownsHandle false and is disposed together with the instance.
        /// </summary>
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Safe to call more than once, since the disposed flag makes later calls do nothing.
        /// </summary>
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
                    // Only the sync connection is released here.
                    SyncDB.Dispose();

                    //Note disposing has been done.
                    disposed = true;

                }
            }
        }
    }
}
