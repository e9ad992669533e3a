/*
 * Keeps a local SQLite copy of the About App content in step with a remote JSON list. SyncItems
 * downloads the list, sets IsDelete=1 on every local row, writes each server item back through
 * SaveItemAsync, and then deletes the rows still flagged. A static in-progress flag and start time
 * in Constants stop a second sync from starting within 30 minutes of another one's start. Reads go
 * through a synchronous or an asynchronous connection, both opened on the same file path in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using SQLite;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class AboutAppDB : IDisposable
    {
        /// <summary>
        /// Asynchronous connection used by every Task-returning method, including table creation
        /// and the sync.
        /// </summary>
        private readonly SQLiteAsyncConnection AsyncDB;
        /// <summary>
        /// Synchronous connection used only by GetAllItems. The constructor reopens it once, and
        /// Dispose closes it.
        /// </summary>
        private readonly SQLiteConnection SyncDB;
        private string dbPath;
        SafeHandle handle = new SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Set only on a disposing call, so any later Dispose returns at once.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Errors from table creation are swallowed in both attempts, so construction does not fail
        /// on them. The second attempt reopens SyncDB with storeDateTimeAsTicks named explicitly
        /// and runs the create again, which does nothing when the table already exists.
        /// </summary>
        public AboutAppDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath, true);
            SyncDB = new SQLiteConnection(dbPath, true);
            try
            {
                // Wait() blocks the constructor until the create finishes, so the table is there
                // before any query method runs.
                AsyncDB.CreateTableAsync<AboutApp>().Wait();
            }
            catch (Exception ex)
            {
            }
            try
            {
                SyncDB.Dispose();
                SyncDB = new SQLiteConnection(dbPath, storeDateTimeAsTicks: true);
                AsyncDB.CreateTableAsync<AboutApp>().Wait();
            }
            catch (Exception ex)
            {
                //do nothing
            }
        }

        public List<AboutApp> GetAllItems()
        {
            return SyncDB.Query<AboutApp>("select * from AboutApp");
        }

        public Task<List<AboutApp>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<AboutApp>("select * from AboutApp");
        }

        public Task<List<AboutApp>> GetAllItemsByLocationAsync(string Location)
        {
            return AsyncDB.QueryAsync<AboutApp>("select * from AboutApp");
        }

        public Task<int> Count()
        {
            return AsyncDB.Table<AboutApp>().CountAsync();
        }

        /// <summary>
        /// Completes with null when no row has that ID.
        /// </summary>
        public Task<AboutApp> GetItemAsync(int id)
        {
            return AsyncDB.Table<AboutApp>()
            .Where(i => i.ID == id)
            .FirstOrDefaultAsync();
        }

        // save item or new items
        public Task<int> SaveItemAsync(AboutApp item)
        {
            // RecCount.Result blocks until the count query finishes, so the choice between update
            // and insert is made before anything is returned. ID is an int, so only digits go into
            // the SQL text.
            var RecCount = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM AboutApp where ID=" + item.ID.ToString());
            // Example: a row with ID 7 exists, the count is 1 and the item is updated; for an
            // unknown ID the count is 0 and it is inserted.
            if (RecCount != null && RecCount.Result > 0)
            {
                return AsyncDB.UpdateAsync(item);
            }
            else
            {
                return AsyncDB.InsertAsync(item);
            }
        }

        public Task<int> DeleteItemAsync(AboutApp item)
        {
            return AsyncDB.DeleteAsync(item);
        }

        public Task<int> RemoveDeltedItemsAsync()
        {
            // Run after the sync loop, this removes rows that MarkItemsDeleteAsync flagged and the
            // loop did not rewrite, which are items absent from the server response.
            return AsyncDB.ExecuteAsync("delete from AboutApp where IsDelete=1");
        }

        // before starting sync sets delete flag to all item.
        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update AboutApp set IsDelete=1");
        }

        /// <summary>
        /// Returns -1 when another sync holds the lock. Otherwise it returns the table's row count
        /// after the attempt, whether the attempt succeeded or not.
        /// </summary>
        public async Task<int> SyncItems()
        {
            //Avoid DB lock	
            if (Constants.dblckIsAboutAppSyncInProgress && !string.IsNullOrEmpty(Constants.dblckStrAboutAppRecentSyncStartTime))
            {
                // The start time is written with DateTime.Now.ToString() and read back with
                // DateTime.Parse, both in the current culture. Example: a sync that started 20
                // minutes ago blocks this call; at 31 minutes the flag counts as stale and the
                // sync runs.
                if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrAboutAppRecentSyncStartTime)).TotalMinutes < 30)
                {
                    LogAppException.Add(dbPath, "AboutAppDB", "Avoided db lock", "SyncItems", "Flag -- > " + Constants.dblckIsAboutAppSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrAboutAppRecentSyncStartTime);
                    return -1;
                }
            }

            try
            {
                // The lock is set before the first await, so a caller that arrives during the
                // download sees it.
                Constants.dblckIsAboutAppSyncInProgress = true;
                Constants.dblckStrAboutAppRecentSyncStartTime = DateTime.Now.ToString();
                AboutAppData SPCData = null;
                AboutApp item = null;

                //Check whether the About App URL requires authentication
                Task<string> apiResponseTask;
                // The same URL is fetched through the authenticated client or the anonymous one,
                // depending on this flag.
                if (Constants.IsAuthenticationRequiredForACM)
                {
                    apiResponseTask = SPOnlineRESTAPI.GetDataAsString(Constants.AboutAppURL);
                }
                else
                {
                    apiResponseTask = SPAnonymousRESTAPI.GetDataAsString(Constants.AboutAppURL);
                }

                // Awaits the download. Any network or parse failure ends in the empty catch,
                // and the method still returns the row count.
                SPCData = JsonConvert.DeserializeObject<AboutAppData>(await apiResponseTask);
                // Rows are only marked once d.results is present. A missing results list leaves
                // existing rows untouched, but an empty array clears the table.
                if (SPCData.d != null && SPCData.d.results != null)
                {
                    await MarkItemsDeleteAsync();
                    foreach (AboutAppJSONItem dItem in SPCData.d.results)
                    {
                        item = new AboutApp();
                        item.ID = dItem.ID;

                        // Only these three entities are turned back into characters; any other
                        // encoded text stays as it is.
                        dItem.Content = dItem.Content.Replace("&quot;", "\"");
                        dItem.Content = dItem.Content.Replace("&#58;", ":");
                        dItem.Content = dItem.Content.Replace("&#160;", " ");
                        item.Content = dItem.Content;

                        // Each save is awaited, so rows are written one at a time in server order.
                        await SaveItemAsync(item);
                    }
                    await RemoveDeltedItemsAsync();
                }
            }
            catch (Exception eException)
            {
            }
            finally
            {
                // The finally clears the lock on every path, including exceptions, so the next
                // call is not held back for 30 minutes.
                Constants.dblckIsAboutAppSyncInProgress = false;
                Constants.dblckStrAboutAppRecentSyncStartTime = string.Empty;
            }
            return await AsyncDB.Table<AboutApp>().CountAsync();
        }

        /// <summary>
        /// Drops the table and returns 0. In this class, only the constructor creates the table
        /// again.
        /// </summary>
        public async Task<int> DropTable()
        {
            await AsyncDB.DropTableAsync<AboutApp>();
            return await Task.FromResult(0);
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the handle and closes SyncDB only when disposing is true. The disposed flag
        /// turns repeated calls into no-ops.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                handle.Dispose();
                SyncDB.Close();
                disposed = true;
            }
        }
    }
}
