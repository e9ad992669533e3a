/*
 * Gives callers stored Location rows at one database path. It offers a synchronous read of all
 * rows, a lookup by name, an async sync-then-read and a table drop. Each method opens a LocationDB
 * on dbPath in a using block and disposes it before returning. No connection is kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class LocationViewModel : IDisposable
    {
        private bool disposed;
        private string dbPath = string.Empty;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Stores the path only.
        /// </summary>
        public LocationViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        #region "Read"
        public List<Location> GetAllCurrentItems()
        {
            List<Location> items;
            using (var itemDB = new LocationDB(dbPath))
            {
                items = itemDB.GetAllItems();
            }
            return items;
        }

        /// <summary>
        /// Returns a Location found through GetLocationByName. The result for a missing name is
        /// whatever that call returns.
        /// </summary>
        public Location GetLoctionByName(string Name)
        {
            Location item;
            using (var itemDB = new LocationDB(dbPath))
            {
                item = itemDB.GetLocationByName(Name);
            }
            return item;
        }
        #endregion
        #region "Sync"
        public async Task<List<Location>> GetAllIncrementalItemsAsync()
        {
            // The local is named after its type; both awaits below use this instance.
            using (var LocationDB = new LocationDB(dbPath))
            {
                // The sync finishes before the read, and both complete before the using disposes
                // the DB.
                await LocationDB.SyncItems();
                return await LocationDB.GetAllItemsAsync();
            }
        }
        #endregion
        #region "Delete"
        public async Task<int> DeleteAllRowsAsync()
        {
            using (var locationDB = new LocationDB(dbPath))
            {
                await locationDB.DropTable();
            }
            // Always 0, whatever DropTable did.
            return await Task.FromResult(0);
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true, the handle is released once; with false, nothing changes.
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
