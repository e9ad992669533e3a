/*
 * Keeps a local SQLite Gateway table in step with a remote list. SyncItems first asks the service
 * whether anything changed since the last sync. It then claims an in-progress flag shared through
 * Constants and fetches the whole list. Next it marks every row for deletion, upserts each fetched
 * gateway, which clears its mark, and deletes the rows still marked. The flag is tested and set
 * under a static lock and cleared in a finally block. Reads use the synchronous connection and
 * writes use the asynchronous one, and both open the same file.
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
    /// Local store for the gateways, kept in step with the list service by SyncItems (mark,
    /// upsert, sweep), like BuildingDB.
    /// </summary>
    public class GatewayDB : IDisposable
    {
        readonly SQLiteAsyncConnection AsyncDB;
        readonly SQLiteConnection SyncDB;
        private string dbPath;
        /// <summary>
        /// Static, so every GatewayDB instance takes the same lock around the test-and-set of the
        /// Constants sync flag.
        /// </summary>
        private static readonly object syncFlagLock = new object();
        System.Runtime.InteropServices.SafeHandle handle = new SafeFileHandle(IntPtr.Zero, false);
        bool disposed = false;

        public GatewayDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath);
            SyncDB = new SQLiteConnection(dbPath);
            // The Wait holds the constructor until table creation ends. Its errors are swallowed,
            // so construction succeeds even when the table could not be created.
            try
            {
                AsyncDB.CreateTableAsync<Gateway>().Wait();
            }
            catch (Exception)
            {
            }
        }

        public List<Gateway> GetAllItems()
        {
            return SyncDB.Query<Gateway>("select * from Gateway order by ID");
        }

        public Gateway GetGatewayByName(string Name)
        {
            // Returns the first row whose Name matches exactly, or null when none does.
            return SyncDB.Table<Gateway>().Where(i => i.Name == Name).FirstOrDefault();
        }

        public Task<List<Gateway>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<Gateway>("select * from Gateway order by ID");
        }

        public Task<int> SaveItemAsync(Gateway item)
        {
            // Upserts by ID. The count query is awaited through Result before the code chooses
            // between update and insert. Clearing IsDelete is what spares a fetched row from
            // RemoveDeltedItemsAsync during SyncItems, and IsNew is 1 only for inserted rows.
            Task<int> result = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM Gateway where ID=?", item.ID);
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
            return AsyncDB.ExecuteAsync("delete from Gateway where IsDelete=1");
        }

        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update Gateway set IsDelete=1");
        }

        /// <summary>
        /// Returns -1 when another sync started under 30 minutes ago or nothing changed, otherwise
        /// the row count.
        /// </summary>
        public async Task<int> SyncItems()
        {
            if (!await IsItemsModifiedSinceLastSync())
            {
                return -1;
            }
            // The -1 here is returned before the try, so the finally does not clear a flag owned
            // by a running sync. A flag whose start time is 30 minutes old or older is taken over.
            lock (syncFlagLock)
            {
                if (Constants.dblckIsGatewaySyncInProgress && !string.IsNullOrEmpty(Constants.dblckStrGatewayRecentSyncStartTime))
                {
                    if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrGatewayRecentSyncStartTime)).TotalMinutes < 30)
                    {
                        LogAppException.Add(dbPath, "GatewayDB", "Avoided db lock", "SyncItems", "Flag -- > " + Constants.dblckIsGatewaySyncInProgress.ToString() + " synctime -->" + Constants.dblckStrGatewayRecentSyncStartTime);
                        return -1;
                    }
                }
                Constants.dblckIsGatewaySyncInProgress = true;
                Constants.dblckStrGatewayRecentSyncStartTime = DateTime.Now.ToString();
            }
            try
            {
                GatewayData data = JsonConvert.DeserializeObject<GatewayData>(await GetDataAsString(Constants.GatewayURL));
                if (data.d != null && data.d.results != null)
                {
                    // Marked after the fetch, so a failed fetch leaves every row in place.
                    await MarkItemsDeleteAsync();
                    // Example: with stored IDs 1, 2 and 3 and fetched IDs 2, 3 and 4, all three
                    // stored rows are marked. Rows 2 and 3 are updated with IsNew 0, row 4 is
                    // inserted with IsNew 1, and the sweep deletes row 1, leaving 3 rows.
                    foreach (GatewayJsonItem item in data.d.results)
                    {
                        Gateway gateway = new Gateway();
                        gateway.ID = item.ID;
                        gateway.Name = item.Title;
                        gateway.Description = item.Description;
                        gateway.Latitude = item.Latitude;
                        gateway.Longitude = item.Longitude;
                        gateway.Location = item.Location.Title;
                        await SaveItemAsync(gateway);
                    }
                    await RemoveDeltedItemsAsync();
                }
            }
            catch (Exception ex)
            {
                LogAppException.Add(dbPath, "GatewayDB", ex.Message, "SyncItems", ex.ToString());
            }
            finally
            {
                Constants.dblckIsGatewaySyncInProgress = false;
                Constants.dblckStrGatewayRecentSyncStartTime = string.Empty;
            }
            // Returns the row count after the sync, including when the fetch threw and the catch
            // logged it.
            return await AsyncDB.Table<Gateway>().CountAsync();
        }

        public async Task<bool> IsItemsModifiedSinceLastSync()
        {
            try
            {
                // The URL is GatewayURL, followed by the modified-since fragment, followed by the
                // last sync time wrapped in single quotes.
                string strURL = Constants.GatewayURL + Constants.strIsModifiedSinceLastSyncDateTime + "'" + Constants.strLastSyncDateTime + "'";
                GatewayData data = JsonConvert.DeserializeObject<GatewayData>(await GetDataAsString(strURL));
                // True only when the filtered query returns at least one gateway. Any failure,
                // including a missing results array, yields false, and SyncItems then returns -1
                // without syncing.
                return data.d != null && data.d.results.Length > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        Task<string> GetDataAsString(string url)
        {
            // The flag in Constants picks the authenticated or the anonymous REST helper for every
            // request this class makes.
            if (Constants.IsAuthenticationRequiredForACM)
                return SPOnlineRESTAPI.GetDataAsString(url);
            return SPAnonymousRESTAPI.GetDataAsString(url);
        }

        public async Task<int> DropTable()
        {
            await AsyncDB.DropTableAsync<Gateway>();
            return 0;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the handle field and the synchronous connection when called with true, then
        /// marks the instance disposed so later calls return at once.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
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
