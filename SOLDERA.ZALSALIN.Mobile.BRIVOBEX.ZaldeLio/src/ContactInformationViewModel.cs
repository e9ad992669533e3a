/*
 * Gives callers stored ContactInformation rows at one database path, either all rows or those for
 * one location. Each has a synchronous local read and an async version that first awaits
 * SyncItems. Every method opens a fresh ContactInformationDB on dbPath inside a using block and
 * disposes it before returning. A drop method clears the table, and Dispose releases a single
 * handle.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class ContactInformationViewModel : IDisposable
    {
        private bool disposed;
        private string dbPath = string.Empty;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Keeps the path; nothing is opened here.
        /// </summary>
        public ContactInformationViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        #region "Read"
        public List<ContactInformation> GetAllCurrentItems()
        {
            List<ContactInformation> items;
            using (var itemDB = new ContactInformationDB(dbPath))
            {
                items = itemDB.GetAllItems();
            }
            return items;
        }

        /// <summary>
        /// A local read only; it runs no sync before filtering by Location.
        /// </summary>
        public List<ContactInformation> GetAllCurrentItemsByLocation(string Location)
        {
            List<ContactInformation> items;
            using (var itemDB = new ContactInformationDB(dbPath))
            {
                items = itemDB.GetAllItemsByLocation(Location);
            }
            return items;
        }
        #endregion
        #region "Sync"
        public async Task<List<ContactInformation>> GetAllIncrementalItemsAsync()
        {
            using (var contactInfoDB = new ContactInformationDB(dbPath))
            {
                // The sync must complete before GetAllItemsAsync so the returned rows include what
                // it wrote.
                await contactInfoDB.SyncItems();
                return await contactInfoDB.GetAllItemsAsync();
            }
        }

        public async Task<List<ContactInformation>> GetAllIncrementalItemsByLocationAsync(string Location)
        {
            using (var contactInformationDB = new ContactInformationDB(dbPath))
            {
                // The sync takes no location, so it is the same as in the method above. The
                // location only filters the read, which is awaited inside the using while the DB
                // is open.
                await contactInformationDB.SyncItems();
                return await contactInformationDB.GetAllItemsByLocationAsync(Location);
            }
        }
        #endregion
        #region "Delete"
        public async Task<int> DeleteAllRowsAsync()
        {
            using (var contactInfoDB = new ContactInformationDB(dbPath))
            {
                await contactInfoDB.DropTable();
            }
            // Always 0; the value says nothing about how many rows DropTable affected.
            return await Task.FromResult(0);
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call is ignored. A call with false leaves the handle and the flag untouched.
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
