/*
 * Syncs a local SQLite Training table with a remote REST list and reads it back in SequenceNumber
 * order. SyncItems takes a shared flag in Constants under a static lock and proceeds only if
 * IsItemsModifiedSinceLastSync reports a change. It then marks all rows deleted, rebuilds each
 * fetched item as a Training row with its downloaded icon, saves it through SaveItemAsync to clear
 * the mark, and deletes whatever is still marked. Readers and the sync share one file path,
 * through SyncDB for blocking calls and AsyncDB for tasks.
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
    public class TrainingDB : IDisposable
    {
        readonly SQLiteAsyncConnection AsyncDB;
        readonly SQLiteConnection SyncDB;
        string dbPath;
        /// <summary>
        /// Static across instances; held only while the in-progress flag is tested and set, never
        /// across an await.
        /// </summary>
        private static readonly object syncFlagLock = new object();

        public TrainingDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath);
            SyncDB = new SQLiteConnection(dbPath);
            try
            {
                AsyncDB.CreateTableAsync<Training>().Wait();
            }
            catch (Exception)
            {
            }

            // SyncDB is swapped for a new connection before the table creation is retried. Both
            // tries swallow exceptions, so a failed setup shows up only in the first query.
            try
            {
                SyncDB.Dispose();
                SyncDB = new SQLiteConnection(dbPath);
                AsyncDB.CreateTableAsync<Training>().Wait();
            }
            catch (Exception)
            {
            }
        }

        public List<Training> GetAllItems()
        {
            // All rows, including any left marked IsDelete=1 by an interrupted sync.
            return SyncDB.Query<Training>("select * from Training order by SequenceNumber");
        }

        public Training GetTrainingByName(string Name)
        {
            // Exact Title comparison, returning null when nothing matches.
            return SyncDB.Table<Training>().Where(i => i.Title == Name).FirstOrDefault();
        }

        public Task<List<Training>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<Training>("select * from Training  order by SequenceNumber");
        }

        public Task<int> Count()
        {
            return AsyncDB.Table<Training>().CountAsync();
        }

        public Task<Training> GetItemAsync(int id)
        {
            return AsyncDB.Table<Training>().Where(i => i.ID == id).FirstOrDefaultAsync();
        }

        public Task<int> SaveItemAsync(Training item)
        {
            // Update or insert is chosen by an ID count whose Result is awaited synchronously.
            // Either way IsDelete becomes 0, so SyncItems keeps this row; IsNew is 1 only when the
            // row is inserted here.
            Task<int> ret = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM Training where ID=" + item.ID);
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

        public Task<int> DeleteItemAsync(Training item)
        {
            return AsyncDB.DeleteAsync(item);
        }

        public Task<int> RemoveDeltedItemsAsync()
        {
            return AsyncDB.ExecuteAsync("delete from Training where IsDelete=1");
        }

        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update Training set IsDelete=1");
        }

        public async Task<int> SyncItems()
        {
            // Another sync stops this one only if its start time is under 30 minutes old. A start
            // 20 minutes ago returns -1; a start 50 minutes ago is overridden. An empty start time
            // does not block either.
            lock (syncFlagLock)
            {
            if (Constants.dblckIsTrainingSyncInProgress)
            {
                if (!String.IsNullOrEmpty(Constants.dblckStrTrainingRecentSyncStartTime))
                {
                    if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrTrainingRecentSyncStartTime)).TotalMinutes < 30)
                    {
                        LogAppException.Add(this.dbPath, "TrainingDB", "Avoided db lock", "SyncItems",
                            "Flag -- > " + Constants.dblckIsTrainingSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrTrainingRecentSyncStartTime);
                        return -1;
                    }
                }
            }
                Constants.dblckIsTrainingSyncInProgress = true;
                Constants.dblckStrTrainingRecentSyncStartTime = DateTime.Now.ToString();
            }
            try
            {

                // The change check runs after the flag is set, so the check itself is
                // guarded.
                if (await IsItemsModifiedSinceLastSync())
                {
                    // Marking comes before the fetch, so trainings missing from the new list are
                    // deleted at the end. A throw anywhere later skips that delete and leaves the
                    // marks in place.
                    await MarkItemsDeleteAsync();

                    TrainingData data = null;
                    if (Constants.IsAuthenticationRequiredForACM)
                    {
                        data = JsonConvert.DeserializeObject<TrainingData>(await SPOnlineRESTAPI.GetDataAsString(Constants.TrainingURL));
                    }
                    else
                    {
                        data = JsonConvert.DeserializeObject<TrainingData>(await SPAnonymousRESTAPI.GetDataAsString(Constants.TrainingURL));
                    }

                    if (data.d != null && data.d.results != null)
                    {
                        foreach (TrainingJsonItem item in data.d.results)
                        {
                            Training C = new Training();
                            C.ID = item.ID;
                            C.Title = item.Title;
                            C.SequenceNumber = item.Sequence_x0020_Number;
                            C.RedirectURL = item.RedirectURL.Url;
                            // A missing IconURL is stored as an empty string rather than null.
                            C.IconURL = item.IconURL != null ? item.IconURL.Url : "";

                            // Each icon is fetched with its own HttpClient. Any download error,
                            // including a null IconURL, leaves IconByte unset without stopping the
                            // loop.
                            try
                            {
                                using (var client = new HttpClient())
                                {
                                    C.IconByte = await client.GetByteArrayAsync(item.IconURL.Url);
                                }
                            }
                            catch (Exception)
                            {
                            }
                            await SaveItemAsync(C);
                        }
                        // Runs only when results is non-null. An empty results array therefore
                        // deletes every row, while a null d keeps all rows marked.
                        await RemoveDeltedItemsAsync();
                    }
                }
                else
                {
                    // Unchanged remote data gives -1 and leaves the table as it was; the finally
                    // block still runs.
                    return -1;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on every path after the claim, so a failed or skipped sync does not hold
                // the flag for the 30-minute window.
                Constants.dblckIsTrainingSyncInProgress = false;
                Constants.dblckStrTrainingRecentSyncStartTime = string.Empty;
            }
            // Returned on both completion and a swallowed error, so a count is not proof that the
            // sync succeeded.
            return await AsyncDB.Table<Training>().CountAsync();
        }

        public async Task<Boolean> IsItemsModifiedSinceLastSync()
        {
            Boolean IsModified = false;

            try
            {
                // Dropping the IsActive filter text makes trainings that became inactive count as
                // modified too. The modified-since clause and the last-sync time in single quotes
                // are appended.
                string strURL = Constants.TrainingURL.Replace("&$Filter=IsActive eq 1", "") +
                                Constants.strIsModifiedSinceLastSyncDateTime + "'" + Constants.strLastSyncDateTime + "'";
                TrainingData data = null;
                if (Constants.IsAuthenticationRequiredForACM)
                {
                    data = JsonConvert.DeserializeObject<TrainingData>(await SPOnlineRESTAPI.GetDataAsString(strURL));
                }
                else
                {
                    data = JsonConvert.DeserializeObject<TrainingData>(await SPAnonymousRESTAPI.GetDataAsString(strURL));
                }

                // Only a non-empty results array yields true. Null results or a failed request end
                // up in the catch and return false.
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
            // The task yields 0 after the drop completes; nothing here recreates the table except
            // a new TrainingDB.
            await AsyncDB.DropTableAsync<Training>();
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
