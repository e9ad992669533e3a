/*
 * Serves operating-status rows from a SQLite file at a fixed path. Each call opens its own
 * OperatingStatusDB and disposes it before returning, either reading rows, syncing from a status
 * URL and re-reading, or dropping the table.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite;
using System.Net.Http;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class OperatingStatusViewModel : IDisposable
    {
        bool disposed = false;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);

        private string dbPath = string.Empty;
        public OperatingStatusViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        public List<OperatingStatus> GetAllCurrentItems()
        {
            using (OperatingStatusDB operatingStatusDB = new OperatingStatusDB(dbPath))
            {
                return operatingStatusDB.GetAllItems();
            }
        }

        public List<OperatingStatus> GetAllCurrentItemsByHeading(string Heading)
        {
            using (OperatingStatusDB operatingStatusDB = new OperatingStatusDB(dbPath))
            {
                return operatingStatusDB.GetAllItemsByHeading(Heading);
            }
        }

        /// <summary>
        /// SyncItems is awaited before GetAllItemsAsync on the same connection, so the returned
        /// list is read after the sync; IsSyncSystemStatus defaults to false and is passed through
        /// unchanged.
        /// </summary>
        public async Task<List<OperatingStatus>> GetAllIncrementalItemsAsync(string StatusURL, bool IsSyncSystemStatus = false)
        {
            using (OperatingStatusDB OSDB = new OperatingStatusDB(dbPath))
            {
                await OSDB.SyncItems(StatusURL, IsSyncSystemStatus);

                return await OSDB.GetAllItemsAsync();
            }
        }

        /// <summary>
        /// Returns 0 once DropTable has completed; an exception from the drop reaches the caller
        /// instead.
        /// </summary>
        public async Task<int> DeleteAllRowsAsync()
        {
            using (OperatingStatusDB OSDB = new OperatingStatusDB(dbPath))
            {                
                await OSDB.DropTable();
            }
            return await Task.FromResult(0);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        // The bulk of the clean-up code is implemented in Dispose(bool)
        public virtual void Dispose(bool disposing)
        {
            // Repeat calls return here, so the handle is disposed only once.
            if (disposed)
                return;

            // Dispose(false) releases nothing and leaves disposed false.
            if (disposing)
            {
                handle.Dispose();
                disposed = true;
            }
        }
    }
}
