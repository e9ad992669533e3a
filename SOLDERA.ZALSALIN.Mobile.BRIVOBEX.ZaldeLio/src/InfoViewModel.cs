/*
 * Gives callers stored Info rows at one database path. It offers a synchronous read of all rows, a
 * lookup by name, an async sync-then-read and a table drop. Every method creates its own InfoDB on
 * dbPath inside a using block and disposes it before returning. Dispose only releases a handle
 * held by the view model.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class InfoViewModel : IDisposable
    {
        private bool disposed;
        private string dbPath = string.Empty;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Keeps the path; no check or open happens here.
        /// </summary>
        public InfoViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        #region "Read"
        public List<Info> GetAllCurrentItems()
        {
            List<Info> items;
            using (var itemDB = new InfoDB(dbPath))
            {
                items = itemDB.GetAllItems();
            }
            return items;
        }

        /// <summary>
        /// The name goes to GetInfoByName as given, and its result, including a no-match result, is
        /// returned unchanged.
        /// </summary>
        public Info GetInfoByName(string Name)
        {
            Info item;
            using (var itemDB = new InfoDB(dbPath))
            {
                item = itemDB.GetInfoByName(Name);
            }
            return item;
        }
        #endregion
        #region "Sync"
        public async Task<List<Info>> GetAllIncrementalItemsAsync()
        {
            // The local is named after its type; calls below go through this instance.
            using (var InfoDB = new InfoDB(dbPath))
            {
                // Must finish before the read so the returned list includes synced rows.
                await InfoDB.SyncItems();
                return await InfoDB.GetAllItemsAsync();
            }
        }
        #endregion
        #region "Delete"
        public async Task<int> DeleteAllRowsAsync()
        {
            using (var infoDB = new InfoDB(dbPath))
            {
                await infoDB.DropTable();
            }
            // Always 0; DropTable's exceptions propagate instead.
            return await Task.FromResult(0);
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The handle is disposed once when disposing is true; repeat calls return at the guard.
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
