/*
 * Exposes stored AppOSSyncMode rows at one database path. It offers a synchronous read of current
 * rows and an async path that awaits SyncItems and then reads all rows from the same
 * AppOSSyncModeDB instance. Every call creates and disposes its own DB object on dbPath.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class AppOSSyncModeViewModel : IDisposable
    {
        private bool disposed;
        private string dbPath = string.Empty;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Keeps the path; opening happens per call.
        /// </summary>
        public AppOSSyncModeViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        #region "Read"
        public List<AppOSSyncMode> GetAllCurrentItems()
        {
            List<AppOSSyncMode> items;
            using (var itemDB = new AppOSSyncModeDB(dbPath))
            {
                items = itemDB.GetAllItems();
            }
            return items;
        }
        #endregion
        #region "Sync"
        public async Task<List<AppOSSyncMode>> GetAllIncrementalItemsAsync()
        {
            using (var itemDB = new AppOSSyncModeDB(dbPath))
            {
                // Must finish before the read so the returned list includes synced rows. Both
                // awaits complete before the using disposes itemDB.
                await itemDB.SyncItems();
                return await itemDB.GetAllItemsAsync();
            }
        }
        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Idempotent once disposing is true; with false, nothing is released.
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
