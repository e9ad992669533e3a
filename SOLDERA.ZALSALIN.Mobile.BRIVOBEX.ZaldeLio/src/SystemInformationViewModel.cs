/*
 * Serves system-information rows from a SQLite file at a fixed path. Each call opens a
 * SystemInformationDB, reads, syncs and then reads, or drops the table, and disposes it on return.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class SystemInformationViewModel : IDisposable
    {
        bool disposed = false;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);

        private string dbPath = string.Empty;
        public SystemInformationViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        public List<SystemInformation> GetAllCurrentItems()
        {
            using (SystemInformationDB systemInfoDB = new SystemInformationDB(dbPath))
            {
                return systemInfoDB.GetAllItems();
            }
        }

        public async Task<List<SystemInformation>> GetAllIncrementalItemsAsync()
        {
            using (SystemInformationDB systemInfoDB = new SystemInformationDB(dbPath))
            {
                // The sync completes before GetAllItemsAsync runs on the same connection, so the
                // returned rows follow the sync.
                await systemInfoDB.SyncItems();

                return await systemInfoDB.GetAllItemsAsync();
            }
        }

        public async Task<int> DeleteAllRowsAsync()
        {
            using (SystemInformationDB systemInfoDB = new SystemInformationDB(dbPath))
            {
                // DropTable finishes before the connection is disposed; 0 is then returned.
                await systemInfoDB.DropTable();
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
            // Stops a second call from disposing the handle again.
            if (disposed)
                return;

            if (disposing)
            {
                handle.Dispose();
                disposed = true;
            }
        }
    }
}
