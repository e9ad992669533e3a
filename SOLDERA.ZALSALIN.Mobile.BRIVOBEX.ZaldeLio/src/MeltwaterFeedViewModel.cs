/*
 * Gives callers stored MeltwaterFeed rows at one database path. It offers a synchronous read of
 * current rows, an async path that awaits SyncItems and then reads from the same MeltwaterFeedDB,
 * and a table drop. Each method creates and disposes its own DB object on dbPath. The view model
 * keeps no open connection.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class MeltwaterFeedViewModel : IDisposable
    {
        private bool disposed;
        private string dbPath = string.Empty;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Keeps the path; database objects are created per call.
        /// </summary>
        public MeltwaterFeedViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        #region "Read"
        public List<MeltwaterFeed> GetAllCurrentItems()
        {
            List<MeltwaterFeed> items;
            using (var itemDB = new MeltwaterFeedDB(dbPath))
            {
                items = itemDB.GetAllItems();
            }
            return items;
        }

        #endregion
        #region "Sync"
        public async Task<List<MeltwaterFeed>> GetAllIncrementalItemsAsync()
        {
            using (var meltwaterFeedsDB = new MeltwaterFeedDB(dbPath))
            {
                // Awaited first so the following read sees what the sync wrote. The read is
                // awaited inside the using while the DB is still open.
                await meltwaterFeedsDB.SyncItems();
                return await meltwaterFeedsDB.GetAllItemsAsync();
            }
        }
        #endregion
        #region "Delete"
        public async Task<int> DeleteAllRowsAsync()
        {
            using (var meltwaterFeedsDB = new MeltwaterFeedDB(dbPath))
            {
                await meltwaterFeedsDB.DropTable();
            }
            // Always 0; exceptions from DropTable escape to the caller.
            return await Task.FromResult(0);
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Guarded so the handle is released at most once; a call with false does nothing.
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
