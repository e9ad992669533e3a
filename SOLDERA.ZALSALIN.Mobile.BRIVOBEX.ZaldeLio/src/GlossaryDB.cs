/*
 * Keeps a local SQLite Glossary table in step with a remote glossary in two passes. SyncItemsIndex
 * writes ID, Title and PageID rows for new or changed terms and deletes the terms listed by the
 * deleted-items query. SyncItems then fetches full terms for the rows whose body is empty, maps
 * each through GetData and upserts it. Both passes share one in-progress flag in Constants through
 * IsLocked and Unlock. Each returns the row count, or -1 when a pass started less than 30 minutes
 * ago still holds the flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Microsoft.Win32.SafeHandles;
using SQLite;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// Local store for glossary terms, like AcquipediaDB: SyncItemsIndex stores ID and Title of
    /// every term and removes the deleted ones, SyncItems fetches the bodies of the rows that have
    /// none (or, when none is pending, the terms modified since the newest stored one).
    /// </summary>
    public class GlossaryDB : IDisposable
    {
        private readonly SQLiteAsyncConnection AsyncDB;
        private readonly SQLiteConnection SyncDB;
        private string dbPath;
        SafeHandle handle = new SafeFileHandle(IntPtr.Zero, false);
        private bool disposed = false;

        public GlossaryDB(string DBPath)
        {
            dbPath = DBPath;
            // The true argument makes sqlite-net store DateTime values as ticks. Ticks keep ORDER
            // BY Modified in GetLastModified in chronological order.
            AsyncDB = new SQLiteAsyncConnection(dbPath, true);
            SyncDB = new SQLiteConnection(dbPath, true);
            try
            {
                // Waits for table creation. Any error is swallowed, so the instance is still
                // built.
                AsyncDB.CreateTableAsync<Glossary>().Wait();
            }
            catch (Exception ex)
            {
            }
        }

        public List<Glossary> GetAllItems()
        {
            return SyncDB.Query<Glossary>("select * from Glossary order by ID");
        }

        public List<Glossary> GetAllItemsIndexView()
        {
            // Only PageID and Title are selected, so the other properties of the returned rows
            // keep their defaults. LOWER gives an alphabetical order that ignores case.
            return SyncDB.Query<Glossary>("select PageID,Title from Glossary order by LOWER(Title)");
        }

        public Glossary GetItemByPID(string pageID)
        {
            // Returns the first row with that PageID, or null when none matches.
            return SyncDB.Table<Glossary>().Where(i => i.PageID == pageID).FirstOrDefault();
        }

        public Glossary GetItemByTitle(string title)
        {
            return SyncDB.Table<Glossary>().Where(i => i.Title == title).FirstOrDefault();
        }

        /// <summary>
        /// Fetches one term by its page ID; it is returned, not saved. Null when none came back.
        /// </summary>
        public Glossary SyncItemByPID(string pageID)
        {
            Glossary item = null;
            try
            {
                // Blocks on Result for the request. The page ID is wrapped in single quotes and
                // appended to GlossaryItemURL. Any error is swallowed, so the caller gets null.
                GlossaryData data = JsonConvert.DeserializeObject<GlossaryData>(SPAnonymousRESTAPI.GetDataAsString(Constants.GlossaryItemURL + "'" + pageID + "'").Result);
                if (data.d != null && data.d.results != null && data.d.results.Length > 0)
                    item = GetData(data.d.results[0]);
            }
            catch (Exception ex)
            {
            }
            return item;
        }

        public Task<int> SaveItemAsync(Glossary item)
        {
            // Upserts by ID, waiting on the count through Result. UpdateAsync writes every column,
            // so an index-only item from SyncItemsIndex also blanks the body and Modified of an
            // existing row. A changed term is therefore fetched again by SyncItems.
            var RecCount = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM Glossary where ID=?", item.ID);
            item.IsDelete = 0;
            if (RecCount.Result > 0)
            {
                item.IsNew = 0;
                return AsyncDB.UpdateAsync(item);
            }
            item.IsNew = 1;
            return AsyncDB.InsertAsync(item);
        }

        DateTime GetLastModified()
        {
            // Returns the newest stored Modified value, the cut-off for incremental queries.
            return SyncDB.ExecuteScalar<DateTime>("Select Modified FROM Glossary ORDER BY Modified DESC LIMIT 1");
        }

        string ModifiedSince()
        {
            // Builds the filter clause " and (Modified gt '…')" from the newest Modified value. It
            // is appended to a list URL that already carries a filter.
            return " and (Modified gt '" + GetLastModified().ToString("yyyy-MM-ddTHH:mm:ssZ") + "')";
        }

        bool IsLocked(string methodName)
        {
            // The check and the claim that follows are not under a lock. A flag whose start time
            // is 30 minutes old or older counts as free and is taken over.
            if (Constants.dblckIsGlossarySyncInProgress && !string.IsNullOrEmpty(Constants.dblckStrGlossaryRecentSyncStartTime)
                && DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrGlossaryRecentSyncStartTime)).TotalMinutes < 30)
            {
                LogAppException.Add(dbPath, "GlossaryDB", "Avoided db lock", methodName, "Flag -- > " + Constants.dblckIsGlossarySyncInProgress.ToString() + " synctime -->" + Constants.dblckStrGlossaryRecentSyncStartTime);
                return true;
            }
            // Claims the flag and records the start time that the 30-minute test reads.
            Constants.dblckIsGlossarySyncInProgress = true;
            Constants.dblckStrGlossaryRecentSyncStartTime = DateTime.Now.ToString();
            return false;
        }

        void Unlock()
        {
            // Called from finally blocks, so a pass that throws still frees the flag for the next
            // one.
            Constants.dblckIsGlossarySyncInProgress = false;
            Constants.dblckStrGlossaryRecentSyncStartTime = string.Empty;
        }

        public async Task<int> SyncItemsIndex()
        {
            if (IsLocked("SyncItemsIndex"))
                return -1;
            try
            {
                // An empty table asks for the full index, while a filled one asks only for terms
                // modified after the newest stored Modified.
                bool hasRows = SyncDB.Table<Glossary>().Count() > 0;
                string since = ModifiedSince();
                GlossaryData data = JsonConvert.DeserializeObject<GlossaryData>(await SPAnonymousRESTAPI.GetDataAsString(Constants.GlossaryIndexURL + (hasRows ? since : "")));
                if (data.d != null && data.d.results != null)
                {
                    foreach (GlossaryJsonItem dItem in data.d.results)
                    {
                        // Only the index fields; the empty body makes SyncItems fetch it.
                        Glossary item = new Glossary();
                        item.ID = dItem.ID;
                        item.Title = dItem.Title;
                        item.PageID = dItem.ID.ToString();
                        await SaveItemAsync(item);
                    }
                }
                // The deleted-items query always carries the since clause, including when the
                // table was empty before this pass.
                GlossaryData deleted = JsonConvert.DeserializeObject<GlossaryData>(await SPAnonymousRESTAPI.GetDataAsString(Constants.GlossaryDeletedItemsURL + since));
                if (deleted.d != null && deleted.d.results != null)
                {
                    foreach (GlossaryJsonItem dItem in deleted.d.results)
                        await AsyncDB.ExecuteAsync("delete from Glossary where ID=?", dItem.ID);
                }
            }
            catch (Exception ex)
            {
                LogAppException.Add(dbPath, "GlossaryDB", ex.Message, "SyncItemsIndex", ex.ToString());
            }
            finally
            {
                Unlock();
            }
            // Returns the row count after the pass, also when the catch logged an error.
            return await AsyncDB.Table<Glossary>().CountAsync();
        }

        public async Task<int> SyncItems()
        {
            if (IsLocked("SyncItems"))
                return -1;
            try
            {
                // Pending means the body is null or empty. GetData never returns an empty body, so
                // every fetched row leaves this set.
                List<Glossary> pending = await AsyncDB.QueryAsync<Glossary>("select * from Glossary where RichtextPageBody is null or RichtextPageBody = ''");
                // Example: 45 pending rows give i = 0, 20 and 40, and so three URLs. They carry
                // 20, 20 and 5 clauses of the form "ID eq n", joined by " or ".
                List<string> urls = new List<string>();
                // Twenty IDs per request; with nothing pending, the terms modified since the
                // newest stored one.
                for (int i = 0; i < pending.Count; i += 20)
                    urls.Add(Constants.GlossaryBatchItemURL + string.Join(" or ", pending.Skip(i).Take(20).Select(g => "ID eq " + g.ID)));
                // Used only when no body is pending, so a pass either fills missing bodies or
                // refreshes modified terms, never both.
                if (pending.Count == 0)
                    urls.Add(Constants.GlossaryModifiedURL + ModifiedSince());
                foreach (string url in urls)
                {
                    // A failing request jumps to the catch, so the URLs after it are skipped until
                    // the next pass.
                    GlossaryData data = JsonConvert.DeserializeObject<GlossaryData>(await SPAnonymousRESTAPI.GetDataAsString(url));
                    if (data.d != null && data.d.results != null)
                    {
                        foreach (GlossaryJsonItem dItem in data.d.results)
                            await SaveItemAsync(GetData(dItem));
                    }
                }
            }
            catch (Exception ex)
            {
                LogAppException.Add(dbPath, "GlossaryDB", ex.Message, "SyncItems", ex.ToString());
            }
            finally
            {
                Unlock();
            }
            return await AsyncDB.Table<Glossary>().CountAsync();
        }

        /// <summary>
        /// Maps one server term to a row: the body is the definition followed by its source and
        /// related terms; PageUrl is GlossaryURL followed by the ID.
        /// </summary>
        public Glossary GetData(GlossaryJsonItem dItem)
        {
            Glossary item = new Glossary();
            item.ID = dItem.ID;
            item.PageID = dItem.ID.ToString();
            item.Title = dItem.Title;
            item.Modified = dItem.Modified;
            item.PageUrl = Constants.GlossaryURL + dItem.ID.ToString();

            // Example: Definition "A", Source "B" and no related terms give
            // "A</br></br><b>Source</b></br>B". With all three empty, the rich body becomes "No
            // description available".
            string body = dItem.Definition ?? "";
            if (!string.IsNullOrEmpty(dItem.Source))
                body += "</br></br><b>Source</b></br>" + dItem.Source;
            if (!string.IsNullOrEmpty(dItem.Related_x0020_Terms))
                body += "</br></br><b>Related Terms</b></br>" + dItem.Related_x0020_Terms;
            // Quoted links that start with /glossary get GlossaryURL, without its trailing slash,
            // in place of that prefix, so they point at full URLs.
            item.RichtextPageBody = string.IsNullOrEmpty(body) ? "No description available" : body.Replace("\"/glossary", "\"" + Constants.GlossaryURL.TrimEnd('/'));
            // The spoken text is the title followed by the body before the link rewrite. HTML
            // entities are decoded and each tag is replaced by a space.
            item.TTSPageBody = item.Title + ". " + Regex.Replace(WebUtility.HtmlDecode(body), "<.*?>", " ");
            // Wraps the title and the rich body in font markup, giving one HTML string for
            // display.
            item.AllInOne = "<font face='Verdana' size='5'><b>" + item.Title + "</b></font></br></br></br>" +
                "<font face='Verdana' size='4'>" + item.RichtextPageBody + " </br></br></br></font>";
            return item;
        }

        public async Task<int> DropTable()
        {
            await AsyncDB.DropTableAsync<Glossary>();
            return 0;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the handle field and the synchronous connection when called with true, then
        /// marks the instance disposed so later calls return at once.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;
            if (disposing)
            {
                handle.Dispose();
                SyncDB.Dispose();
                disposed = true;
            }
        }
    }
}
