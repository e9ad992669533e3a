/*
 * Maintains a local SQLite table of Acquipedia articles downloaded over REST, in two stages.
 * SyncItemsIndex stores IDs and titles, only those modified since the newest local Modified value
 * once the table has rows, and deletes rows the server lists as deleted. SyncItems then fills in
 * full content for rows whose RichtextPageBody is still empty, in batches, or, when none are
 * pending, refreshes recently modified articles. GetData turns each JSON item into a row with an
 * HTML body for display and a tag-free body for text-to-speech. Both syncs share one static lock
 * in Constants, so neither runs within 30 minutes of the other's start.
 */
using System;
using System.Collections.Generic;
using SQLite;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Net;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class AcquipediaDB : IDisposable
    {
        /// <summary>
        /// Asynchronous connection used by the Task-returning methods and both syncs.
        /// </summary>
        private readonly SQLiteAsyncConnection AsyncDB;
        /// <summary>
        /// Synchronous connection used by the blocking reads, SaveItem, Count and GetLastModified.
        /// It is reopened once in the constructor.
        /// </summary>
        private readonly SQLiteConnection SyncDB;
        private string dbPath;
        SafeHandle handle = new SafeFileHandle(IntPtr.Zero, false);
        /// <summary>
        /// Set only on a disposing call, so any later Dispose returns at once.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Same setup as the other database classes. Table creation errors are swallowed in both
        /// attempts, and the second attempt reopens SyncDB and runs the create again, which does
        /// nothing when the table already exists.
        /// </summary>
        public AcquipediaDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath, true);
            SyncDB = new SQLiteConnection(dbPath, true);
            try
            {
                // Wait() blocks until the table exists, so the query methods can use it right
                // after construction.
                AsyncDB.CreateTableAsync<Acquipedia>().Wait();
            }
            catch (Exception ex)
            {
            }
            try
            {
                SyncDB.Dispose();
                SyncDB = new SQLiteConnection(dbPath, storeDateTimeAsTicks: true);
                AsyncDB.CreateTableAsync<Acquipedia>().Wait();
            }
            catch (Exception ex)
            {
                //do nothing
            }
        }

        public List<Acquipedia> GetAllItems()
        {
                return SyncDB.Query<Acquipedia>("select * from Acquipedia order by ID");
        }

        /// <summary>
        /// Only ArticleID and Title are selected, so the other properties of the returned objects
        /// keep their defaults. LOWER makes the order ignore case, so 'apple' sorts before
        /// 'Budget'.
        /// </summary>
        public List<Acquipedia> GetAllItemsIndexView()
        {
                return SyncDB.Query<Acquipedia>("select ArticleID,Title from Acquipedia order by LOWER(Title)");
        }

        // Get Acquipedia item by article ID
        public Acquipedia GetItemByAID(string articleID)
        {
            // Returns null when no row has that ArticleID.
            return SyncDB.Table<Acquipedia>().Where(i => i.ArticleID == articleID).FirstOrDefault();
        }

        // Get Acquipedia item by article Title
        public Acquipedia GetItemByTitle(string title)
        {
            return SyncDB.Table<Acquipedia>().Where(i => i.Title == title).FirstOrDefault();
        }

        /// <summary>
        /// Blocks on the download with .Result and returns the last item in the response. It
        /// returns null when there is none or when any step throws. Nothing is saved locally.
        /// </summary>
        public Acquipedia SyncItemByAID(string articleID)
        {
            Acquipedia item = null;

            AcquipediaData SPCData = null;

            try
            {
                // The article ID is wrapped in single quotes and appended to the item URL as
                // given.
                SPCData = JsonConvert.DeserializeObject<AcquipediaData>(SPAnonymousRESTAPI.GetDataAsString(Constants.AcquipediaItemURL + "'" + articleID + "'").Result);
                if (SPCData.d != null && SPCData.d.results != null)
                {
                    foreach (AcquipediaJasonItem dItem in SPCData.d.results)
                    {
                        item = new Acquipedia();
                        item = GetData(dItem);
                    }
                }
            }
            catch (Exception ex)
            {
            }
   
            return item;
        }

        // save item or new items
        public int SaveItem(Acquipedia item)
        {
            
            // The return value is this pre-save count, not the number of rows written: 0 after an
            // insert, and 1 after updating a single existing row.
            var RecCount = SyncDB.ExecuteScalar<int>("Select count(*) FROM Acquipedia where ID=" + item.ID.ToString());
            if (RecCount > 0)
            {
                SyncDB.Update(item);
                return RecCount;
            }
            else
            {
                SyncDB.Insert(item);
                return RecCount;
            }
        }




        /// <summary>
        /// Synchronous count that SyncItemsIndex uses to choose between a full index request and an
        /// incremental one.
        /// </summary>
        public int Count()
        {
            return SyncDB.ExecuteScalar<int>("Select count(*) FROM Acquipedia");
        }


        /// <summary>
        /// Newest Modified value among local rows. Both syncs format it with ToString() into their
        /// server filter.
        /// </summary>
        public DateTime GetLastModified()
        {
            return SyncDB.ExecuteScalar<DateTime>("Select Modified FROM Acquipedia ORDER BY Modified DESC LIMIT 1");
        }

        /// <summary>
        /// Builds the display HTML. Each non-empty field becomes a section with a bold heading, in
        /// a fixed order. Link fields get two breaks after every &lt;/a&gt;, so each link sits on
        /// its own line. Example: Policies '&lt;a&gt;A&lt;/a&gt;&lt;a&gt;B&lt;/a&gt;' becomes
        /// '&lt;b&gt;Policies&lt;/b&gt;&lt;/br&gt;&lt;/br&gt;
        /// &lt;a&gt;A&lt;/a&gt;&lt;/br&gt;&lt;/br&gt;&lt;a&gt;B&lt;/a&gt;&lt;/br&gt;&lt;/br&gt;&lt;/br&gt;&lt;/br&gt;'.
        /// </summary>
        private static string ComposeRichtextPageBody(AcquipediaJasonItem dItem)
        {
            string _pageContent = string.Empty;
            if (!string.IsNullOrEmpty(dItem.Definition))
            {
                _pageContent = _pageContent + "<b>Definition</b></br></br> " + dItem.Definition + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.General_x0020_Information_x002f_))
            {
                _pageContent = _pageContent + "<b>General Information/Narative</b></br> " + dItem.General_x0020_Information_x002f_ + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.Defense_x0020_Acquisition_x0020_))
            {
                _pageContent = _pageContent + "<b>Defense Acquisition Guidebook</b></br> " + dItem.Defense_x0020_Acquisition_x0020_ + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.Communities0))
            {
                _pageContent = _pageContent + "<b>Communities</b></br></br> " + dItem.Communities0.Replace("</a>", "</a></br></br>") + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.Policies))
            {
                _pageContent = _pageContent + "<b>Policies</b></br></br> " + dItem.Policies.Replace("</a>", "</a></br></br>") + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.Templates_x0020_and_x0020_Tools))
            {
                _pageContent = _pageContent + "<b>Templates and Tools</b></br></br> " + dItem.Templates_x0020_and_x0020_Tools.Replace("</a>", "</a></br></br>") + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.Training_x0020_Resources0))
            {
                _pageContent = _pageContent + "<b>Training Resources</b></br></br> " + dItem.Training_x0020_Resources0.Replace("</a>", "</a></br></br>") + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.Other_x0020_Resources))
            {
                _pageContent = _pageContent + "<b>Other Resources</b></br></br> " + dItem.Other_x0020_Resources.Replace("</a>", "</a></br></br>") + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.External_x0020_Articles))
            {
                _pageContent = _pageContent + "<b>External Articles, Papers and Reports</b></br></br> " + dItem.External_x0020_Articles.Replace("</a>", "</a></br></br>") + "</br></br>";
            }
            
            if (!string.IsNullOrEmpty(dItem.Statutes_x0020_and_x0020_Codes))
            {
                _pageContent = _pageContent + "<b>Statutes and Codes</b></br></br> " + dItem.Statutes_x0020_and_x0020_Codes.Replace("</a>", "</a></br></br>") + "</br></br>";
            }
            
            // One line per entry of the results array, each followed by two breaks.
            if (dItem.Special_x0020_Topics != null && dItem.Special_x0020_Topics.results.Length > 0 )
            {
                _pageContent = _pageContent + "<b>Special Topics</b></br></br> ";
                foreach (string strTopic in dItem.Special_x0020_Topics.results)
                {
                    _pageContent = _pageContent + strTopic + "</br></br>";
                }
            }

            if (!string.IsNullOrEmpty(dItem.Secondary_x0020_Function_x0020_A))
            {
                // Here newlines, not links, are turned into double breaks.
                _pageContent = _pageContent + "</br><b>Secondary Functional Area</b></br></br> " + dItem.Secondary_x0020_Function_x0020_A.Replace("\n", "</br></br>") + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.Related_x0020_Article))
            {
                _pageContent = _pageContent + "<b>Related Articles</b></br></br> ";
                _pageContent = _pageContent + dItem.Related_x0020_Article.Replace("</a>", "</a></br></br>") + "</br></br>";
            }

            // These two entities are replaced first. HtmlDecode then turns any remaining entities
            // into characters.
            _pageContent = _pageContent.Replace("&quot;", "\"");
            _pageContent = _pageContent.Replace("&#58;", ":");

            _pageContent = WebUtility.HtmlDecode(_pageContent);
            return _pageContent;

        }

        /// <summary>
        /// Builds the text-to-speech body from the same fields, in the same order as the rich-text
        /// version, with a single break after each heading. Secondary Functional Area gets link
        /// breaks instead of newline breaks. The tag stripping at the end also removes every
        /// inserted break, so only plain text remains.
        /// </summary>
        private static string ComposeTTSPageBody(AcquipediaJasonItem dItem)
        {
            string _pageContent = string.Empty;
            if (!string.IsNullOrEmpty(dItem.Definition))
            {
                _pageContent = _pageContent + "<b>Definition</b></br> " + dItem.Definition + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.General_x0020_Information_x002f_))
            {
                _pageContent = _pageContent + "<b>General Information/Narative</b></br> " + dItem.General_x0020_Information_x002f_ + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.Defense_x0020_Acquisition_x0020_))
            {
                _pageContent = _pageContent + "<b>Defense Acquisition Guidebook</b></br> " + dItem.Defense_x0020_Acquisition_x0020_ + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.Communities0))
            {
                _pageContent = _pageContent + "<b>Communities</b></br> " + dItem.Communities0.Replace("</a>", "</a></br></br>") + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.Policies))
            {
                _pageContent = _pageContent + "<b>Policies</b></br> " + dItem.Policies.Replace("</a>", "</a></br></br>") + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.Templates_x0020_and_x0020_Tools))
            {
                _pageContent = _pageContent + "<b>Templates and Tools</b></br> " + dItem.Templates_x0020_and_x0020_Tools.Replace("</a>", "</a></br></br>") + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.Training_x0020_Resources0))
            {
                _pageContent = _pageContent + "<b>Training Resources</b></br> " + dItem.Training_x0020_Resources0.Replace("</a>", "</a></br></br>") + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.Other_x0020_Resources))
            {
                _pageContent = _pageContent + "<b>Other Resources</b></br> " + dItem.Other_x0020_Resources.Replace("</a>", "</a></br></br>") + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.External_x0020_Articles))
            {
                _pageContent = _pageContent + "<b>External Articles, Papers and Reports</b></br> " + dItem.External_x0020_Articles.Replace("</a>", "</a></br></br>") + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.Statutes_x0020_and_x0020_Codes))
            {
                _pageContent = _pageContent + "<b>Statutes and Codes</b></br> " + dItem.Statutes_x0020_and_x0020_Codes.Replace("</a>", "</a></br></br>") + "</br></br>";
            }

            if (dItem.Special_x0020_Topics != null && dItem.Special_x0020_Topics.results.Length > 0)
            {
                _pageContent = _pageContent + "<b>Special Topics</b></br> ";
                foreach (string strTopic in dItem.Special_x0020_Topics.results)
                {
                    _pageContent = _pageContent + strTopic + "</br></br>";
                }
            }

            if (!string.IsNullOrEmpty(dItem.Secondary_x0020_Function_x0020_A))
            {
                _pageContent = _pageContent + "<b>Secondary Functional Area</b></br> " + dItem.Secondary_x0020_Function_x0020_A.Replace("</a>", "</a></br></br>") + "</br></br>";
            }

            if (!string.IsNullOrEmpty(dItem.Related_x0020_Article))
            {
                _pageContent = _pageContent + "<b>Related Articles</b></br> ";
                _pageContent = _pageContent + dItem.Related_x0020_Article.Replace("</a>", "</a></br></br>") + "</br></br>";
            }

            //Strip links and html
            _pageContent = Regex.Replace(WebUtility.HtmlDecode(_pageContent), "<.*?>", String.Empty);

            //Just for TTS generation only i replace ZALSALIN and dod for the better pronounciation.
            _pageContent = _pageContent.Replace("ZALSALIN", "D A U");
            // Replace is ordinal and case-sensitive, so only the exact lowercase 'dod' changes;
            // 'DoD' and 'DOD' are left as they are.
            _pageContent = _pageContent.Replace("dod", "D O D");

            return _pageContent;
        }

        public Task<List<Acquipedia>> GetAllItemsAsync()
        {
                // Full rows sorted by Title as stored, not by LOWER(Title) like the index views.
                return AsyncDB.QueryAsync<Acquipedia>("select * from Acquipedia order by Title");
        }

        // Get pending items to sync.
        public Task<List<Acquipedia>> GetAllPendingItemsAsync()
        {
            // Rows written by SyncItemsIndex carry only ID, Title and ArticleID, so their
            // RichtextPageBody is empty and they appear here until SyncItems saves their full
            // content. GetData never leaves that field empty.
            return AsyncDB.QueryAsync<Acquipedia>("select * from Acquipedia where RichtextPageBody is null or RichtextPageBody = '' order by Title");
        }
        public Task<List<Acquipedia>> GetAllItemsIndexViewAsync()
        {
                return AsyncDB.QueryAsync<Acquipedia>("select ArticleID,Title from Acquipedia order by LOWER(Title)");
        }

        public Task<int> CountAsync()
        {
            return AsyncDB.Table<Acquipedia>().CountAsync();
        }

        /// <summary>
        /// Completes with null when no row has that ID.
        /// </summary>
        public Task<Acquipedia> GetItemAsync(int id)
        {
            return AsyncDB.Table<Acquipedia>()
            .Where(i => i.ID == id)
            .FirstOrDefaultAsync();
        }

        // save item or new items
        public Task<int> SaveItemAsync(Acquipedia item)
        {
            // Counts rows with this ID, blocking on .Result, and then updates or inserts. IsNew is
            // 1 only for a row inserted by this call and 0 after an update. IsDelete is cleared
            // either way.
            var RecCount = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM Acquipedia where ID=" + item.ID.ToString());
            if (RecCount != null && RecCount.Result > 0)
            {
                item.IsNew = 0;
                item.IsDelete = 0;
                return AsyncDB.UpdateAsync(item);
            }
            else
            {
                item.IsNew = 1;
                item.IsDelete = 0;
                return AsyncDB.InsertAsync(item);
            }
        }

        public Task<int> DeleteItemAsync(Acquipedia item)
        {
            return AsyncDB.DeleteAsync(item);
        }

        public Task<int> DeleteItemByIDAsync(int ID)
        {
            // ID is an int, so only its digits and an optional sign go into the SQL text.
            return AsyncDB.ExecuteAsync("delete from Acquipedia where ID=" + ID.ToString());
        }

        public Task<int> RemoveDeletedItemsAsync()
        {
            return AsyncDB.ExecuteAsync("delete from Acquipedia where IsDelete=1");
        }

        // before starting sync sets delete flag to all item.
        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update Acquipedia set IsDelete=1");
        }

        // Sync Index
        public async Task<int> SyncItemsIndex()
        {
            // Stays -1 if the lock turns the call away or if Count throws. After Count it holds
            // the local row count, and it is replaced by the final count only when every later
            // step succeeds.
            int syncItemCount = -1;
            //Avoid DB lock	
            if (Constants.dblckIsAcquipediaSyncInProgress && !string.IsNullOrEmpty(Constants.dblckStrAcquipediaRecentSyncStartTime))
            {
                // Example: a start time of 10:00 with the clock at 10:20 gives 20 minutes, so this
                // call logs and returns -1. At 10:31 the flag counts as stale and the sync
                // proceeds.
                if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrAcquipediaRecentSyncStartTime)).TotalMinutes < 30)
                {
                    LogAppException.Add(dbPath, "AcquipediaDB", "Avoided db lock", "SyncItemsIndex", "Flag -- > " + Constants.dblckIsAcquipediaSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrAcquipediaRecentSyncStartTime);
                    return -1;
                }
            }

            try
            {
                // The same flag and time are used by SyncItems, so the two syncs block each other.
                Constants.dblckIsAcquipediaSyncInProgress = true;
                Constants.dblckStrAcquipediaRecentSyncStartTime = DateTime.Now.ToString();
                string SPCDataURL = Constants.AcquipediaIndexURL;

                syncItemCount = Count();

                DateTime lastMod = GetLastModified();

                // On an empty table the whole index is requested. Otherwise ' and (Modified gt
                // '<lastMod>')' is appended so only newer items come back. The date text comes
                // from DateTime.ToString() in the current culture.
                if (syncItemCount > 0)
                {
                    SPCDataURL = SPCDataURL + " and (Modified gt '" + lastMod.ToString() + "')";
                }

                AcquipediaData SPCData = null;
                try
                {
                    string apiResponse = await SPAnonymousRESTAPI.GetDataAsString(SPCDataURL);
                    SPCData = JsonConvert.DeserializeObject<AcquipediaData>(apiResponse);
                    if (SPCData.d != null && SPCData.d.results != null)
                    {
                        foreach (AcquipediaJasonItem dItem in SPCData.d.results)
                        {
                            // The per-item try lets one bad item be skipped without stopping the
                            // loop.
                            try
                            {
                                Acquipedia item = new Acquipedia();
                                item.ID = dItem.ID;
                                item.Title = dItem.Title;
                                item.ArticleID = dItem.ID.ToString();

                                // Only ID, Title and ArticleID are set here. Any other field goes
                                // to the row with whatever value a new Acquipedia holds, including
                                // on an existing row.
                                await SaveItemAsync(item);
                            }
                            catch (Exception eAcquipediaItemException)
                            {
                            }
                        }
                    }
                }
                catch (Exception eIndexException)
                {
                }

                // Remove the items deleted on the server since the last sync
                AcquipediaData deletedData = JsonConvert.DeserializeObject<AcquipediaData>(await SPAnonymousRESTAPI.GetDataAsString(Constants.AcquipediaDeletedItemsURL + " and (Modified gt '" + lastMod.ToString() + "')"));
                // The deleted-items request runs even when the index request failed, because that
                // failure is caught above. Its filter always uses lastMod, even when the table was
                // empty before this sync.
                if (deletedData.d != null && deletedData.d.results != null)
                {
                    foreach (AcquipediaJasonItem deletedItem in deletedData.d.results)
                    {
                        // Deletes by server ID; an ID with no local row deletes nothing.
                        await DeleteItemByIDAsync(deletedItem.ID);
                    }
                }

                // The final count is taken after both adds and deletes, and it becomes the return
                // value.
                syncItemCount = await CountAsync();
            }
            catch (Exception eException)
            {
            }
            finally
            {
                // The finally clears the shared lock on every path, including exceptions.
                Constants.dblckIsAcquipediaSyncInProgress = false;
                Constants.dblckStrAcquipediaRecentSyncStartTime = string.Empty;
            }

            return syncItemCount;
        }

        /// <summary>
        /// Returns -1 on every path, including the lock exit, so the outcome shows only in the
        /// table contents.
        /// </summary>
        public async Task<int> SyncItems()
        {            
            //Avoid DB lock	
            if (Constants.dblckIsAcquipediaSyncInProgress && !string.IsNullOrEmpty(Constants.dblckStrAcquipediaRecentSyncStartTime))
            {
                if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrAcquipediaRecentSyncStartTime)).TotalMinutes < 30)
                {
                    LogAppException.Add(dbPath, "AcquipediaDB", "Avoided db lock", "SyncItems", "Flag -- > " + Constants.dblckIsAcquipediaSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrAcquipediaRecentSyncStartTime);
                    return -1;
                }
            }   

            try
            {
                Constants.dblckIsAcquipediaSyncInProgress = true;
                Constants.dblckStrAcquipediaRecentSyncStartTime = DateTime.Now.ToString();
                AcquipediaData SPCData = null;
                string SPCDataURL = string.Empty;

                // Pending rows are those the index sync created without content; their count picks
                // between the batch fetch and the modified-since refresh.
                List<Acquipedia> items = await GetAllPendingItemsAsync();

                if (items.Count>0)
                {
                    // Batching trace with 45 pending items: BatchIndex starts at 1 and rises after
                    // each item except the last, and a request fires when it reaches a multiple of
                    // 20 or on the last item. Items 1-19 go in the first request, 20-39 in the
                    // second and 40-45 in the third.
                    int BatchIndex = 1;
                    string BatchFilterURL = string.Empty;
                    foreach (Acquipedia item in items)
                    {                        
                        if (!string.IsNullOrEmpty(BatchFilterURL))
                        {
                            // IDs in one request are joined with ' or ' into a single filter.
                            BatchFilterURL = BatchFilterURL + " or ";
                        }

                        if (BatchIndex == items.Count)
                        {
                            // The last item is appended without raising BatchIndex and then falls
                            // through to the request, so a partial batch is still sent. With a
                            // single pending item, this branch sends it alone.
                            BatchFilterURL = BatchFilterURL + " ID eq '" + item.ArticleID + "'";
                        }
                        else if (BatchIndex < items.Count)
                        {
                            BatchFilterURL = BatchFilterURL + " ID eq '" + item.ArticleID + "'";
                            BatchIndex++;                            
                            // The request is skipped until BatchIndex reaches a multiple of 20.
                            if (BatchIndex % 20 != 0)
                            {
                                continue;
                            }
                        }

                        try
                        {
                            // The filter is reset before the request, so a failed batch does not
                            // carry its IDs into the next one.
                            SPCDataURL = Constants.AcquipediaBatchItemURL + BatchFilterURL;
                            BatchFilterURL = string.Empty;                           
                            SPCData = JsonConvert.DeserializeObject<AcquipediaData>(await SPAnonymousRESTAPI.GetDataAsString(SPCDataURL));
                            // An empty or unparsed response just moves on to the next batch.
                            if (SPCData != null && SPCData.d != null && SPCData.d.results != null && SPCData.d.results.Length > 0)
                            {
                                foreach (AcquipediaJasonItem dItem in SPCData.d.results)
                                {
                                    try
                                    {
                                        Acquipedia syncedItem = new Acquipedia();
                                        // GetData always fills RichtextPageBody, so this row
                                        // leaves the pending set once it is saved.
                                        syncedItem = GetData(dItem);                                        
                                        await SaveItemAsync(syncedItem);
                                    }
                                    catch (Exception eInnerException)
                                    {
                                    }
                                }
                            }
                        }
                        catch (Exception eOuterException)
                        {
                        }
                    }
                }
                else if(items.Count <= 0) // Changed on Sep 6 2018 for FIX 4 Typo corrections should be updated in app
                {
                    // When nothing is pending, any article modified on the server after the newest
                    // local Modified value is fetched in full and saved again.
                    try
                    {
                        SPCDataURL = Constants.AcquipediaModifiedURL;
                        DateTime lastMod = GetLastModified();
                        SPCDataURL = SPCDataURL + " and (Modified gt '" + lastMod.ToString() + "')";
                        SPCData = JsonConvert.DeserializeObject<AcquipediaData>(await SPAnonymousRESTAPI.GetDataAsString(SPCDataURL));
                        if (SPCData != null && SPCData.d != null && SPCData.d.results != null && SPCData.d.results.Length > 0)
                        {
                            foreach (AcquipediaJasonItem dItem in SPCData.d.results)
                            {
                                try
                                {
                                    Acquipedia item = new Acquipedia();
                                    item = GetData(dItem);
                                    await SaveItemAsync(item);
                                }
                                catch (Exception eInnerException)
                                {
                                }
                            }
                        }
                    }
                    catch (Exception eModException)
                    {
                    }
                }
            }
            catch (Exception eException)
            {
            }
            finally
            {
                Constants.dblckIsAcquipediaSyncInProgress = false;
                Constants.dblckStrAcquipediaRecentSyncStartTime = string.Empty;
            }
            return -1;
        }
        
        /// <summary>
        /// Looks up an article by title and returns the last match, or null when there is none.
        /// Unlike SyncItemByAID it has no try-catch, so download or parse failures reach the
        /// caller. It blocks on .Result and saves nothing.
        /// </summary>
        public Acquipedia GetNotificationArticle_REST(string Title)
        {
            Acquipedia item = null;

            AcquipediaData SPCData = null;

            // The title is URL-encoded, any literal & is then replaced with %26, and the result is
            // quoted into the query.
            Title = System.Net.WebUtility.UrlEncode(Title);
            var escapedString = Title.Replace("&", "%26");

            SPCData = JsonConvert.DeserializeObject<AcquipediaData>(SPAnonymousRESTAPI.GetDataAsString(Constants.AcquipediaItemURLByTitle + "'" + escapedString + "'").Result);
            if (SPCData.d != null && SPCData.d.results != null)
            {
                foreach (AcquipediaJasonItem dItem in SPCData.d.results)
                {
                    item = new Acquipedia();
                    item = GetData(dItem);
                }
            }

            return item;
        }

        /// <summary>
        /// Maps one JSON item to a row. ArticleID is the numeric ID as text, and PageUrl appends
        /// that ID to Constants.ACQURL. The rich and TTS bodies are built separately from the same
        /// item.
        /// </summary>
        public Acquipedia GetData(AcquipediaJasonItem dItem)
        {

            Acquipedia item = new Acquipedia();

            item.ID = dItem.ID;
            item.Title = dItem.Title;
            item.Modified = dItem.Modified;

            item.ArticleID = dItem.ID.ToString();

            item.PrimaryFunctionalArea = dItem.Primary_x0020_Functional_x0020_A;

            item.PageUrl = Constants.ACQURL + dItem.ID.ToString();
            item.RichtextPageBody = ComposeRichtextPageBody(dItem);
            item.TTSPageBody = ComposeTTSPageBody(dItem);

            #region RichTextProcessing
            // Post-processing fixes an encoded https colon, makes quoted relative /acquipedia
            // links absolute on the site's address, and forces images to full width. An empty body
            // becomes 'No description available'.
            if (!string.IsNullOrEmpty(item.RichtextPageBody))
            {
                item.RichtextPageBody = item.RichtextPageBody.Replace("https&#58;", "https:");
                item.RichtextPageBody = item.RichtextPageBody.Replace("\"/acquipedia", "\"https://www.academy.example/acquipedia");
                item.RichtextPageBody = item.RichtextPageBody.Replace("<img ", "<img width='100%' ");
            }
            else
            {
                item.RichtextPageBody = "No description available";
            }

            #endregion


            // AllInOne wraps the title, the primary functional area and the rich body in Verdana
            // font tags of fixed sizes.
            item.AllInOne = "<font face='Verdana' size='5'><b>" + item.Title + "</b></font></br></br></br>" +
                            "<font face='Verdana' size='3.5'><b>Primary Functional Area : " + item.PrimaryFunctionalArea + "</b></font></br></br></br>" +
                "<font face='Verdana' size='4'>" + item.RichtextPageBody + " </br></br></br></font>";

            return item;
        }

        /// <summary>
        /// Drops the table and returns 0. In this class, only the constructor creates the table
        /// again.
        /// </summary>
        public async Task<int> DropTable()
        {
            await AsyncDB.DropTableAsync<Acquipedia>();
            return await Task.FromResult(0);
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the handle and disposes SyncDB only when disposing is true. The disposed flag
        /// turns repeated calls into no-ops.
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
                SyncDB.Dispose();
                disposed = true;
            }
        }
    }
}
