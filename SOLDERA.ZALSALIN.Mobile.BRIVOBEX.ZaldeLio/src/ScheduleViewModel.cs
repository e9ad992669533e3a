/*
 * Serves schedule rows from a SQLite file at a fixed path, opening a ScheduleDB per call. Reads
 * are all rows or one location's rows. Both async paths run the same full SyncItems before
 * reading, and a table drop clears everything.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class ScheduleViewModel: IDisposable
    {
        bool disposed = false;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);

        private string dbPath = string.Empty;
        public ScheduleViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        public List<Schedule> GetAllCurrentItems()
        {
            using (ScheduleDB schedulesDB = new ScheduleDB(dbPath))
            {
                return schedulesDB.GetAllItems();
            }
        }

        /// <summary>
        /// Reads only what is already stored; no sync is triggered.
        /// </summary>
        public List<Schedule> GetAllCurrentItemsByLocation(string Location)
        {
            using (ScheduleDB schedulesDB = new ScheduleDB(dbPath))
            {
                return schedulesDB.GetAllItemsByLocation(Location);
            }
        }

        public async Task<List<Schedule>> GetAllIncrementalItemsAsync()
        {
            using (ScheduleDB schedulesDB = new ScheduleDB(dbPath))
            {
                // Awaited first, so the read that follows on the same connection sees the synced
                // rows.
                await schedulesDB.SyncItems();

                return await schedulesDB.GetAllItemsAsync();
            }
        }

        /// <summary>
        /// SyncItems takes no location, so the full sync runs even when only one location is
        /// wanted; the Location filter applies only to the read after it.
        /// </summary>
        public async Task<List<Schedule>> GetAllIncrementalItemsByLocationAsync(string Location)
        {
            using (ScheduleDB schedulesDB = new ScheduleDB(dbPath))
            {
                await schedulesDB.SyncItems();

                return await schedulesDB.GetAllItemsByLocationAsync(Location);
            }
        }

        public async Task<int> DeleteAllRowsAsync()
        {
            using (ScheduleDB schedulesDB = new ScheduleDB(dbPath))
            {
                // Returns 0 after the table is dropped; errors from DropTable reach the caller.
                await schedulesDB.DropTable();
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
            // Repeat calls return early, so the handle is disposed at most once.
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
