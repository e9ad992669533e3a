/*
 * Mirrors the remote location list into a local SQLite Location table, with lookups by name and by
 * status URL. The constructor prepares the table through the async connection and reopens the sync
 * connection. Reads by name, status URL and full list go through the sync connection, counts and
 * writes through the async one. SyncItems claims the Constants location flags under a static lock
 * and returns -1 when another recent run holds them or the server reports no changes. Otherwise it
 * marks every row deleted, saves each fetched location so its flag is cleared, and deletes
 * whatever is still flagged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SQLite;
using Newtonsoft.Json;
using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class LocationDB : IDisposable
    {
        /// <summary>
        /// Both open dbPath with storeDateTimeAsTicks set to true, so dates are stored the same way
        /// on either connection.
        /// </summary>
        SQLiteAsyncConnection AsyncDB = null;
        SQLiteConnection SyncDB = null;
        string dbPath = null;
        /// <summary>
        /// One lock per type, shared by all LocationDB instances; InfoDB has its own static lock,
        /// so an Info sync and a Location sync can run at the same time.
        /// </summary>
        private static readonly object syncFlagLock = new object();

        public LocationDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath, true);
            SyncDB = new SQLiteConnection(dbPath, true);
            try
            {
                // Blocks until the Location table exists; an exception here is swallowed and the
                // retry below runs regardless.
                AsyncDB.CreateTableAsync<Location>().Wait();
            }
            catch (Exception ex)
            {

            }


            try
            {
                // Replaces the first sync connection with one opened after the table creation
                // above; CreateTableAsync is then repeated and leaves an existing table as it is.
                SyncDB.Dispose();
                SyncDB = new SQLiteConnection(dbPath, true);
                AsyncDB.CreateTableAsync<Location>().Wait();
            }
            catch (Exception ex)
            {
            }
        }

        public List<Location> GetAllItems()
        {
            List<Location> items = SyncDB.Query<Location>("select * from Location order by SequenceNumber");

            return items;
        }

        public Location GetLocationByName(string Name)
        {
            // The Name column holds the server's Title (see SyncItems); returns null when nothing
            // matches.
            return SyncDB.Table<Location>().Where(i => i.Name == Name).FirstOrDefault();
        }
        public Location GetLocationByStatusURL(string StatusURL)
        {
            // Exact match on the stored status URL, returning the first row or null.
            return SyncDB.Table<Location>().Where(i => i.StatusURL == StatusURL).FirstOrDefault();
        }

        public Task<List<Location>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<Location>("select * from Location  order by SequenceNumber");
        }

        public Task<int> Count()
        {
            return AsyncDB.Table<Location>().CountAsync();
        }

        public Task<Location> GetItemAsync(int id)
        {
            return AsyncDB.Table<Location>().Where(i => i.ID == id).FirstOrDefaultAsync();
        }

        public Task<int> SaveItemAsync(Location item)
        {
            // Rows are matched by ID; Result blocks the calling thread for the count before the
            // write task is started.
            Task<int> ItemCount = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM Location where ID=?", item.ID);
            if (ItemCount != null && ItemCount.Result > 0)
            {
                item.IsNew = 0;
                // Zeroing IsDelete on update and insert alike is what lets a location the server
                // still lists survive the delete pass that follows.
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

        public Task<int> DeleteItemAsync(Location item)
        {
            return AsyncDB.DeleteAsync(item);
        }

        public Task<int> RemoveDeltedItemsAsync()
        {
            // Deletes the rows that MarkItemsDeleteAsync flagged and that no SaveItemAsync call
            // has cleared since.
            return AsyncDB.ExecuteAsync("delete from Location where IsDelete=1");
        }

        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update Location set IsDelete=1");
        }

        public async Task<int> SyncItems()
        {
            lock (syncFlagLock)
            {
            // Check and claim happen inside the lock so two callers cannot both see the flag
            // clear. A start time older than 30 minutes counts as abandoned: a flag set 45 minutes
            // ago is overridden, while one set 5 minutes ago makes this call log the skip and
            // return -1.
            if (Constants.dblckIsLocationSyncInProgress && !string.IsNullOrEmpty(Constants.dblckStrLocationRecentSyncStartTime))
            {
                if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrLocationRecentSyncStartTime)).TotalMinutes < 30)
                {
                    LogAppException.Add(dbPath, "LocationDB", "Avoided db lock", "SyncItems", "Flag -- > " + Constants.dblckIsLocationSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrLocationRecentSyncStartTime);
                    return -1;
                }
            }
                Constants.dblckIsLocationSyncInProgress = true;
                // Stored as text; the guard above parses it back with DateTime.Parse.
                Constants.dblckStrLocationRecentSyncStartTime = DateTime.Now.ToString();
            }
            try
            {

                // Checked after the flag is set, so a no-change run holds it until the finally.
                if (!await IsItemsModifiedSinceLastSync())
                {
                    return -1;
                }

                // From here until the loop finishes, every existing row carries IsDelete=1.
                await MarkItemsDeleteAsync();

                LocationData LocationJsonItems = null;
                Task<string> JsonLocationItems = null;
                if (Constants.IsAuthenticationRequiredForACM)
                    JsonLocationItems = SPOnlineRESTAPI.GetDataAsString(Constants.LocationsURL);
                else
                    JsonLocationItems = SPAnonymousRESTAPI.GetDataAsString(Constants.LocationsURL);

                // Result waits for the download; any fetch or parse failure goes to the outer
                // catch before the delete pass, so flagged rows remain until a later successful
                // sync.
                LocationJsonItems = JsonConvert.DeserializeObject<LocationData>(JsonLocationItems.Result);

                // When the payload has no d or no results, nothing is saved and nothing is
                // removed.
                if (LocationJsonItems.d != null && LocationJsonItems.d.results != null)
                {
                    foreach (var item in LocationJsonItems.d.results)
                    {
                        Location location = new Location();
                        location.ID = item.ID;
                        // The server's Title becomes the local Name, which GetLocationByName
                        // searches.
                        location.Name = item.Title;
                        location.Address = item.Address;
                        location.Latitude = item.Latitude;
                        location.Longitude = item.Longitude;
                        location.Phone = item.Phone;
                        location.StatusURL = item.Status_x0020_URL;
                        location.DistanceNear = item.DistanceNear;
                        location.DistanceFar = item.DistanceFar;
                        location.DistanceMaximum = item.DistanceMaximum;
                        location.ZoomInDistance = item.ZoomInDistance;
                        location.Region = item.Region;
                        location.SequenceNumber = item.SequenceNumber;

                        await SaveItemAsync(location);
                    }
                    // Example: with local IDs 4, 7 and 9 and a server list of 4 and 9, row 7 keeps
                    // its flag and is deleted here.
                    await RemoveDeltedItemsAsync();

                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Clears the claim on each way out of the try, the no-change return included.
                Constants.dblckIsLocationSyncInProgress = false;
                Constants.dblckStrLocationRecentSyncStartTime = string.Empty;
            }

            // The row count after the run; this is also what a swallowed failure returns.
            return await AsyncDB.Table<Location>().CountAsync();
        }

        public async Task<bool> IsItemsModifiedSinceLastSync()
        {
            bool isChangesAvailable = false;
            try
            {
                Task<string> JsonLocationItems = null;
                // Unlike InfoDB, the locations URL keeps whatever filter it has; the
                // modified-since fragment and the quoted last sync time are appended directly.
                string GetMeltwaterFeedURL = (Constants.LocationsURL + Constants.strIsModifiedSinceLastSyncDateTime + "'" + Constants.strLastSyncDateTime + "'");
                if (Constants.IsAuthenticationRequiredForACM)
                    JsonLocationItems = SPOnlineRESTAPI.GetDataAsString(GetMeltwaterFeedURL);
                else
                    JsonLocationItems = SPAnonymousRESTAPI.GetDataAsString(GetMeltwaterFeedURL);

                LocationData LocationJsonItems = null;
                LocationJsonItems = JsonConvert.DeserializeObject<LocationData>(JsonLocationItems.Result);

                // A null results array throws here and is caught, so it reads as no changes, the
                // same as a failed request.
                if (LocationJsonItems.d != null && LocationJsonItems.d.results.Length != 0)
                    isChangesAvailable = true;
            }
            catch (Exception ex)
            {

            }
            return isChangesAvailable;
        }

        public async Task<int> DropTable()
        {
            await AsyncDB.DropTableAsync<Location>();
            // Returns 0 on success; the value carries no further information.
            return await Task.FromResult(0);
        }

        #region IDisposable implementation



        //SafeHandle is crated to safely dispose when 
        //finalizer is running or application terminates abruptly. 
        SafeHandle handle = new SafeFileHandle(IntPtr.Zero, false);

        /// <summary>
        /// Only set when disposing is true.
        /// </summary>
        bool disposed = false;

        // Do NOT make this method virtual. 
        // A derived class should not be able to override this method. 
        public void Dispose()
        {
            // Releases the handle field and closes SyncDB. AsyncDB stays open: sqlite-net shares its
            // pooled connection with every other instance on this file.
            Dispose(true);

            // This object will be cleaned up by the Dispose method. 
            // Therefore, you should call GC.SupressFinalize to take this object off the finalization queue 
            // and prevent finalization code for this object from executing a second time. 
            GC.SuppressFinalize(this);
        }

        // If disposing equals true, the method has been called directly or indirectly by a user's code. 
        public virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Dispose safehandle in case of deterministic disposing
                    this.handle.Dispose();
                    if (SyncDB != null)
                        SyncDB.Close();
                    this.disposed = true;
                }
            }
        }
        #endregion
    }
}
