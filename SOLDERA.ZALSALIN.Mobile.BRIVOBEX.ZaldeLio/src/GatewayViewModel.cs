/*
 * Gives callers stored Gateway rows at one database path. It offers a synchronous read of all
 * rows, a lookup by name, an async sync-then-read and a table drop. Each method opens a GatewayDB
 * on dbPath in a using block, makes its call and disposes the object before returning. Calls share
 * nothing but the path.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class GatewayViewModel : IDisposable
    {
        private bool disposed;
        private string dbPath = string.Empty;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Stores the path only.
        /// </summary>
        public GatewayViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        #region "Read"
        public List<Gateway> GetAllCurrentItems()
        {
            List<Gateway> items;
            using (var itemDB = new GatewayDB(dbPath))
            {
                items = itemDB.GetAllItems();
            }
            return items;
        }

        /// <summary>
        /// Returns GetGatewayByName's result unchanged, including its result when no row matches.
        /// </summary>
        public Gateway GetGatewayByName(string Name)
        {
            Gateway item;
            using (var itemDB = new GatewayDB(dbPath))
            {
                item = itemDB.GetGatewayByName(Name);
            }
            return item;
        }
        #endregion
        #region "Sync"
        public async Task<List<Gateway>> GetAllIncrementalItemsAsync()
        {
            using (var GatewayDB = new GatewayDB(dbPath))
            {
                // The sync runs before the read on the same instance, and both complete while the
                // DB is still open.
                await GatewayDB.SyncItems();
                return await GatewayDB.GetAllItemsAsync();
            }
        }
        #endregion
        #region "Delete"
        public async Task<int> DeleteAllRowsAsync()
        {
            using (var gatewayDB = new GatewayDB(dbPath))
            {
                await gatewayDB.DropTable();
            }
            // Always 0; exceptions from DropTable propagate.
            return await Task.FromResult(0);
        }

        #endregion
        
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the handle once when disposing is true; later calls return at the guard.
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
