/*
 * Gives callers stored NewsSettingItem rows at one database path. It offers a synchronous read of
 * current rows, an async sync followed by a read from the same NewsSettingsDB, and a table drop.
 * Each method creates its own DB object on dbPath in a using block and disposes it before
 * returning. Calls share nothing but the path.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class NewsSettingsViewModel : IDisposable
    {
        private bool disposed;
        private string dbPath = string.Empty;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Keeps the path; nothing is opened here.
        /// </summary>
        public NewsSettingsViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        #region "Read"
        public List<NewsSettingItem> GetAllCurrentItems()
        {
            List<NewsSettingItem> items;
            using (var itemDB = new NewsSettingsDB(dbPath))
            {
                items = itemDB.GetAllItems();
            }
            return items;
        }
        #endregion
        #region "Sync"
        public async Task<List<NewsSettingItem>> GetAllIncrementalItemsAsync()
        {
            using (var newssettingsDB = new NewsSettingsDB(dbPath))
            {
                // Must finish before GetAllItemsAsync so the returned list includes synced rows;
                // both complete before disposal.
                await newssettingsDB.SyncItems();
                return await newssettingsDB.GetAllItemsAsync();
            }
        }
        #endregion
        #region "Delete"
        public async Task<int> DeleteAllRowsAsync()
        {
            using (var newssettingsDB = new NewsSettingsDB(dbPath))
            {
                await newssettingsDB.DropTable();
            }
            // Always 0, regardless of what DropTable did.
            return await Task.FromResult(0);
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true, the handle is disposed once and the flag set; with false, nothing
        /// is released.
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
