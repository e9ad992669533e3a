/*
 * Stores location and system operating status rows in one local SQLite table and tells the two
 * kinds apart by OSGroup. SyncItems looks up the location for a status URL through LocationDB,
 * fetches that URL and saves one row per result under "Location Status", with ID 1000 plus the
 * location ID. When asked, it also fetches the system status list over HttpClient and saves rows
 * under "System Operating Status" with their remote IDs. Rows are only inserted or updated here,
 * never swept. A shared Constants flag with a 30-minute window guards against overlapping runs.
 */
using SOLDERA.ZALSALIN.Mobile.Data.Models;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.ViewModels;
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// To control the OperatingStatus Database
    /// </summary>

    public class OperatingStatusDB : IDisposable
    {
        /// <summary>
        /// Async connection for the async reads and sync; sync connection for the list queries,
        /// closed in Dispose.
        /// </summary>
        SQLiteAsyncConnection AsyncDB;
        SQLiteConnection SyncDB;
        string dbPath = string.Empty;

        public OperatingStatusDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath, true);
            SyncDB = new SQLiteConnection(dbPath, true);
            try
            {
                // Blocks until creation finishes; failures are swallowed.
                AsyncDB.CreateTableAsync<OperatingStatus>().Wait();
            }
            catch (Exception ex)
            {

            }
            // Reopens the sync connection and retries creation; an existing table is kept.
            try
            {
                SyncDB.Dispose();
                SyncDB = new SQLiteConnection(dbPath, true);
                AsyncDB.CreateTableAsync<OperatingStatus>().Wait();
            }
            catch (Exception ex)
            {

            }
        }

        public List<OperatingStatus> GetAllItems()
        {
            // Only the listed columns are read, so other properties of the returned objects keep
            // their defaults.
            return SyncDB.Query<OperatingStatus>("select OperatingStatus.ID,OperatingStatus.Title,OperatingStatus.OSGroup,OperatingStatus.LocationStatus,OperatingStatus.SystemStatus from OperatingStatus order by OperatingStatus.Title");
        }
        public List<OperatingStatus> GetAllHeadings()
        {
            // Each returned object carries only OSGroup, one per distinct group, such as "Location
            // Status" and "System Operating Status".
            return SyncDB.Query<OperatingStatus>("select Distinct OperatingStatus.OSGroup from OperatingStatus");
        }
        public List<OperatingStatus> GetAllItemsByHeading(string Heading)
        {
            // Same column set, limited to one OSGroup and sorted by Title.
            return SyncDB.Query<OperatingStatus>("select OperatingStatus.ID,OperatingStatus.Title,OperatingStatus.OSGroup,OperatingStatus.LocationStatus,OperatingStatus.SystemStatus from OperatingStatus where OperatingStatus.OSGroup = ? order by OperatingStatus.Title", Heading);
        }
        /// <summary>
        /// Async method to get all items from OperatingStatus Table
        /// </summary>
        /// <returns>Returns all items</returns>
        public Task<List<OperatingStatus>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<OperatingStatus>("select OperatingStatus.ID,OperatingStatus.Title,OperatingStatus.OSGroup,OperatingStatus.LocationStatus, OperatingStatus.SystemStatus from OperatingStatus order by OperatingStatus.Title");
        }

        /// <summary>
        /// Async method to get No of records in OperatingStatus Table
        /// </summary>
        /// <returns>Returns No of records in OperatingStatus Table</returns>
        public Task<int> Count()
        {
            return AsyncDB.Table<OperatingStatus>().CountAsync();
        }
        /// <summary>
        /// Async method to get selected item from OperatingStatus Table
        /// </summary>
        /// <returns>Returns selected item with Unique Identifier</returns>
        public Task<OperatingStatus> GetItemAsync(int id)
        {
            // The ID equality is run as SQL; gives null when no row matches.
            return AsyncDB.Table<OperatingStatus>().Where(i => i.ID == id).FirstOrDefaultAsync();
        }
        /// <summary>
        /// Async method to save the item into OperatingStatus Table
        /// </summary>
        /// <returns>success/failure</returns>
        public Task<int> SaveItemAsync(OperatingStatus item)
        {
            // Upsert by ID: count > 0 updates with IsNew 0, otherwise inserts with IsNew 1;
            // IsDelete is cleared in both cases.
            var titemcount = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM OperatingStatus where ID=?", item.ID);
            if (titemcount != null)
            {
                if (titemcount.Result > 0)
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
            else
            {
                item.IsNew = 1;
                item.IsDelete = 0;
                return AsyncDB.InsertAsync(item);
            }
        }
        /// <summary>
        /// Async method to delete the item from OperatingStatus Table
        /// </summary>
        /// <returns>success/failure</returns>
        public Task<int> DeleteItemAsync(OperatingStatus item)
        {
            return AsyncDB.DeleteAsync(item);
        }
        /// <summary>
        /// Deletes flagged rows; SyncItems here never flags any.
        /// </summary>
        public Task<int> RemoveDeltedItemsAsync()
        {
            return AsyncDB.ExecuteAsync("delete from OperatingStatus where IsDelete=1");
        }

        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update OperatingStatus set IsDelete=1");
        }
        /// <summary>
        /// Returns -1 when another run holds the guard; otherwise it returns the total row count
        /// across both groups, even if the fetch failed.
        /// </summary>
        public async Task<int> SyncItems(string StatusURL, bool IsSyncSystemStatus)
        {
            // Checked without a lock. A flag older than 30 minutes counts as stale.
            if (Constants.dblckIsOperatingStatusSyncInProgress)
            {
                if (!string.IsNullOrEmpty(Constants.dblckStrOperatingStatusRecentSyncStartTime))
                {
                    if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrOperatingStatusRecentSyncStartTime)).TotalMinutes < 30)
                    {
                        LogAppException.Add(dbPath, "OperatingStatusDB", "Avoided db lock", "SyncItems", "Flag -- > " + Constants.dblckIsOperatingStatusSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrOperatingStatusRecentSyncStartTime);
                        return -1;
                    }
                }
            }
            try
            {
                // Raised inside the try, so the finally below always clears it.
                Constants.dblckIsOperatingStatusSyncInProgress = true;
                Constants.dblckStrOperatingStatusRecentSyncStartTime = DateTime.Now.ToString();

                // Used only for the system status request, and asks for verbose OData JSON.
                HttpClient client = new HttpClient();
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Add("Accept", "application/json;odata=verbose");
                OperatingStatusData OperatingStatusItems = null;
                try
                {
                    Location locationObject = null;
                    Task<string> result = null;
                    try
                    {
                        // Looks up the location whose status URL matches; a failure is swallowed
                        // and leaves locationObject null.
                        using (LocationDB contdb = new LocationDB(dbPath))
                        {
                            locationObject = contdb.GetLocationByStatusURL(StatusURL);
                        }
                    }
                    catch (Exception)
                    { }
                    // The authenticated client is used only when authentication is on and the URL
                    // contains "sharepoint.com" in any case; other URLs go anonymously.
                    if (Constants.IsAuthenticationRequiredForACM && StatusURL.ToLower().Contains("sharepoint.com"))
                        result = SPOnlineRESTAPI.GetDataAsString(StatusURL);
                    else
                        result = SPAnonymousRESTAPI.GetDataAsString(StatusURL);

                    // Result blocks until the download completes; a parse error jumps to the catch
                    // below and skips the system status fetch.
                    OperatingStatusItems = JsonConvert.DeserializeObject<OperatingStatusData>(result.Result);

                    if (OperatingStatusItems.d != null)
                    {
                        if (OperatingStatusItems.d.results != null)
                        {
                            foreach (var item in OperatingStatusItems.d.results)
                            {
                                OperatingStatus statusItem = new OperatingStatus();
                                // Every result for one location gets the same ID. Example:
                                // location 5 gives 1005, so several results overwrite one row and
                                // the last one wins. A null locationObject throws here and ends
                                // the run in the catch.
                                statusItem.ID = 1000 + locationObject.ID;
                                statusItem.Title = locationObject.Name;
                                // Details, when present, are appended after " - ", so "Open" with
                                // "Delayed" becomes "Open - Delayed".
                                if (string.IsNullOrEmpty(item.LocationStatusDetails))
                                    statusItem.LocationStatus = item.LocationStatus;
                                else
                                    statusItem.LocationStatus = item.LocationStatus + " - " + item.LocationStatusDetails;
                                statusItem.OSGroup = "Location Status";
                                await SaveItemAsync(statusItem);
                            }
                        }
                    }
                    // Only when the caller asks for it; otherwise the sync touches location status
                    // rows alone.
                    if (IsSyncSystemStatus)
                    {
                        // Result blocks until the response arrives; the body is parsed whatever
                        // the status code.
                        HttpResponseMessage response = client.GetAsync(Constants.OperatingStatusURL).Result;
                        OperatingStatusItems = null;
                        // The using disposes the response content once its body has been read.
                        using (HttpContent content = response.Content)
                        {
                            result = content.ReadAsStringAsync();
                            OperatingStatusItems = JsonConvert.DeserializeObject<OperatingStatusData>(result.Result);

                            if (OperatingStatusItems.d != null)
                            {
                                if (OperatingStatusItems.d.results != null)
                                {
                                    foreach (var item in OperatingStatusItems.d.results)
                                    {
                                        OperatingStatus statusItem = new OperatingStatus();
                                        // System rows keep their remote ID, so repeated syncs
                                        // update the same rows.
                                        statusItem.ID = item.ID;
                                        statusItem.Title = item.Title;
                                        statusItem.SystemStatus = item.SystemStatus;
                                        statusItem.OSGroup = "System Operating Status";
                                        await SaveItemAsync(statusItem);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
            catch
            {
            }
            finally
            {
                // Cleared on every path that entered the try, including failures.
                Constants.dblckIsOperatingStatusSyncInProgress = false;
                Constants.dblckStrOperatingStatusRecentSyncStartTime = string.Empty;
            }
            // Counts rows of both groups.
            return await AsyncDB.Table<OperatingStatus>().CountAsync();
        }

        #region To Drop the OperatingStatus Table
        /// <summary>
        /// Returns 0 once the drop completes.
        /// </summary>
        public async Task<int> DropTable()
        {
            await AsyncDB.DropTableAsync<OperatingStatus>();
            return await System.Threading.Tasks.Task.FromResult(0);
        }
        #endregion
        #region IDisPosable

        // Track whether Dispose has been called.
        private bool disposed = false;

        // Instantiate a SafeHandle instance.
        System.Runtime.InteropServices.SafeHandle handle = new Microsoft.Win32.SafeHandles.SafeFileHandle(IntPtr.Zero, false);

        // Public implementation of Dispose pattern callable by consumers.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Implementation of Dispose pattern.
        public virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;
            if (disposing)
            {
                // Free any other managed objects here.
                handle.Dispose();
                // Closes only the sync connection; the null-conditional tolerates its absence.
                SyncDB?.Close();
                disposed = true;
            }
        }

        #endregion

    }
}
