/*
 * Gives callers stored GateInfo rows at one database path, either all rows or those for one
 * location. The same pair of methods exists for each: a synchronous local read and an async
 * version that awaits SyncItems first. Every call opens a fresh GateInfoDB on dbPath and disposes
 * it before returning. A drop method clears the table.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class GateInfoViewModel : IDisposable
    {
        private bool disposed;
        private string dbPath = string.Empty;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Keeps the path; DB objects are created per call.
        /// </summary>
        public GateInfoViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        #region "Read"
        public List<GateInfo> GetAllCurrentItems()
        {
            List<GateInfo> items;
            using (var itemDB = new GateInfoDB(dbPath))
            {
                items = itemDB.GetAllItems();
            }
            return items;
        }
        #endregion
        #region "Sync"
        public async Task<List<GateInfo>> GetAllIncrementalItemsAsync()
        {
            using (var gateInfoDB = new GateInfoDB(dbPath))
            {
                // Completes before the read so the returned list includes synced rows. Both awaits
                // finish before disposal.
                await gateInfoDB.SyncItems();
                return await gateInfoDB.GetAllItemsAsync();
            }
        }
        #endregion
        #region "Read"
        /// <summary>
        /// A local read only; it runs no sync before filtering by the location string.
        /// </summary>
        public List<GateInfo> GetAllCurrentItemsByLocation(string Location)
        {
            List<GateInfo> items;
            using (var itemDB = new GateInfoDB(dbPath))
            {
                items = itemDB.GetAllItemsByLocation(Location);
            }
            return items;
        }
        #endregion
        #region "Sync"
        public async Task<List<GateInfo>> GetAllIncrementalItemsByLocationAsync(string Location)
        {
            using (var gateInformationDB = new GateInfoDB(dbPath))
            {
                // The sync takes no location, so it is the same as the unfiltered method's sync.
                // Location narrows only the read after it.
                await gateInformationDB.SyncItems();
                return await gateInformationDB.GetAllItemsByLocationAsync(Location);
            }
        }
        #endregion
        #region "Delete"
        public async Task<int> DeleteAllRowsAsync()
        {
            using (var gateInfoDB = new GateInfoDB(dbPath))
            {
                await gateInfoDB.DropTable();
            }
            // Always yields 0, whatever DropTable did.
            return await Task.FromResult(0);
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A repeat call stops at the guard. A call with false does nothing.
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
