/*
 * Gives callers stored Glossary rows at one database path. Local reads return the full rows, an
 * index view, or one entry by page id or title. Two async methods run a sync step only, and one
 * synchronous method syncs a single entry by page id and returns it. Each method opens a
 * GlossaryDB on dbPath in a using block and disposes it before returning. Rows brought in by the
 * async syncs are read back through a separate call to one of the read methods.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class GlossaryViewModel : IDisposable
    {
        private bool disposed;
        private string dbPath = string.Empty;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Stores the path; nothing is opened until a method runs.
        /// </summary>
        public GlossaryViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        #region "Read"
        public List<Glossary> GetAllCurrentItems()
        {
            List<Glossary> items;
            using (var itemDB = new GlossaryDB(dbPath))
            {
                items = itemDB.GetAllItems();
            }
            return items;
        }

        /// <summary>
        /// Reads through GetAllItemsIndexView instead of GetAllItems; the two methods above and
        /// here differ only in that DB call.
        /// </summary>
        public List<Glossary> GetAllCurrentItemsIndexView()
        {
            List<Glossary> items;
            using (var itemDB = new GlossaryDB(dbPath))
            {
                items = itemDB.GetAllItemsIndexView();
            }
            return items;
        }

        public Glossary GetItemByPID(string pageID)
        {
            Glossary item;
            using (var itemDB = new GlossaryDB(dbPath))
            {
                item = itemDB.GetItemByPID(pageID);
            }
            return item;
        }

        /// <summary>
        /// Unlike GetItemByPID, this calls SyncItemByPID. It blocks the caller until that call
        /// returns, and the entry comes back unchanged.
        /// </summary>
        public Glossary GetItemByPID_REST(string pageID)
        {
            Glossary item;
            using (var itemDB = new GlossaryDB(dbPath))
            {
                item = itemDB.SyncItemByPID(pageID);
            }
            return item;
        }

        /// <summary>
        /// The title is passed as given; whatever GetItemByTitle returns when nothing matches comes
        /// back unchanged.
        /// </summary>
        public Glossary GetItemByTitle(string title)
        {
            Glossary item;
            using (var itemDB = new GlossaryDB(dbPath))
            {
                item = itemDB.GetItemByTitle(title);
            }
            return item;
        }
        #endregion
        #region "Sync"
        public async Task<List<Glossary>> GetAllItemsIndexAsync()
        {
            using (var itemDB = new GlossaryDB(dbPath))
            {
                // Only SyncItemsIndex is awaited here; no read follows.
                await itemDB.SyncItemsIndex();
            }
            // The task's result is always null, so callers must read synced rows with a separate
            // call such as GetAllCurrentItemsIndexView.
            return null;
        }

        public async Task<List<Glossary>> GetAllIncrementalItemsAsync()
        {
            using (var itemDB = new GlossaryDB(dbPath))
            {
                await itemDB.SyncItems();
            }
            // The result is always null, as in GetAllItemsIndexAsync; GetAllCurrentItems reads the
            // synced rows.
            return null;
        }
        #endregion
        #region "Delete"
        public async Task<int> DeleteAllRowsAsync()
        {
            using (var itemDB = new GlossaryDB(dbPath))
            {
                await itemDB.DropTable();
            }
            // Always 0; a DropTable exception propagates after the DB is disposed.
            return await Task.FromResult(0);
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the handle once when disposing is true; with false, nothing happens.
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
