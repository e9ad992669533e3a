/*
 * Gives callers stored Classroom rows at one database path, either all rows or those for one
 * location. Each of the two async paths first runs the same unfiltered SyncItems and then reads
 * from that DB instance. Every method opens its own ClassroomDB on dbPath and disposes it before
 * returning. Callers therefore share no connection, only the path.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class ClassroomViewModel : IDisposable
    {
        private bool disposed;
        private string dbPath = string.Empty;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Stores the path; database objects are created per call.
        /// </summary>
        public ClassroomViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        #region "Read"
        public List<Classroom> GetAllCurrentItems()
        {
            List<Classroom> items;
            using (var itemDB = new ClassroomDB(dbPath))
            {
                items = itemDB.GetAllItems();
            }
            return items;
        }

        /// <summary>
        /// Filters by the location string as passed, without syncing first.
        /// </summary>
        public List<Classroom> GetAllCurrentItemsByLocation(string Location)
        {
            List<Classroom> items;
            using (var itemDB = new ClassroomDB(dbPath))
            {
                items = itemDB.GetAllItemsByLocation(Location);
            }
            return items;
        }
        #endregion
        #region "Sync"
        public async Task<List<Classroom>> GetAllIncrementalItemsAsync()
        {
            using (var classroomsDB = new ClassroomDB(dbPath))
            {
                // The read runs after the sync on the same open instance, and both are awaited
                // before disposal.
                await classroomsDB.SyncItems();
                return await classroomsDB.GetAllItemsAsync();
            }
        }

        public async Task<List<Classroom>> GetAllIncrementalItemsByLocationAsync(string Location)
        {
            using (var classroomsDB = new ClassroomDB(dbPath))
            {
                // SyncItems takes no location, so the sync is the same as the unfiltered path;
                // only the read after it is narrowed to Location.
                await classroomsDB.SyncItems();
                return await classroomsDB.GetAllItemsByLocationAsync(Location);
            }
        }
        #endregion
        #region "Delete"
        public async Task<int> DeleteAllRowsAsync()
        {
            using (var classroomsDB = new ClassroomDB(dbPath))
            {
                await classroomsDB.DropTable();
            }
            // Always returns 0, regardless of DropTable's outcome; its exceptions propagate.
            return await Task.FromResult(0);
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true, the handle is released once and disposed is set; with false,
        /// nothing changes.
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
