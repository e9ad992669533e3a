/*
 * Serves training rows from a SQLite file at a fixed path. Every call opens its own TrainingDB and
 * disposes it before returning, either to read rows, look one up by name, sync and re-read, or
 * drop the table.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite;
using System.Net.Http;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class TrainingViewModel: IDisposable
    {
        bool disposed = false;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);

        private string dbPath = string.Empty;
        public TrainingViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        public List<Training> GetAllCurrentItems()
        {
            using (TrainingDB trainingDB = new TrainingDB(dbPath))
            {
                return trainingDB.GetAllItems();
            }
        }

        /// <summary>
        /// Delegates to TrainingDB.GetTrainingByName and returns its result as is.
        /// </summary>
        public Training GetTrainingByName(string Name)
        {
            using (TrainingDB trainingDB = new TrainingDB(dbPath))
            {
                return trainingDB.GetTrainingByName(Name);
            }
        }

        public async Task<List<Training>> GetAllIncrementalItemsAsync()
        {
            using (TrainingDB TrainingDB = new TrainingDB(dbPath))
            {
                // Awaited before GetAllItemsAsync on the same TrainingDB, so the list returned is
                // read after the sync.
                await TrainingDB.SyncItems();

                return await TrainingDB.GetAllItemsAsync();
            }
        }

        public async Task<int> DeleteAllRowsAsync()
        {
            using (TrainingDB trainingDB = new TrainingDB(dbPath))
            {
                // Returns 0 once the drop completes; an exception from DropTable reaches the
                // caller.
                await trainingDB.DropTable();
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
            // Later calls return here, so the handle is disposed once.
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
