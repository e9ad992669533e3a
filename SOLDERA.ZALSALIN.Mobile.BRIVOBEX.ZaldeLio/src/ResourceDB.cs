/*
 * Keeps a local SQLite Resource table in step with a remote REST list and serves it to readers.
 * SyncItems claims a shared in-progress flag in Constants under a static lock. It then asks
 * IsItemsModifiedSinceLastSync whether anything changed since Constants.strLastSyncDateTime, marks
 * every row deleted, upserts each fetched item through SaveItemAsync (which clears the mark), and
 * removes rows still marked. Synchronous reads use SyncDB, task-based ones use AsyncDB, and both
 * are opened on the same path.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;
using Newtonsoft.Json;
using SQLite;
using System.Net.Http;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class ResourceDB : IDisposable
    {
        readonly SQLiteAsyncConnection AsyncDB;
        readonly SQLiteConnection SyncDB;
        string dbPath;
        /// <summary>
        /// Static, so one lock covers every ResourceDB instance. It guards only the check-and-set
        /// of the sync flag, not the sync that follows.
        /// </summary>
        private static readonly object syncFlagLock = new object();

        public ResourceDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath);
            SyncDB = new SQLiteConnection(dbPath);
            try
            {
                AsyncDB.CreateTableAsync<Resource>().Wait();
            }
            catch (Exception)
            {
            }

            // Table creation is tried again after SyncDB is replaced by a fresh connection, so
            // that connection opens after the first CreateTableAsync has run. Failures in either
            // try are swallowed, so a missing table only shows up in later queries.
            try
            {
                SyncDB.Dispose();
                SyncDB = new SQLiteConnection(dbPath);
                AsyncDB.CreateTableAsync<Resource>().Wait();
            }
            catch (Exception)
            {
            }
        }

        public List<Resource> GetAllItems()
        {
            return SyncDB.Query<Resource>("select * from Resource order by SequenceNumber");
        }

        public Resource GetResourceByName(string Name)
        {
            return SyncDB.Table<Resource>().Where(i => i.Title == Name).FirstOrDefault();
        }

        public Task<List<Resource>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<Resource>("select * from Resource  order by SequenceNumber");
        }

        public Task<int> Count()
        {
            return AsyncDB.Table<Resource>().CountAsync();
        }

        public Task<Resource> GetItemAsync(int id)
        {
            return AsyncDB.Table<Resource>().Where(i => i.ID == id).FirstOrDefaultAsync();
        }

        public Task<int> SaveItemAsync(Resource item)
        {
            // Chooses update or insert by counting rows with this ID, waiting on the count's
            // Result before choosing. Both paths set IsDelete to 0, which is what spares a
            // re-fetched row from RemoveDeltedItemsAsync during a sync. IsNew is 1 only for rows
            // inserted now.
            Task<int> ret = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM Resource where ID=" + item.ID);
            if (ret != null && ret.Result > 0)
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

        public Task<int> DeleteItemAsync(Resource item)
        {
            return AsyncDB.DeleteAsync(item);
        }

        public Task<int> RemoveDeltedItemsAsync()
        {
            return AsyncDB.ExecuteAsync("delete from Resource where IsDelete=1");
        }

        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update Resource set IsDelete=1");
        }

        public async Task<int> SyncItems()
        {
            // A running sync blocks this one only while its recorded start time is under 30
            // minutes old. A flag stamped 10 minutes ago returns -1; one stamped 45 minutes ago is
            // taken over. A set flag with an empty time string also lets this call proceed.
            lock (syncFlagLock)
            {
            if (Constants.dblckIsResourceSyncInProgress)
            {
                if (!String.IsNullOrEmpty(Constants.dblckStrResourceRecentSyncStartTime))
                {
                    if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrResourceRecentSyncStartTime)).TotalMinutes < 30)
                    {
                        LogAppException.Add(this.dbPath, "ResourceDB", "Avoided db lock", "SyncItems",
                            "Flag -- > " + Constants.dblckIsResourceSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrResourceRecentSyncStartTime);
                        return -1;
                    }
                }
            }
                Constants.dblckIsResourceSyncInProgress = true;
                Constants.dblckStrResourceRecentSyncStartTime = DateTime.Now.ToString();
            }
            try
            {

                // The change check runs after the flag is set, so the check itself is
                // guarded.
                if (await IsItemsModifiedSinceLastSync())
                {
                    // Marking before the fetch lets items missing from the new list be deleted at
                    // the end. If the fetch or parsing throws, the catch skips removal, and rows
                    // stay marked IsDelete=1 until a later sync re-saves them.
                    await MarkItemsDeleteAsync();

                    ResourceData data = null;
                    if (Constants.IsAuthenticationRequiredForACM)
                    {
                        data = JsonConvert.DeserializeObject<ResourceData>(await SPOnlineRESTAPI.GetDataAsString(Constants.ResourceURL));
                    }
                    else
                    {
                        data = JsonConvert.DeserializeObject<ResourceData>(await SPAnonymousRESTAPI.GetDataAsString(Constants.ResourceURL));
                    }

                    if (data.d != null && data.d.results != null)
                    {
                        foreach (ResourceJsonItem item in data.d.results)
                        {
                            Resource R = new Resource();
                            R.ID = item.ID;
                            R.Title = item.Title;
                            R.SequenceNumber = item.Sequence_x0020_Number;
                            R.RedirectURL = item.RedirectURL != null ? item.RedirectURL.Url : "";
                            R.IconURL = item.IconURL != null ? item.IconURL.Url : "";

                            // Icon bytes are downloaded per item with a new HttpClient. Any
                            // failure, including a null IconURL, leaves IconByte unset, and the
                            // item is still saved.
                            try
                            {
                                using (var client = new HttpClient())
                                {
                                    R.IconByte = await client.GetByteArrayAsync(item.IconURL.Url);
                                }
                            }
                            catch (Exception)
                            {
                            }

                            await SaveItemAsync(R);
                        }
                        // Reached only when results is non-null, so an empty array removes every
                        // row. A null d or results leaves all rows marked but kept.
                        await RemoveDeltedItemsAsync();
                    }
                }
                else
                {
                    // Nothing changed since the last sync time, so the table is untouched and -1
                    // is returned after the finally clears the flag.
                    return -1;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Clears the claim on every exit after it was made, so the next sync need not wait
                // out the 30-minute window.
                Constants.dblckIsResourceSyncInProgress = false;
                Constants.dblckStrResourceRecentSyncStartTime = string.Empty;
            }
            return await AsyncDB.Table<Resource>().CountAsync();
        }

        public async Task<Boolean> IsItemsModifiedSinceLastSync()
        {
            Boolean IsModified = false;

            try
            {
                // Removing the IsActive filter text lets items that became inactive also count as
                // changes. The modified-since clause and the last-sync time in single quotes are
                // then appended.
                string strURL = Constants.ResourceURL.Replace("&$Filter=IsActive eq 1", "") +
                                Constants.strIsModifiedSinceLastSyncDateTime + "'" + Constants.strLastSyncDateTime + "'";
                ResourceData data = null;
                if (Constants.IsAuthenticationRequiredForACM)
                {
                    data = JsonConvert.DeserializeObject<ResourceData>(await SPOnlineRESTAPI.GetDataAsString(strURL));
                }
                else
                {
                    data = JsonConvert.DeserializeObject<ResourceData>(await SPAnonymousRESTAPI.GetDataAsString(strURL));
                }

                // Any error, including a failed request or a null results array, yields false,
                // which SyncItems treats as nothing to sync.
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
            await AsyncDB.DropTableAsync<Resource>();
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
                    SyncDB.Dispose();
                    disposed = true;
                }
            }
        }

        #endregion
    }
}
