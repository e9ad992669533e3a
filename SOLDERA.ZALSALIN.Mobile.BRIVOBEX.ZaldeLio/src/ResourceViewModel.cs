/*
 * Serves resource rows from a SQLite file at a fixed path. Each call opens a ResourceDB, does one
 * read, a sync followed by a full read, or a table drop, and disposes it before returning.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite;
using System.Net.Http;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class ResourceViewModel: IDisposable
    {
        bool disposed = false;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);

        private string dbPath = string.Empty;
        public ResourceViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        public List<Resource> GetAllCurrentItems()
        {
            using (ResourceDB resourceDB = new ResourceDB(dbPath))
            {
                return resourceDB.GetAllItems();
            }
        }

        /// <summary>
        /// Passes the name straight to ResourceDB and returns its result unchanged.
        /// </summary>
        public Resource GetResourceByName(string Name)
        {
            using (ResourceDB resourceDB = new ResourceDB(dbPath))
            {
                return resourceDB.GetResourceByName(Name);
            }
        }

        public async Task<List<Resource>> GetAllIncrementalItemsAsync()
        {
            using (ResourceDB ResourceDB = new ResourceDB(dbPath))
            {
                // The sync must finish before GetAllItemsAsync runs on the same ResourceDB, so the
                // returned list includes what it stored.
                await ResourceDB.SyncItems();

                return await ResourceDB.GetAllItemsAsync();
            }
        }

        public async Task<int> DeleteAllRowsAsync()
        {
            using (ResourceDB resourceDB = new ResourceDB(dbPath))
            {
                // Returns 0 after the drop completes; exceptions from DropTable reach the caller.
                await resourceDB.DropTable();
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
            // Once disposed is true, later calls do nothing.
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
