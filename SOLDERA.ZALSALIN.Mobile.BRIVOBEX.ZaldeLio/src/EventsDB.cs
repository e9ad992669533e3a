/*
 * Keeps a local SQLite table of events refreshed from a remote REST list, and its queries return
 * only the next upcoming event. SyncItems marks every row for deletion, saves each fetched event
 * through SaveItemAsync, which clears the mark, and deletes the rows still marked. Unlike its
 * neighbours, it has no lock around its static in-progress flags and no modified-since check, so
 * every sync that passes the 30-minute guard re-downloads the whole list.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32.SafeHandles;
using SQLite;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
	public class EventsDB : IDisposable
    {
        readonly SQLiteAsyncConnection AsyncDB;
		readonly SQLiteConnection SyncDB;
        private string dbPath;

        #region IDisposable Boilerplate


		// Instantiate a SafeHandle instance.
		System.Runtime.InteropServices.SafeHandle handle =
			new SafeFileHandle(IntPtr.Zero, false);

		// Flag: Has Dispose already been called?
		bool disposed = false;

        public EventsDB(string DBPath)
		{
			dbPath = DBPath;
			AsyncDB = new SQLiteAsyncConnection(dbPath);
			SyncDB = new SQLiteConnection (dbPath);

			try
			{
				// Blocks until the table exists, and errors are swallowed. Creation repeats below
				// after the sync connection is reopened, leaving an existing table in place.
				AsyncDB.CreateTableAsync<Events>().Wait();
			}
			catch(Exception)
			{
			}

			try
			{
				SyncDB.Dispose();
				SyncDB = new SQLiteConnection (dbPath);
				AsyncDB.CreateTableAsync<Events>().Wait ();
			}
			catch( Exception)
			{
			}

		}

        public List<Events> GetAllItems()
		{
           // Returns at most one row: the earliest event whose StartDate is at or after now,
           // compared in ticks, which count 100-nanosecond units since 0001-01-01. The list is
           // empty when no event is upcoming.
           return SyncDB.Query<Events>("select * from Events where startdate >= "+DateTime.Now.Ticks+" order by StartDate  LIMIT 1 ");
		}

        public Events GetEventsByName(string Name)
        {
            // Matches on Title, returning the first hit or null.
            return SyncDB.Table<Events>().Where(i => i.Title == Name).FirstOrDefault();
        }

        public Task<List<Events>> GetAllItemsAsync()
		{
            // Uses the same filter and limit as GetAllItems, but writes the tick value as a quoted
            // literal.
            return AsyncDB.QueryAsync<Events>("select * from Events where startdate >= '"+DateTime.Now.Ticks+"'  order by StartDate LIMIT 1");
		}

		public Task<int> Count()
		{
			return AsyncDB.Table<Events>().CountAsync();
		}

        public Task<Events> GetItemAsync(int id)
		{
            return AsyncDB.Table<Events>().Where(i => i.ID == id).FirstOrDefaultAsync();
		}

        public Task<int> SaveItemAsync(Events item)
		{
			// Blocking on Result settles whether the ID exists before an update or insert task is
			// returned.
			Task<int> result = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM Events where ID=" + item.ID);

		 	// An existing ID is updated with IsNew 0, and a new one is inserted with IsNew 1. Both
		 	// clear IsDelete, so the row outlives the sweep.
		 	if (result != null && result.Result > 0)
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
			 	

        public Task<int> DeleteItemAsync(Events item)
		{
			return AsyncDB.DeleteAsync(item);
		}

		public Task<int> RemoveDeltedItemsAsync()
		{
            // Deletes only rows still marked since MarkItemsDeleteAsync.
            return AsyncDB.ExecuteAsync("delete from Events where IsDelete=1");
		}

		public Task<int> MarkItemsDeleteAsync()
		{
            return AsyncDB.ExecuteAsync("update Events set IsDelete=1");
		}

        public async Task<int> SyncItems()
		{
			// The test here is not under a lock, so two calls that overlap can both find the flag
			// clear.
			if(Constants.dblckIsEventsSyncInProgress==true)
			{
				if(!string.IsNullOrEmpty(Constants.dblckStrEventsRecentSyncStartTime))
				{
					// A running sync blocks new ones for 30 minutes from its recorded start. For
					// example, a start at 08:00 blocks a call at 08:10, while a call at 08:45
					// proceeds.
					if(DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrEventsRecentSyncStartTime)).TotalMinutes<30)
					{
						LogAppException.Add(dbPath, "EventsDB", "Avoided db lock", "SyncItems", "Flag -- > "+Constants.dblckIsEventsSyncInProgress.ToString()+" synctime -->"+Constants.dblckStrEventsRecentSyncStartTime);
						return -1;
					}
				}
			}
			try
			{
				// The flags are set inside the try, so the finally block resets them on every
				// exit.
				Constants.dblckIsEventsSyncInProgress=true;
				Constants.dblckStrEventsRecentSyncStartTime=DateTime.Now.ToString();
	            // Marking before the fetch means a failure in the fetch or loop skips the sweep
	            // and leaves the rows marked.
	            await MarkItemsDeleteAsync();
				EventsData ListData = null;
	            if(Constants.IsAuthenticationRequiredForACM)
	            {
	                //App is Authenticated, call with Authentication
                    ListData = JsonConvert.DeserializeObject<EventsData>           
                        (await SPOnlineRESTAPI.GetDataAsString(Constants.EventsURL));
	            }
	            else
	            {
	                ListData = JsonConvert.DeserializeObject<EventsData>          
                        (await SPAnonymousRESTAPI.GetDataAsString(Constants.EventsURL));
	            }

                


                if (ListData.d != null && ListData.d.results != null)
                {
                    Events objItem = null;
                    foreach (EventsJsonItem item in ListData.d.results)
                    {
                        objItem = new Events();
                        objItem.ID = item.ID;
                        objItem.Title = item.Title;
                        objItem.StartDate= item.Start1;
                        objItem.EndDate=item.OData__x0045_nd1;
                        objItem.PageBodyHTML = item.PageBody;
                        objItem.PageUrl = item.PageUrl;
                        objItem.EventLocation = item.EventLocation;

                        await SaveItemAsync(objItem);
                    }
                    // Deletes the events missing from the fetched list.
                    await RemoveDeltedItemsAsync();
                }
			}
			catch(Exception ex)
			{
			}
			finally
			{
				// Resets the flags whether the try succeeded or threw.
				Constants.dblckIsEventsSyncInProgress=false;
				Constants.dblckStrEventsRecentSyncStartTime=string.Empty;
			}
			// Always returns the row count, even after a swallowed error.
			return await AsyncDB.Table<Events>().CountAsync();
		}

		public async Task<int> DropTable()
		{
			await AsyncDB.DropTableAsync<Events>();
			return await Task.FromResult(0);
		}

	public void Dispose()
		{
			// Dispose of unmanaged resources.
			Dispose(true);
			// Suppress finalization.
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Releases the handle, a zero pointer it does not own, and closes the synchronous
		/// connection. Only a call with true sets disposed.
		/// </summary>
		public virtual void Dispose(bool disposing)
		{
			if (disposed)
				return;

			if (disposing)
			{
				handle.Dispose();
				SyncDB.Close();
				disposed = true;
			}
		}

		#endregion


	}
}
