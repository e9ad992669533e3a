/*
 * Serves points of interest from a SQLite file at a fixed path, opening a POIDB per call and
 * disposing it before returning. Reads can be unfiltered, by location or by name. The async path
 * syncs one location and then reads back that same location's rows.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite;
using System.Net.Http;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class POIViewModel : IDisposable
    {
        bool disposed = false;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);

        private string dbPath = string.Empty;
        public POIViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        public List<POI> GetAllCurrentItems()
        {
            using (POIDB poiDB = new POIDB(dbPath))
            {
                return poiDB.GetAllItems();
            }
        }

        public List<POI> GetAllCurrentItemsByLocation(string Location)
        {
            using (POIDB poiDB = new POIDB(dbPath))
            {
                return poiDB.GetAllItemsByLocation(Location);
            }
        }

        /// <summary>
        /// Returns whatever POIDB.GetPOIByName yields for the name; the POIDB is disposed when the
        /// return leaves the block.
        /// </summary>
        public POI GetPOIByName(string Name)
        {
            using (POIDB poiDB = new POIDB(dbPath))
            {
                return poiDB.GetPOIByName(Name);
            }
        }

        public async Task<List<POI>> GetAllIncrementalItemsAsync(string Location)
        {
            using (POIDB POIDB = new POIDB(dbPath))
            {
                // Only the given Location is synced, and the read below uses the same Location, so
                // rows of other locations are neither refreshed nor returned.
                await POIDB.SyncPOI(Location);

                return await POIDB.GetAllItemsByLocationAsync(Location);
            }
        }

        public async Task<int> DeleteAllRowsAsync()
        {
            using (POIDB poiDB = new POIDB(dbPath))
            {
                // DropTable is awaited before the connection is disposed; 0 follows once it
                // completes.
                await poiDB.DropTable();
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
            // Guards against a second disposal of the handle.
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
