/*
 * Keeps a local SQLite SystemInformation table in step with a remote list. SyncItems claims a
 * shared flag under a static lock, then asks IsItemsModifiedSinceLastSync whether the list changed
 * since Constants.strLastSyncDateTime. If so, it saves each fetched item directly, since the
 * parsed results are already SystemInformation rows. It neither marks rows deleted before fetching
 * nor removes any afterwards, so rows dropped remotely remain in the table.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;
using Newtonsoft.Json;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class SystemInformationDB : IDisposable
    {
        readonly SQLiteAsyncConnection AsyncDB;
        readonly SQLiteConnection SyncDB;
        string dbPath;
        /// <summary>
        /// Shared by all instances so the flag in Constants is tested and claimed as one step; the
        /// network work runs outside the lock.
        /// </summary>
        private static readonly object syncFlagLock = new object();

        public SystemInformationDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath);
            SyncDB = new SQLiteConnection(dbPath);
            try
            {
                AsyncDB.CreateTableAsync<SystemInformation>().Wait();
            }
            catch (Exception)
            {
            }

            // SyncDB is closed with Close and reopened on the same path. The table creation is
            // then retried, and any error in either try is ignored.
            try
            {
                SyncDB.Close();
                SyncDB = new SQLiteConnection(dbPath);
                AsyncDB.CreateTableAsync<SystemInformation>().Wait();
            }
            catch (Exception)
            {
            }
        }

        public List<SystemInformation> GetAllItems()
        {
            return SyncDB.Query<SystemInformation>("select * from SystemInformation");
        }

        public Task<List<SystemInformation>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<SystemInformation>("select * from SystemInformation");
        }

        public Task<int> Count()
        {
            return AsyncDB.Table<SystemInformation>().CountAsync();
        }

        public Task<SystemInformation> GetItemAsync(int id)
        {
            return AsyncDB.Table<SystemInformation>().Where(i => i.ID == id).FirstOrDefaultAsync();
        }

        /// <summary>
        /// Upserts by ID without touching IsNew or IsDelete, so whatever values the fetched item
        /// carries are stored as they are. It waits on the count's Result before choosing update or
        /// insert.
        /// </summary>
        public Task<int> SaveItemAsync(SystemInformation item)
        {
            Task<int> ret = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM SystemInformation where ID=" + item.ID);
            if (ret != null && ret.Result > 0)
            {
                return AsyncDB.UpdateAsync(item);
            }
            else
            {
                return AsyncDB.InsertAsync(item);
            }
        }

        public Task<int> DeleteItemAsync(SystemInformation item)
        {
            return AsyncDB.DeleteAsync(item);
        }

        public Task<int> RemoveDeltedItemsAsync()
        {
            // Deletes rows whose IsDelete is 1; SyncItems itself never sets that mark.
            return AsyncDB.ExecuteAsync("delete from SystemInformation where IsDelete=1");
        }

        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update SystemInformation set IsDelete=1");
        }

        public async Task<int> SyncItems()
        {
            // Blocks only when the recorded start is under 30 minutes old. With a start 5 minutes
            // ago this returns -1; with one 31 minutes ago, or an empty time string, this call
            // claims the flag itself.
            lock (syncFlagLock)
            {
            if (Constants.dblckIsSystemInformationSyncInProgress)
            {
                if (!String.IsNullOrEmpty(Constants.dblckStrSystemInformationRecentSyncStartTime))
                {
                    if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrSystemInformationRecentSyncStartTime)).TotalMinutes < 30)
                    {
                        LogAppException.Add(this.dbPath, "SystemInformationDB", "Avoided db lock", "SyncItems",
                            "Flag -- > " + Constants.dblckIsSystemInformationSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrSystemInformationRecentSyncStartTime);
                        return -1;
                    }
                }
            }
                Constants.dblckIsSystemInformationSyncInProgress = true;
                Constants.dblckStrSystemInformationRecentSyncStartTime = DateTime.Now.ToString();
            }
            try
            {
                // The change check runs after the flag is set, so the check itself is
                // guarded.
                if (await IsItemsModifiedSinceLastSync())
                {
                    SystemInformationData data = null;
                    if (Constants.IsAuthenticationRequiredForACM)
                    {
                        data = JsonConvert.DeserializeObject<SystemInformationData>(await SPOnlineRESTAPI.GetDataAsString(Constants.SystemInformationURL));
                    }
                    else
                    {
                        data = JsonConvert.DeserializeObject<SystemInformationData>(await SPAnonymousRESTAPI.GetDataAsString(Constants.SystemInformationURL));
                    }

                    // A null d or results leaves the table unchanged, and the current row count is
                    // still returned.
                    if (data.d != null && data.d.results != null)
                    {
                        foreach (SystemInformation item in data.d.results)
                        {
                            // Each item is saved in feed order, one awaited call at a time.
                            await SaveItemAsync(item);
                        }
                    }
                }
                else
                {
                    // No change since the last sync time gives -1; the finally still resets the
                    // flag and start time.
                    return -1;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on every path after the claim, including the -1 return and a swallowed
                // exception, so the flag cannot stay set from this call.
                Constants.dblckIsSystemInformationSyncInProgress = false;
                Constants.dblckStrSystemInformationRecentSyncStartTime = string.Empty;
            }
            return await AsyncDB.Table<SystemInformation>().CountAsync();
        }

        public async Task<Boolean> IsItemsModifiedSinceLastSync()
        {
            Boolean IsModified = false;

            try
            {
                // The base URL is used as is, followed by the modified-since clause and the
                // last-sync time wrapped in single quotes.
                string strURL = Constants.SystemInformationURL + Constants.strIsModifiedSinceLastSyncDateTime + "'" + Constants.strLastSyncDateTime + "'";
                SystemInformationData data = null;
                if (Constants.IsAuthenticationRequiredForACM)
                {
                    data = JsonConvert.DeserializeObject<SystemInformationData>(await SPOnlineRESTAPI.GetDataAsString(strURL));
                }
                else
                {
                    data = JsonConvert.DeserializeObject<SystemInformationData>(await SPAnonymousRESTAPI.GetDataAsString(strURL));
                }

                // A null results array throws into the catch, so that case, like a failed request,
                // reports false.
                if (data.d != null)
                {
                    if (data.d.results.Length > 0)
                    {
                        IsModified = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return IsModified;
        }

        public async Task<int> DropTable()
        {
            // After the drop, queries on this instance fail until the table is created again,
            // which here only the constructor does.
            await AsyncDB.DropTableAsync<SystemInformation>();
            return await Task.FromResult(0);
        }

        #region IDisposable implementation

        bool disposed;
        readonly SafeHandle handle = new SafeFileHandle(IntPtr.Zero, false);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the handle field and closes SyncDB. AsyncDB stays open: sqlite-net shares its
        /// pooled connection with every other instance on this file.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    handle.Dispose();
                    SyncDB.Close();
                    disposed = true;
                }
            }
        }

        #endregion
    }
}
