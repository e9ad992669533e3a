/*
 * Keeps a local SQLite copy of the gate info list and refreshes it from the service. SyncItems
 * first asks whether any row changed since strLastSyncDateTime, then claims the GateInfo flag pair
 * in Constants under syncFlagLock. It fetches the whole list, marks every row deleted and saves
 * each fetched item, which clears that item's mark, then deletes what stays marked; the pair is
 * released in finally. The plain reads use the blocking connection and the rest use the async one.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32.SafeHandles;
using SQLite;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// Local store for the gate information of each location, kept in step with the list service
    /// by SyncItems (mark, upsert, sweep), like ContactInformationDB.
    /// </summary>
    public class GateInfoDB : IDisposable
    {
        readonly SQLiteAsyncConnection AsyncDB;
        readonly SQLiteConnection SyncDB;
        private string dbPath;
        /// <summary>
        /// Static, so every GateInfoDB instance shares it for the check-and-claim of the flag pair.
        /// </summary>
        private static readonly object syncFlagLock = new object();
        System.Runtime.InteropServices.SafeHandle handle = new SafeFileHandle(IntPtr.Zero, false);
        bool disposed = false;

        public GateInfoDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath);
            SyncDB = new SQLiteConnection(dbPath);
            try
            {
                // Creates the table or adds columns GateInfo has gained. Wait blocks the
                // constructor, and any failure is swallowed here and shows up on a later query.
                AsyncDB.CreateTableAsync<GateInfo>().Wait();
            }
            catch (Exception)
            {
            }
        }

        public List<GateInfo> GetAllItems()
        {
            return SyncDB.Query<GateInfo>("select * from GateInfo order by SequenceNumber");
        }

        public List<GateInfo> GetAllItemsByLocation(string Location)
        {
            // Location is matched as exact text, the lookup Title that SyncItems stored.
            return SyncDB.Query<GateInfo>("select * from GateInfo where Location=? order by SequenceNumber", Location);
        }

        public Task<List<GateInfo>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<GateInfo>("select * from GateInfo order by SequenceNumber");
        }

        public Task<List<GateInfo>> GetAllItemsByLocationAsync(string Location)
        {
            return AsyncDB.QueryAsync<GateInfo>("select * from GateInfo where Location=? order by SequenceNumber", Location);
        }

        public Task<int> SaveItemAsync(GateInfo item)
        {
            // Upserts by ID, and .Result blocks until the count arrives. Example: with ID 7
            // stored, item 7 gets IsNew 0 and an update; otherwise it gets IsNew 1 and an insert.
            // Setting IsDelete to 0 either way spares the row from the sweep.
            Task<int> result = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM GateInfo where ID=?", item.ID);
            item.IsDelete = 0;
            if (result.Result > 0)
            {
                item.IsNew = 0;
                return AsyncDB.UpdateAsync(item);
            }
            item.IsNew = 1;
            return AsyncDB.InsertAsync(item);
        }

        public Task<int> RemoveDeltedItemsAsync()
        {
            // Deletes the rows still marked, that is, the rows the latest fetch did not return.
            return AsyncDB.ExecuteAsync("delete from GateInfo where IsDelete=1");
        }

        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update GateInfo set IsDelete=1");
        }

        /// <summary>
        /// Returns -1 when another sync started under 30 minutes ago or nothing changed, otherwise
        /// the row count.
        /// </summary>
        public async Task<int> SyncItems()
        {
            // Runs before the claim, so an unchanged list, or a failed probe, returns -1 without
            // touching the flag pair.
            if (!await IsItemsModifiedSinceLastSync())
            {
                return -1;
            }
            lock (syncFlagLock)
            {
                if (Constants.dblckIsGateInfoSyncInProgress && !string.IsNullOrEmpty(Constants.dblckStrGateInfoRecentSyncStartTime))
                {
                    // Example: a claim stamped 10:00 blocks a caller at 10:20 (20 minutes), but
                    // not at 10:31, when the claim is stale and gets taken over.
                    if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrGateInfoRecentSyncStartTime)).TotalMinutes < 30)
                    {
                        LogAppException.Add(dbPath, "GateInfoDB", "Avoided db lock", "SyncItems", "Flag -- > " + Constants.dblckIsGateInfoSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrGateInfoRecentSyncStartTime);
                        return -1;
                    }
                }
                // Set inside the lock, so two concurrent callers cannot both pass the check.
                Constants.dblckIsGateInfoSyncInProgress = true;
                Constants.dblckStrGateInfoRecentSyncStartTime = DateTime.Now.ToString();
            }
            try
            {
                // The full list is fetched, not only the changed rows, so the sweep can tell which
                // rows are gone.
                GateInfoData data = JsonConvert.DeserializeObject<GateInfoData>(await GetDataAsString(Constants.GateInfoURL));
                // With no d or no results, nothing is marked, so the table stays as it was.
                if (data.d != null && data.d.results != null)
                {
                    // Marked after the fetch, so a failed fetch leaves every row in place.
                    await MarkItemsDeleteAsync();
                    foreach (GateInfoJsonItem item in data.d.results)
                    {
                        GateInfo gate = new GateInfo();
                        gate.ID = item.ID;
                        gate.Title = item.Title;
                        gate.SequenceNumber = item.Sequence_x0020_Number;
                        gate.Content = item.Content;
                        gate.Location = item.Location.Title;
                        await SaveItemAsync(gate);
                    }
                    await RemoveDeltedItemsAsync();
                }
            }
            catch (Exception ex)
            {
                // The error is logged to the same database file, and the row count is still
                // returned.
                LogAppException.Add(dbPath, "GateInfoDB", ex.Message, "SyncItems", ex.ToString());
            }
            finally
            {
                // Released on every path out of the try, failed ones included.
                Constants.dblckIsGateInfoSyncInProgress = false;
                Constants.dblckStrGateInfoRecentSyncStartTime = string.Empty;
            }
            // Counts rows after the sweep: 12 distinct fetched IDs leave 12 rows.
            return await AsyncDB.Table<GateInfo>().CountAsync();
        }

        public async Task<bool> IsItemsModifiedSinceLastSync()
        {
            try
            {
                // With the default strLastSyncDateTime, any row passes the Modified filter.
                string strURL = Constants.GateInfoURL + Constants.strIsModifiedSinceLastSyncDateTime + "'" + Constants.strLastSyncDateTime + "'";
                GateInfoData data = JsonConvert.DeserializeObject<GateInfoData>(await GetDataAsString(strURL));
                // True only when at least one row came back; a missing results array throws, and
                // the catch returns false.
                return data.d != null && data.d.results.Length > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        Task<string> GetDataAsString(string url)
        {
            if (Constants.IsAuthenticationRequiredForACM)
                return SPOnlineRESTAPI.GetDataAsString(url);
            return SPAnonymousRESTAPI.GetDataAsString(url);
        }

        public async Task<int> DropTable()
        {
            // Later queries fail until the table is created again, as the constructor does; the
            // method returns 0 in every case.
            await AsyncDB.DropTableAsync<GateInfo>();
            return 0;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual void Dispose(bool disposing)
        {
            // disposed is set only when disposing is true, and only the handle and SyncDB are
            // released here.
            if (disposed)
                return;
            if (disposing)
            {
                handle.Dispose();
                SyncDB.Dispose();
                disposed = true;
            }
        }
    }
}
