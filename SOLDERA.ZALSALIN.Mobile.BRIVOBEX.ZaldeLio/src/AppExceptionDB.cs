using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    #region Database Class

    /// <summary>
    /// Store for locally logged app exceptions, opened through both an async and a sync connection
    /// on the same file.
    /// </summary>
    public class AppExceptionDB : IDisposable
    {
        SQLiteAsyncConnection AsyncDB; //Asynchronous Database Connection
        SQLiteConnection SyncDB; //Synchronous Database Connection
        string dbPath;

        public AppExceptionDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath);
            SyncDB = new SQLiteConnection(dbPath);

            // Errors from creating the table are swallowed, so a failed create only shows up on
            // the first query.
            try
            {
                AsyncDB.CreateTableAsync<AppException>().Wait();
            }
            catch (Exception ex)
            {
                
            }

            try
            {
                SyncDB.Dispose();
                SyncDB = new SQLiteConnection(dbPath);
                AsyncDB.CreateTableAsync<AppException>().Wait();
            }
            catch (System.Exception ex)
            {

            }
        }

        public List<AppException> GetAllItems()
        {
            return SyncDB.Query<AppException>("select * from AppException");
        }
        public Task<List<AppException>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<AppException>("select * from AppException");
        }

        public int CountSync()
        {
            return SyncDB.Table<AppException>().Count();
        }

        public Task<int> CountAsync()
        {
            return AsyncDB.Table<AppException>().CountAsync();
        }

        public AppException GetItemByTimeOccured(string TimeOccured)
        {
            // Exact string match. Returns the first matching row, or null when none match.
            return SyncDB.Table<AppException>().Where(i => i.TimeOccured == TimeOccured).FirstOrDefault();
        }

        /// <summary>
        /// Only exceptions thrown while starting the insert are caught here, and they give -1. A
        /// failure inside the returned task surfaces when the task is awaited.
        /// </summary>
        public Task<int> SaveItemAsync(AppException item)
        {
            try
            {
                return AsyncDB.InsertAsync(item);
            }
            catch(Exception ex)
            {
                
            }

            return Task.FromResult(-1);
        }

        /// <summary>
        /// Synchronous insert guarded by its own in-progress flag. Returns 1 after an insert, and
        /// -1 when a guarded insert started less than 30 minutes ago or when the insert throws.
        /// </summary>
        public int SaveItemSync(AppException item)
        {
            if (Constants.dblckIsAppExceptionSyncInProgress && !string.IsNullOrEmpty(Constants.dblckStrAppExceptionRecentSyncStartTime))
            {
                // Same 30-minute rule as the sync methods: a flag left set by an interrupted
                // insert stops blocking once its start time is 30 minutes old.
                if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrAppExceptionRecentSyncStartTime)).TotalMinutes < 30)
                {
                    LogAppException.Add(dbPath, "AppExceptionDB", "Avoided db lock", "SyncItems", "Flag -- > " + Constants.dblckIsAppExceptionSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrAppExceptionRecentSyncStartTime);
                    return -1;
                }
            }

            try
            {
                Constants.dblckIsAppExceptionSyncInProgress = true;
                Constants.dblckStrAppExceptionRecentSyncStartTime = DateTime.Now.ToString();
                
                SyncDB.Insert(item);

                Constants.dblckIsAppExceptionSyncInProgress = false;
                Constants.dblckStrAppExceptionRecentSyncStartTime = string.Empty;

                return 1;
            }
            catch (Exception ex)
            {
                // Cleared on failure too, so later inserts aren't refused.
                Constants.dblckIsAppExceptionSyncInProgress = false;
                Constants.dblckStrAppExceptionRecentSyncStartTime = string.Empty;
            }

            return -1;
        }

        public Task<int> DeleteItemAsync(AppException item)
        {
            return AsyncDB.DeleteAsync(item);
        }

        public async Task<int> DropTable()
        {
            await AsyncDB.DropTableAsync<AppException>();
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
                    SyncDB?.Close();

                    // Note disposing has been done.
                    disposed = true;

                }
            }
        }

        #endregion
    }
    #endregion
}
