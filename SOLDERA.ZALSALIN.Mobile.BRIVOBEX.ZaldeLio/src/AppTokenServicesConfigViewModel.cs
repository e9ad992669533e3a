/*
 * Exposes stored AppTokenServicesConfig rows at one database path. Callers get either the rows
 * already held locally, read synchronously, or an async sync followed by a read from the same
 * AppTokenServicesConfigDB. Each call creates its own DB object on dbPath and disposes it before
 * returning.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class AppTokenServicesConfigViewModel : IDisposable
    {
        private bool disposed;
        private string dbPath = string.Empty;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Stores the path; nothing is opened until a method runs.
        /// </summary>
        public AppTokenServicesConfigViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        #region "Read"
        public List<AppTokenServicesConfig> GetAllCurrentItems()
        {
            List<AppTokenServicesConfig> items;
            using (var itemDB = new AppTokenServicesConfigDB(dbPath))
            {
                items = itemDB.GetAllItems();
            }
            return items;
        }
        #endregion
        #region "Sync"
        public async Task<List<AppTokenServicesConfig>> GetAllIncrementalItemsAsync()
        {
            using (var aboutapp = new AppTokenServicesConfigDB(dbPath))
            {
                // The sync and the read share this one instance, and both are awaited before
                // disposal at the end of the using.
                await aboutapp.SyncItems();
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
        /// Releases the handle only when disposing is true; repeat calls return at the guard.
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
