/*
 * Gives callers stored Events rows at one database path. It offers a synchronous read of all rows,
 * a lookup by name, an async sync-then-read and a table drop. Each method creates an EventsDB on
 * dbPath in a using block and disposes it before returning. No database state is kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class EventsViewModel : IDisposable
    {
        private bool disposed;
        private string dbPath = string.Empty;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Stores the path only; no check or open happens here.
        /// </summary>
        public EventsViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        #region "Read"
        public List<Events> GetAllCurrentItems()
        {
            List<Events> items;
            using (var itemDB = new EventsDB(dbPath))
            {
                items = itemDB.GetAllItems();
            }
            return items;
        }

        /// <summary>
        /// The name is passed as given to GetEventsByName, and its result, including whatever it
        /// returns when nothing matches, comes back unchanged.
        /// </summary>
        public Events GetEventsByName(string Name)
        {
            Events item;
            using (var itemDB = new EventsDB(dbPath))
            {
                item = itemDB.GetEventsByName(Name);
            }
            return item;
        }
        #endregion
        #region "Sync"
        public async Task<List<Events>> GetAllIncrementalItemsAsync()
        {
            // The local is named after its type; calls below go through this instance.
            using (var EventsDB = new EventsDB(dbPath))
            {
                // Awaited before the read so the list returned next reflects the synced rows.
                await EventsDB.SyncItems();
                return await EventsDB.GetAllItemsAsync();
            }
        }
        #endregion
        #region "Delete"
        public async Task<int> DeleteAllRowsAsync()
        {
            using (var EventsDB = new EventsDB(dbPath))
            {
                await EventsDB.DropTable();
            }
            // Always 0; a DropTable exception escapes instead.
            return await Task.FromResult(0);
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the handle once when disposing is true.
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
