/*
 * Exposes stored AppFeedback rows at one database path through a synchronous read of current rows
 * and an async sync-then-read. The async path passes an OS string to the sync step. Each call
 * opens and disposes its own AppFeedbackDB on dbPath.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class AppFeedbackViewModel : IDisposable
    {
        private bool disposed;
        private string dbPath = string.Empty;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Stores the path only; no database is touched here.
        /// </summary>
        public AppFeedbackViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        #region "Read"
        public List<AppFeedback> GetAllCurrentItems()
        {
            List<AppFeedback> items;
            using (var itemDB = new AppFeedbackDB(dbPath))
            {
                items = itemDB.GetAllItems();
            }
            return items;
        }
        #endregion
        #region "Sync"
        public async Task<List<AppFeedback>> GetAllIncrementalItemsAsync(string OS)
        {
            using (var aboutapp = new AppFeedbackDB(dbPath))
            {
                // The OS argument is forwarded unchanged to SyncItems. The read that follows takes
                // no OS argument, and it is awaited before the using disposes the DB.
                await aboutapp.SyncItems(OS);
                return await aboutapp.GetAllItemsAsync();
            }
        }
        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the handle once when disposing is true; otherwise it does nothing.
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
                disposed = true;
            }
        }
    }
}
