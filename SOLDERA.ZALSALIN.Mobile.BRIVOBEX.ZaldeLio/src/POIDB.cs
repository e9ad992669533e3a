using SOLDERA.ZALSALIN.Mobile.Data.Models;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resources;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.ViewModels;
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// To control the POI Database
    /// </summary>
    public class POIDB : IDisposable
    {
        /// <summary>
        /// POI rows come from three sources, told apart by POIType: the POI list itself, course
        /// schedules and classrooms.
        /// </summary>
        SQLiteAsyncConnection AsyncDB;
        SQLiteConnection SyncDB;
        string dbPath = string.Empty;

        public POIDB(string DBPath)
        {
            dbPath = DBPath;
            // true stores DateTime values as ticks.
            AsyncDB = new SQLiteAsyncConnection(dbPath, true);
            SyncDB = new SQLiteConnection(dbPath, true);
            try
            {
                // Blocks until the table exists before the constructor returns.
                AsyncDB.CreateTableAsync<POI>().Wait();
            }
            catch (Exception ex)
            {

            }
            try
            {
                SyncDB.Dispose();
                SyncDB = new SQLiteConnection(dbPath, true);
                AsyncDB.CreateTableAsync<POI>().Wait();
            }
            catch (Exception ex)
            {

            }
        }

        public List<POI> GetAllItems()
        {
            return SyncDB.Query<POI>("select * from POI");
        }

        public List<POI> GetAllItemsByLocation(string Location)
        {
            // Exact Location match, sorted by DisplayTitle.
            return SyncDB.Query<POI>("select * from POI where Location =? order by DisplayTitle", Location);
        }
        public POI GetPOIByName(string Name)
        {
            // Matches on Title, not DisplayTitle, and returns null when nothing matches.
            return SyncDB.Table<POI>().Where(i => i.Title == Name).FirstOrDefault();
        }
        /// <summary>
        /// Async method to get all items from POI Master Table
        /// </summary>
        /// <returns>Returns all POI items</returns>
        public Task<List<POI>> GetAllItemsAsync()
        {
            return AsyncDB.QueryAsync<POI>("select * from POI");
        }

        public Task<List<POI>> GetAllItemsByLocationAsync(string Location)
        {
            return AsyncDB.QueryAsync<POI>("select * from POI where Location=?  order by DisplayTitle", Location);
        }

        /// <summary>
        /// Async method to get No of records in POI Master Table
        /// </summary>
        /// <returns>Returns No of records in POI Master Table</returns>
        public Task<int> Count()
        {
            return AsyncDB.Table<POI>().CountAsync();
        }
        /// <summary>
        /// Async method to get selected POI from POI Master Table
        /// </summary>
        /// <returns>Returns selected item with Unique Identifier</returns>
        public Task<POI> GetItemAsync(string Title)
        {
            // Same Title lookup as GetPOIByName; null when nothing matches.
            return AsyncDB.Table<POI>().Where(i => i.Title == Title).FirstOrDefaultAsync();
        }
        /// <summary>
        /// Async method to save the item into POI Master Table
        /// </summary>
        /// <returns>success/failure</returns>
        public Task<int> SaveItemAsync(POI item)
        {
            // Both branches insert. A DisplayTitle already in the table is made to differ by
            // padding rather than by updating the stored row.
            Task<int> t1 = null;
            // Single quotes are doubled so the title fits inside the SQL string literal, and the
            // trimmed value is what gets compared.
            var titemcount = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM POI where DisplayTitle='" + item.DisplayTitle.Replace("'", "''").Trim() + "'");

            try
            {
                if (titemcount != null)
                {
                    if (titemcount.Result > 0)
                    {
                        item.IsNew = 0;
                        item.IsDelete = 0;
                        // Counts rows whose Title contains this title anywhere, through LIKE
                        // '%...%'.
                        t1 = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM POI where Title LIKE '%" + item.Title.Replace("'", "''").Trim() + "%'");
                        if (t1.Result > 0)
                        {
                            // Pads DisplayTitle with one space per matching row. Example: two
                            // matches turn "Lab" into "Lab" plus two spaces. Keywords are
                            // rewritten to carry the padded title.
                            item.DisplayTitle = item.DisplayTitle + String.Concat(Enumerable.Repeat(" ", t1.Result));
                            item.Keywords = item.Keywords.Replace(item.Title, item.DisplayTitle);
                        }
                        return AsyncDB.InsertAsync(item);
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
            catch (Exception)
            {

            }
            // Reached only when something inside the try throws before an insert task is returned.
            return Task.FromResult(-1);
        }
        /// <summary>
        /// Async method to delete the item from POI Master Table
        /// </summary>
        /// <returns>success/failure</returns>
        public Task<int> DeleteItemAsync(POI item)
        {
            return AsyncDB.DeleteAsync(item);
        }
        public Task<int> RemoveDeltedItemsAsync()
        {
            return AsyncDB.ExecuteAsync("delete from POI where IsDelete=1");
        }

        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update POI set IsDelete=1");
        }
        /// <summary>
        /// Async method to sync the POI items from POI Master Sharepoint List
        /// </summary>
        /// <param name="Location">Location based POI</param>
        /// <returns>No of records synced</returns>
        public async Task<int> SyncPOI(string Location)
        {
            // Same shared guard as the other syncs: a run younger than 30 minutes makes this call
            // return -1. A missing or older start time lets it proceed.
            if (Constants.dblckIsPOISyncInProgress)
            {
                if (!string.IsNullOrEmpty(Constants.dblckStrPOIRecentSyncStartTime))
                {
                    if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrPOIRecentSyncStartTime)).TotalMinutes < 30)
                    {
                        LogAppException.Add(dbPath, "POIDB", "Avoided db lock", "SyncPOI", "Flag -- > " + Constants.dblckIsPOISyncInProgress.ToString() + " synctime -->" + Constants.dblckStrPOIRecentSyncStartTime);
                        return -1;
                    }
                }
            }
            try
            {
                // With no change check here, the guard is raised before the download.
                Constants.dblckIsPOISyncInProgress = true;
                Constants.dblckStrPOIRecentSyncStartTime = DateTime.Now.ToString();

                try
                {
                    Task<string> result;
                    if (Constants.IsAuthenticationRequiredForACM)
                        result = SPOnlineRESTAPI.GetDataAsString(Constants.POIURL);
                    else
                        result = SPAnonymousRESTAPI.GetDataAsString(Constants.POIURL);

                    POIData POIItems = JsonConvert.DeserializeObject<POIData>(result.Result);

                    if (POIItems.d != null)
                    {
                        if (POIItems.d.results != null)
                        {
                            // This is a full replace rather than mark-and-sweep. Every row, course
                            // and classroom rows included, is deleted once the response has a
                            // results list and every item has been converted, then rebuilt below.
                            // Without a list, the old rows stay and the course and classroom saves
                            // below still run.
                            List<POI> newItems = new List<POI>();
                            foreach (var item in POIItems.d.results)
                            {
                                POI p = new POI();
                                p.Title = item.Title;
                                p.DisplayTitle = item.Title;
                                p.Description = item.Description;
                                p.StreetAddress = item.Address;
                                // Keywords start with the title, which is the part SaveItemAsync
                                // swaps for a padded DisplayTitle. The fixed words "zalsalin" and
                                // "onlypoi" follow.
                                p.Keywords = item.Title + " " + item.Keyword + " zalsalin  onlypoi ";
                                p.Latitude = item.Latitude;
                                p.Longitude = item.Longitude;
                                p.POIType = Constants.POIOthers;
                                // The Title of the item's Location becomes the POI's Location
                                // string that the location queries match on.
                                p.Location = item.Location.Title;
                                newItems.Add(p);
                            }
                            await AsyncDB.ExecuteAsync("Delete from POI");
                            foreach (POI p in newItems)
                            {
                                await SaveItemAsync(p);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogAppException.Add(dbPath, "POIDB", ex.Message, "SyncPOI", ex.ToString());
                }
                /*Sync courses and classroom with POI table: on every sync
                 * courses and classrooms are added for each location.
                 * */
                //Get current locations
                List<Location> Locations = null;
                using (LocationViewModel locationVM = new LocationViewModel(dbPath))
                {
                    try
                    {
                        Locations = locationVM.GetAllCurrentItems();
                    }
                    catch (Exception ex) { }
                }
                // Courses and classrooms are cleared and saved again for every current location on
                // every run, also when the POI fetch failed and the delete above did not run.
                await AsyncDB.ExecuteAsync("Delete from POI where POIType <> ?", Constants.POIOthers);
                foreach (Location lctn in Locations)
                {

                    // Location is reused to hold the current location's name for this pass.
                    Location = lctn.Name;
                    /*Add/update courses*/
                    try
                    {
                        List<Schedule> CourseItems;
                        using (ScheduleDB contdb = new ScheduleDB(dbPath))
                        {
                            CourseItems = contdb.GetAllItemsByLocation(Location);
                        }
                        foreach (Schedule course in CourseItems)
                        {
                            try
                            {
                                POI p = new POI();
                                p.Title = course.Title;
                                // DisplayTitle joins the title, a tab, the classroom and the start
                                // date in the current culture's short date format. Courses sharing
                                // a title therefore usually stay distinct.
                                p.DisplayTitle = course.Title + "\t  " + course.Classroom + "  " + course.StartDate.ToString("d");
                                p.StreetAddress = Location;
                                p.Latitude = course.Latitude;
                                p.Longitude = course.Longitude;
                                p.POIType = Constants.POICourses;
                                p.Building = course.Building;
                                // The fixed words let a search for "course", "schedule" or
                                // "training" find every course.
                                p.Keywords = course.Title + " " + course.Keyword + " course schedule training zalsalin ";
                                p.Location = Location;
                                await SaveItemAsync(p);
                            }
                            catch (Exception ex) { var err = ex.Message; }
                        }
                    }
                    catch { }
                    /*Add/update classroom*/
                    try
                    {
                        List<Classroom> ClassroomItems;
                        using (ClassroomDB contdb = new ClassroomDB(dbPath))
                        {
                            ClassroomItems = contdb.GetAllItemsByLocation(Location);
                        }
                        foreach (Classroom classroom in ClassroomItems)
                        {
                            POI p = new POI();
                            p.Title = classroom.Name;
                            p.DisplayTitle = classroom.Name + "\t  " + classroom.Building + "  " + classroom.Floor; ;
                            p.StreetAddress = Location;
                            p.Latitude = classroom.Latitude;
                            p.Longitude = classroom.Longitude;
                            p.POIType = Constants.POIClassrooms;
                            p.Building = classroom.Building;
                            // Keywords add the building a second time with "building" shortened.
                            // Example: "Main Building" also yields "main bldg".
                            p.Keywords = classroom.Name + " class clsrm room training zalsalin  classroom " + classroom.Building + " " + classroom.Building.ToLower().Replace("building", "bldg");
                            p.Location = Location;
                            await SaveItemAsync(p);
                        }
                    }
                    catch { }
                }
            }
            catch
            {

            }
            finally
            {
                // Released on every exit so later calls are not turned away.
                Constants.dblckIsPOISyncInProgress = false;
                Constants.dblckStrPOIRecentSyncStartTime = string.Empty;
            }
            // The count covers all POI types together.
            return await AsyncDB.Table<POI>().CountAsync();
        }

        #region To Drop the POI Master Table
        public async Task<int> DropTable()
        {
            await AsyncDB.DropTableAsync<POI>();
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
                SyncDB.Close();
                disposed = true;
            }
        }

        #endregion
    }
}
