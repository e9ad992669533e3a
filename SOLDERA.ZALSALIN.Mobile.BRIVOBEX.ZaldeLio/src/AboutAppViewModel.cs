/*
 * Serves About-page rows from the local database file whose path the constructor stores. Each
 * method opens a new AboutAppDB on that path, reads or syncs through it, and disposes it before
 * returning, so no connection outlives a call. Dispose only releases a handle field that wraps a
 * zero pointer it does not own.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class AboutAppViewModel : IDisposable
    {
        string dbPath = string.Empty;

        public AboutAppViewModel(string DBPath)
        {
            this.dbPath = DBPath;
        }

        public List<AboutApp> GetAllCurrentItems()
        {
            List<AboutApp> alist = null;
            using (var aboutapp = new AboutAppDB(this.dbPath))
            {
                alist = aboutapp.GetAllItems();
            }
            return alist;
        }

        /// <summary>
        /// Syncs first and then reads, both on the same AboutAppDB inside one using block, so the
        /// returned list reflects whatever the sync wrote. The instance is disposed only after both
        /// awaits finish.
        /// </summary>
        public async Task<List<AboutApp>> GetAllIncrementalItemsAsync()
        {
            using (var aboutapp = new AboutAppDB(this.dbPath))
            {
                await aboutapp.SyncItems();
                return await aboutapp.GetAllItemsAsync();
            }
        }

        #region IDisposable implementation

        bool disposed;
        readonly SafeHandle handle = new SafeFileHandle(IntPtr.Zero, false);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    handle.Dispose();
                    disposed = true;
                }
            }
        }

        #endregion
    }
}
