/*
 * Gives callers stored NewsFilterItem rows at one database path. It offers a synchronous read of
 * all rows, a lookup by channel title that reduces a list to one item, an async sync-then-read and
 * a table drop. Each method opens its own NewsFiltersDB on dbPath and disposes it before
 * returning.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class NewsFiltersViewModel : IDisposable
    {
        private bool disposed;
        private string dbPath = string.Empty;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Stores the path only.
        /// </summary>
        public NewsFiltersViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        #region "Read"
        public List<NewsFilterItem> GetAllCurrentItems()
        {
            List<NewsFilterItem> items;
            using (var itemDB = new NewsFiltersDB(dbPath))
            {
                items = itemDB.GetAllItems();
            }
            return items;
        }

        /// <summary>
        /// The DB lookup returns a list, and only its first element is returned. For example, with
        /// two matches, items[0] is returned and the second is ignored.
        /// </summary>
        public NewsFilterItem GetNewsFilterByChannelTitle(string ChannelTitle)
        {
            List<NewsFilterItem> items;
            NewsFilterItem item = null;
            using (var itemDB = new NewsFiltersDB(dbPath))
            {
                items = itemDB.GetNewsFilterByChannelTitle(ChannelTitle);
            }
            // A null list and an empty list both leave item null, so callers get null rather than
            // an exception.
            if ((items != null) && (items.Count > 0))
            {
                item = items[0];
            }
            return item;
        }
        #endregion
        #region "Sync"
        public async Task<List<NewsFilterItem>> GetAllIncrementalItemsAsync()
        {
            using (var newsfiltersDB = new NewsFiltersDB(dbPath))
            {
                // The sync completes before the read on the same open instance.
                await newsfiltersDB.SyncItems();
                return await newsfiltersDB.GetAllItemsAsync();
            }
        }
        #endregion
        #region "Delete"
        public async Task<int> DeleteAllRowsAsync()
        {
            using (var newsfiltersDB = new NewsFiltersDB(dbPath))
            {
                await newsfiltersDB.DropTable();
            }
            // Always 0; DropTable's exceptions propagate.
            return await Task.FromResult(0);
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The handle is released once when disposing is true; repeat calls return at the guard.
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
