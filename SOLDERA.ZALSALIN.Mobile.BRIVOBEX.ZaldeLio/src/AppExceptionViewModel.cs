/*
 * Gives callers read, count, lookup, save and delete access to stored AppException rows at one
 * database path. Every method creates a fresh AppExceptionDB on dbPath in a using block, makes one
 * call and disposes it before returning, so calls share only the path string. Reads, the count and
 * the save block the caller. The two deletes are awaited.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class AppExceptionViewModel : IDisposable
    {
        private bool disposed;
        private string dbPath = string.Empty;
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Keeps the path for later calls; no database work happens here.
        /// </summary>
        public AppExceptionViewModel(string DBPath)
        {
            dbPath = DBPath;
        }

        #region "Read"
        public List<AppException> GetAllCurrentItems()
        {
            List<AppException> items;
            using (var itemDB = new AppExceptionDB(dbPath))
            {
                items = itemDB.GetAllItems();
            }
            return items;
        }

        public int GetItemsCount()
        {
            // The 0 is always overwritten by CountSync. If that call throws, the exception escapes
            // and no count is returned.
            int count = 0;
            using (var itemDB = new AppExceptionDB(dbPath))
            {
                count = itemDB.CountSync();
            }
            return count;
        }

        /// <summary>
        /// Looks up by the time-occurred string exactly as passed. Whatever GetItemByTimeOccured
        /// returns when nothing matches is handed back unchanged.
        /// </summary>
        public AppException GetAppExceptionByTimeOccured(string TimeOccured)
        {
            AppException item;
            using (var itemDB = new AppExceptionDB(dbPath))
            {
                item = itemDB.GetItemByTimeOccured(TimeOccured);
            }
            return item;
        }
        #endregion

        #region "Create"
        public void SaveAppExceptionSync(AppException item)
        {
            using (var itemDB = new AppExceptionDB(dbPath))
            {
                // Blocking save; the DB is disposed only after SaveItemSync returns.
                itemDB.SaveItemSync(item);
            }
        }
        #endregion

        #region "Delete"
        public async Task<int> DeleteItemAsync(AppException item)
        {
            using (var appExceptionDB = new AppExceptionDB(dbPath))
            {
                await appExceptionDB.DeleteItemAsync(item);
            }
            // The result is always 0; it does not report what DeleteItemAsync removed.
            return await Task.FromResult(0);
        }

        public async Task<int> DeleteAllRowsAsync()
        {
            using (var appExceptionDB = new AppExceptionDB(dbPath))
            {
                // Unlike DeleteItemAsync above, this takes no item and calls DropTable; the result
                // is again always 0.
                await appExceptionDB.DropTable();
            }
            return await Task.FromResult(0);
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call returns at the guard. A call with false releases nothing and leaves
        /// disposed false.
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
