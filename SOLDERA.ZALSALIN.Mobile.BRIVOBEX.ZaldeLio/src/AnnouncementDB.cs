using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    #region Database Class

    /// <summary>
    /// Local store for announcements in one SQLite file, opened through both an async and a sync
    /// connection on the same path.
    /// </summary>
    public class AnnouncementDB: IDisposable
    {
        SQLiteAsyncConnection AsyncDB; //Asynchronous Database Connection
        SQLiteConnection SyncDB; //Synchronous Database Connection
        string dbPath;

        public AnnouncementDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath);
            SyncDB = new SQLiteConnection(dbPath);

            // Errors from creating the table are swallowed, so a failed create only shows up on
            // the first query.
            try
            {
                AsyncDB.CreateTableAsync<Announcement>().Wait();
            }
            catch (Exception ex)
            {
            }

            try
            {
                SyncDB.Dispose();
                SyncDB = new SQLiteConnection(dbPath);
                AsyncDB.CreateTableAsync<Announcement>().Wait();
            }
            catch (System.Exception ex)
            {
            }
        }

        public List<Announcement> GetAllItems()
        {
            // Rows come back in feed order because SyncItems numbers them by their position in the
            // response.
            return SyncDB.Query<Announcement>("select * from Announcement order by SequenceNumber");
        }
        public Task<List<Announcement>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<Announcement>("select * from Announcement order by SequenceNumber");
        }

        public Task<int> Count()
        {
            return AsyncDB.Table<Announcement>().CountAsync();
        }

        public Task<int> SaveItemAsync(Announcement item)
        {
            return AsyncDB.InsertAsync(item);
        }

        public Task<int> DeleteItemAsync(Announcement item)
        {
            return AsyncDB.DeleteAsync(item);
        }

        public Task<int> DeleteAllItems()
        {
            return AsyncDB.ExecuteAsync("delete from Announcement");
        }

        public Task<int> RemoveDeltedItemsAsync()
        {
            return AsyncDB.ExecuteAsync("delete from Announcement where IsDelete=1");
        }
        /// <summary>
        /// Flags every row. RemoveDeltedItemsAsync then deletes only the rows that are still
        /// flagged.
        /// </summary>
        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update Announcement set IsDelete=1");
        }

        /// <summary>
        /// Replaces the whole table with the current feed. Returns the row count afterwards, or -1
        /// when another announcement sync started less than 30 minutes ago.
        /// </summary>
        public async Task<int> SyncItems()
        {
            // The guard applies only when both the flag and a start time are set. A start time
            // older than 30 minutes counts as stale. Example: with a sync started at 10:00, a call
            // at 10:20 is skipped and a call at 10:31 runs.
            if (Constants.dblckIsAnnouncementSyncInProgress && !string.IsNullOrEmpty(Constants.dblckStrAnnouncementRecentSyncStartTime))
            {
                if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrAnnouncementRecentSyncStartTime)).TotalMinutes < 30)
                {
                    LogAppException.Add(dbPath, "AnnouncementDB", "Avoided db lock", "SyncItems", "Flag -- > " + Constants.dblckIsAnnouncementSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrAnnouncementRecentSyncStartTime);
                    return -1;
                }
            }
            try
            {
                Constants.dblckIsAnnouncementSyncInProgress = true;
                // The time is written with DateTime.ToString and read back with DateTime.Parse,
                // both in the current culture.
                Constants.dblckStrAnnouncementRecentSyncStartTime = DateTime.Now.ToString();

                List<AnnouncementJsonItem> AnnouncementJSONItems;
                try
                {
                    AnnouncementJSONItems = JsonConvert.DeserializeObject<List<AnnouncementJsonItem>>(await SPAnonymousRESTAPI.GetDataAsString(Constants.AnnouncementURL));
                    
                    if (AnnouncementJSONItems != null)
                    {
                        // Wiped only once the new list is in hand, so a failed fetch keeps the old rows.
                        await DeleteAllItems();
                        int SequenceNumber = 0;
                        foreach (var item in AnnouncementJSONItems)
                        {
                            // A failed insert skips only that item.
                            try
                            {
                                Announcement announcement = new Announcement();
                                announcement.HTMLContent = item.announcementHTML;
                                announcement.SequenceNumber = SequenceNumber;
                                await SaveItemAsync(announcement);
                            }
                            catch { }
                            // This is incremented even when the insert failed, so numbers keep
                            // feed positions and may have gaps.
                            SequenceNumber++;
                        }
                    }
                }
                catch (Exception)
                {
                }

                // The flag is cleared on both paths so the next sync isn't held off for 30
                // minutes.
                Constants.dblckIsAnnouncementSyncInProgress = false;
                Constants.dblckStrAnnouncementRecentSyncStartTime = string.Empty;
            }
            catch (Exception ex)
            {
                Constants.dblckIsAnnouncementSyncInProgress = false;
                Constants.dblckStrAnnouncementRecentSyncStartTime = string.Empty;
            }
            
            return await AsyncDB.Table<Announcement>().CountAsync();
        }
        
        public async Task<int> DropTable()
        {
            await AsyncDB.DropTableAsync<Announcement>();
            // Always 0.
            return await Task.FromResult(0);
        }
        #region IDisposable Support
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
