/*
 * Exposes Acquipedia articles to callers through AcquipediaDB. Each method opens a new
 * AcquipediaDB on the stored path, makes one or two calls to it, and disposes it before returning,
 * so only the path is kept between calls. Plain local reads (full list, index view, by article ID,
 * by title) sit beside methods that go through the DB's sync or REST-named members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class AcquipediaViewModel : IDisposable
    {
        string dbPath = string.Empty;

        public AcquipediaViewModel(string DBPath)
        {
            this.dbPath = DBPath;
        }

        public List<Acquipedia> GetAllCurrentItems()
        {
            List<Acquipedia> alist = null;
            using (var itemDB = new AcquipediaDB(this.dbPath))
            {
                alist = itemDB.GetAllItems();
            }
            return alist;
        }

        public List<Acquipedia> GetAllCurrentItemsIndexView()
        {
            List<Acquipedia> alist = null;
            using (var itemDB = new AcquipediaDB(this.dbPath))
            {
                alist = itemDB.GetAllItemsIndexView();
            }
            return alist;
        }

        public Acquipedia GetItemByAID(string articleID)
        {
            Acquipedia item = null;
            using (var itemDB = new AcquipediaDB(this.dbPath))
            {
                item = itemDB.GetItemByAID(articleID);
            }
            return item;
        }

        /// <summary>
        /// Unlike GetItemByAID, this delegates to SyncItemByAID, so the item comes through the sync
        /// path rather than a plain local lookup.
        /// </summary>
        public Acquipedia GetItemByAID_REST(string articleID)
        {
            Acquipedia item = null;
            using (var itemDB = new AcquipediaDB(this.dbPath))
            {
                item = itemDB.SyncItemByAID(articleID);
            }
            return item;
        }

        public Acquipedia GetItemByTitle(string title)
        {
            Acquipedia item = null;
            using (var itemDB = new AcquipediaDB(this.dbPath))
            {
                item = itemDB.GetItemByTitle(title);
            }
            return item;
        }

        /// <summary>
        /// Awaits the index sync before reading the index view on the same AcquipediaDB, so the
        /// read sees rows the sync wrote. The instance is disposed after the read.
        /// </summary>
        public async Task<List<Acquipedia>> GetAllItemsIndexAsync()
        {
            using (var itemDB = new AcquipediaDB(this.dbPath))
            {
                await itemDB.SyncItemsIndex();
                return await itemDB.GetAllItemsIndexViewAsync();
            }
        }

        public async Task<List<Acquipedia>> GetAllIncrementalItemsAsync()
        {
            using (var itemDB = new AcquipediaDB(this.dbPath))
            {
                await itemDB.SyncItems();
            }
            return null;
        }

        /// <summary>
        /// The new Acquipedia assigned first is overwritten by the call's result. A null from
        /// GetNotificationArticle_REST is therefore returned as null, not as an empty article.
        /// </summary>
        public Acquipedia GetNotificationArticle(string Title)
        {
            Acquipedia item = new Acquipedia();
            using (var itemDB = new AcquipediaDB(this.dbPath))
            {
                item = itemDB.GetNotificationArticle_REST(Title);
            }
            return item;
        }

        /// <summary>
        /// Drops the whole Acquipedia table rather than deleting its rows. The task yields 0 once
        /// the drop completes, whatever the row count was.
        /// </summary>
        public async Task<int> DeleteAllRowsAsync()
        {
            using (var itemDB = new AcquipediaDB(this.dbPath))
            {
                await itemDB.DropTable();
            }
            return await Task.FromResult(0);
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
