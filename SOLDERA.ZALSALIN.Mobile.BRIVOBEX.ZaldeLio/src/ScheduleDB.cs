/*
 * Mirrors a remote schedule list into a local SQLite Schedule table and answers queries on it,
 * some joined with a Building table. SyncItems claims a shared flag in Constants, marks all rows
 * deleted, upserts each fetched course through SaveItemAsync (which clears the mark), and deletes
 * rows still marked. Unlike the Resource, Training and SystemInformation classes, it fetches every
 * time, with no modified-since check first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;
using Newtonsoft.Json;
using SQLite;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    public class ScheduleDB : IDisposable
    {
        readonly SQLiteAsyncConnection AsyncDB;
        readonly SQLiteConnection SyncDB;
        string dbPath;

        public ScheduleDB(string DBPath)
        {
            dbPath = DBPath;
            AsyncDB = new SQLiteAsyncConnection(dbPath);
            SyncDB = new SQLiteConnection(dbPath);
            try
            {
                AsyncDB.CreateTableAsync<Schedule>().Wait();
            }
            catch (Exception)
            {
            }

            try
            {
                // The second table creation runs after SyncDB is replaced by a new connection on
                // the same path. Errors in both tries are swallowed, so a missing table surfaces
                // only when a query runs.
                SyncDB.Dispose();
                SyncDB = new SQLiteConnection(dbPath);
                AsyncDB.CreateTableAsync<Schedule>().Wait();
            }
            catch (Exception)
            {
            }
        }

        public List<Schedule> GetAllItems()
        {
            return SyncDB.Query<Schedule>("select * from Schedule order by StartDate");
        }

        /// <summary>
        /// An inner join on Location and building name, so a schedule row with no matching Building
        /// row is left out. A null Location is matched as the empty string. On a query error the
        /// exception is dropped and null is returned, not an empty list.
        /// </summary>
        public List<Schedule> GetAllItemsByLocation(string Location)
        {
            List<Schedule> ScduleList = null;
            string strQuery = "select Schedule.ID, Schedule.Title, Schedule.StartDate,Schedule.Classroom, Schedule.Building," +
                        "Schedule.Location, Schedule.Keyword, Building.Latitude, Building.Longitude from Schedule, Building " +
                        "where Schedule.Location=? and Schedule.Location=Building.Location and " +
                        "Schedule.Building=Building.Name order by Schedule.Title, Schedule.StartDate, Schedule.Classroom";
            try
            {
                ScduleList = SyncDB.Query<Schedule>(strQuery, Location ?? string.Empty);
            }
            catch (Exception ex)
            {
                string s1 = ex.Message;
            }
            return ScduleList;
        }

        public Task<List<Schedule>> GetAllItemsAsync()
        {
            // Ordered by ID descending, unlike GetAllItems, which orders by StartDate.
            return AsyncDB.QueryAsync<Schedule>("select * from Schedule  order by ID desc");
        }

        public Task<List<Schedule>> GetAllItemsByLocationAsync(string Location)
        {
            // The same join as GetAllItemsByLocation but without Keyword; here errors surface
            // through the task instead of being swallowed.
            return AsyncDB.QueryAsync<Schedule>("select Schedule.ID, Schedule.Title,Schedule.StartDate,Schedule.Classroom, Schedule.Building, Schedule.Location, Building.Latitude, Building.Longitude from Schedule, Building where Schedule.Location=? and Schedule.Location=Building.Location and Schedule.Building=Building.Name order by Schedule.Title, Schedule.StartDate, Schedule.Classroom", Location ?? string.Empty);
        }

        public Task<int> Count()
        {
            return AsyncDB.Table<Schedule>().CountAsync();
        }

        public Task<Schedule> GetItemAsync(int id)
        {
            return AsyncDB.Table<Schedule>().Where(i => i.ID == id).FirstOrDefaultAsync();
        }

        public Task<int> SaveItemAsync(Schedule item)
        {
            // Counts rows with this ID and waits on that Result to pick update or insert.
            // Resetting IsDelete to 0 is what keeps a re-fetched course from the final delete;
            // IsNew is 1 only on insert.
            Task<int> ret = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM Schedule where ID=" + item.ID);
            if (ret != null && ret.Result > 0)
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

        public Task<int> DeleteItemAsync(Schedule item)
        {
            return AsyncDB.DeleteAsync(item);
        }

        public Task<int> RemoveDeltedItemsAsync()
        {
            return AsyncDB.ExecuteAsync("delete from Schedule where IsDelete=1");
        }

        public Task<int> MarkItemsDeleteAsync()
        {
            return AsyncDB.ExecuteAsync("update Schedule set IsDelete=1");
        }

        public async Task<int> SyncItems()
        {
            // Returns -1 when another sync recorded a start under 30 minutes ago, e.g. 10 minutes.
            // A start 40 minutes ago, or an empty start time, lets this call proceed.
            if (Constants.dblckIsScheduleSyncInProgress)
            {
                if (!String.IsNullOrEmpty(Constants.dblckStrScheduleRecentSyncStartTime))
                {
                    if (DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrScheduleRecentSyncStartTime)).TotalMinutes < 30)
                    {
                        LogAppException.Add(this.dbPath, "ScheduleDB", "Avoided db lock", "SyncItems",
                            "Flag -- > " + Constants.dblckIsScheduleSyncInProgress.ToString() + " synctime -->" + Constants.dblckStrScheduleRecentSyncStartTime);
                        return -1;
                    }
                }
            }
            try
            {
                // The flag is set inside the try, so the finally clears it even if marking or
                // fetching throws.
                Constants.dblckIsScheduleSyncInProgress = true;
                Constants.dblckStrScheduleRecentSyncStartTime = DateTime.Now.ToString();
                // Every row is marked before the fetch, so courses absent from the feed are
                // deleted at the end. A failed fetch leaves them marked but present.
                await MarkItemsDeleteAsync();

                List<ScheduleJson> itemlist = null;
                if (Constants.IsAuthenticationRequiredForACM)
                {
                    itemlist = JsonConvert.DeserializeObject<List<ScheduleJson>>(await SPAnonymousRESTAPI.GetDataAsString(Constants.ScheduleURL));
                }
                else
                {
                    itemlist = JsonConvert.DeserializeObject<List<ScheduleJson>>(await SPAnonymousRESTAPI.GetDataAsString(Constants.ScheduleURL));
                }

                // A null list, such as a JSON null body, skips removal; an empty list deletes
                // every row.
                if (itemlist != null)
                {
                    foreach (ScheduleJson itemjson in itemlist)
                    {
                        Schedule item = new Schedule();
                        item.ID = itemjson.id;
                        item.Title = itemjson.course;
                        item.StartDate = itemjson.startDate;
                        // EndDate is stored from the feed, though neither location query selects
                        // it.
                        item.EndDate = itemjson.endDate;
                        item.Classroom = itemjson.room;
                        item.Building = itemjson.building;
                        item.Location = itemjson.location;
                        await SaveItemAsync(item);
                    }
                    await RemoveDeltedItemsAsync();
                }
            }
            catch (Exception ex){
                string strMsg = ex.Message;
            }
            finally
            {
                Constants.dblckIsScheduleSyncInProgress = false;
                Constants.dblckStrScheduleRecentSyncStartTime = string.Empty;
            }
            // The row count comes back after both success and a swallowed error; only the early
            // skip returns -1.
            return await AsyncDB.Table<Schedule>().CountAsync();
        }

        public async Task<int> DropTable()
        {
            await AsyncDB.DropTableAsync<Schedule>();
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

        /// <summary>
        /// Releases the handle field and closes SyncDB. AsyncDB stays open: sqlite-net shares its
        /// pooled connection with every other instance on this file.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    handle.Dispose();
                    SyncDB.Dispose();
                    disposed = true;
                }
            }
        }

        #endregion
    }
}
