/*
 * Gives callers stored Building rows at one database path. The rows are filtered by a location
 * string or picked by name, and an async path syncs and then returns the unfiltered set. Each
 * method opens a BuildingDB on dbPath in a using block and disposes it before returning, so
 * nothing is kept open between calls. A drop method clears the table.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class BuildingViewModel : IDisposable
    {
        private bool disposed;
        private string dbPath = string.Empty;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Stores the path only; it is not validated here.
        /// </summary>
        public BuildingViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        #region "Read"
        /// <summary>
        /// The location string is passed as given to the DB-side filter; no trimming or null check
        /// happens here.
        /// </summary>
        public List<Building> GetAllItemsByLocation(string Location)
        {
            List<Building> items;
            using (var itemDB = new BuildingDB(dbPath))
            {
                items = itemDB.GetAllItemsByLocation(Location);
            }
            return items;
        }

        /// <summary>
        /// Despite its name, this returns a Building, found through GetBuildingByName.
        /// </summary>
        public Building GetLoctionByName(string Name)
        {
            Building item;
            using (var itemDB = new BuildingDB(dbPath))
            {
                item = itemDB.GetBuildingByName(Name);
            }
            return item;
        }
        #endregion
        #region "Sync"
        public async Task<List<Building>> GetAllIncrementalItemsAsync()
        {
            using (var BuildingDB = new BuildingDB(dbPath))
            {
                // Sync first, then read, on the same instance. Unlike the Read methods, the
                // returned list is not filtered by location.
                await BuildingDB.SyncItems();
                return await BuildingDB.GetAllItemsAsync();
            }
        }
        #endregion
        #region "Delete"
        public async Task<int> DeleteAllRowsAsync()
        {
            using (var buildingDB = new BuildingDB(dbPath))
            {
                await buildingDB.DropTable();
            }
            // Always 0; exceptions from DropTable propagate after the using disposes the DB.
            return await Task.FromResult(0);
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The handle is disposed once when disposing is true; later calls return at the guard.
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
