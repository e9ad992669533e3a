/*
 * Gives callers access to stored Announcement rows at one database path. Each public method opens
 * its own AnnouncementDB on dbPath in a using block, makes one read, sync-then-read or drop call,
 * and disposes that object before returning. No connection is shared between calls; the view model
 * holds only the path and a SafeHandle that Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class AnnouncementViewModel : IDisposable
    {
        private bool disposed;
        private string dbPath = string.Empty;
        /// <summary>
        /// Wraps IntPtr.Zero with ownsHandle false, so disposing it closes no operating-system
        /// handle; it gives Dispose(bool) something to release.
        /// </summary>
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Stores the path only; nothing is opened or checked until a method runs.
        /// </summary>
        public AnnouncementViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        #region "Read"
        public List<Announcement> GetAllCurrentItems()
        {
            List<Announcement> items;
            using (var itemDB = new AnnouncementDB(dbPath))
            {
                items = itemDB.GetAllItems();
            }
            return items;
        }
        #endregion
        #region "Sync"
        public async Task<List<Announcement>> GetAllIncrementalItemsAsync()
        {
            using (var AnnouncementsDB = new AnnouncementDB(dbPath))
            {
                // The sync runs first so the following read sees the rows it wrote. The read is
                // awaited inside the using, so the DB is still open while it runs.
                await AnnouncementsDB.SyncItems();
                return await AnnouncementsDB.GetAllItemsAsync();
            }
        }
        #endregion
        #region "Delete"
        public async Task<int> DeleteAllRowsAsync()
        {
            using (var AnnouncementsDB = new AnnouncementDB(dbPath))
            {
                await AnnouncementsDB.DropTable();
            }
            // Always yields 0, whatever DropTable did; an exception from DropTable propagates
            // instead.
            return await Task.FromResult(0);
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false nothing is released and disposed stays false. With true, the handle
        /// is disposed once and later calls stop at the guard.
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
