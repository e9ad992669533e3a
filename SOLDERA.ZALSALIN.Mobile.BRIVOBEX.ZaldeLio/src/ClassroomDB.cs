/*
 * Keeps a local SQLite table of classrooms in step with a remote REST list and answers lookups
 * from it. The location queries join each classroom to the Building table by building name to get
 * its coordinates. SyncItems checks static flags in Constants under a lock and asks
 * IsItemsModifiedSinceLastSync for changes. It then marks all rows for deletion, saves each
 * fetched item through SaveItemAsync, which clears the mark, and deletes the rows still marked.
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
	public class ClassroomDB : IDisposable
    {
        readonly SQLiteAsyncConnection AsyncDB;
		readonly SQLiteConnection SyncDB;
        private string dbPath;
        /// <summary>
        /// Static, so all instances share the one lock over the shared static flags.
        /// </summary>
        private static readonly object syncFlagLock = new object();

        #region IDisposable Boilerplate


		// Instantiate a SafeHandle instance.
		System.Runtime.InteropServices.SafeHandle handle =
			new SafeFileHandle(IntPtr.Zero, false);

		// Flag: Has Dispose already been called?
		bool disposed = false;

        public ClassroomDB(string DBPath)
		{
			dbPath = DBPath;
			AsyncDB = new SQLiteAsyncConnection(dbPath);
			SyncDB = new SQLiteConnection (dbPath);

			try
			{
				// Blocks until the table exists, and errors are swallowed. Creation is tried again
				// below after the synchronous connection is reopened, and an existing table is
				// left in place.
				AsyncDB.CreateTableAsync<Classroom>().Wait();
			}
			catch(Exception)
			{
			}

			try
			{
				SyncDB.Dispose();
				SyncDB = new SQLiteConnection (dbPath);
				AsyncDB.CreateTableAsync<Classroom>().Wait ();
			}
			catch( Exception)
			{
			}

		}

        public List<Classroom> GetAllItems()
		{
            // Newest IDs come first.
            return SyncDB.Query<Classroom>("select * from Classroom order by ID desc");
		}

        public List<Classroom> GetAllItemsByLocation(string Location)
		{
            List<Classroom> ClassroomList = null;
			try
			{
                // Takes Latitude and Longitude from the Building row whose Name equals the
                // classroom's Building. A classroom whose building is not stored is left out, and
                // a name shared by two buildings returns the classroom twice. On error the result
                // is null, not an empty list.
                ClassroomList= SyncDB.Query<Classroom>("select Classroom.ID, Classroom.Name,  Classroom.Description,Classroom.Location, Classroom.Building, Building.Latitude, Building.Longitude from Classroom, Building where Classroom.Location=? and Classroom.Building=Building.Name order by Classroom.Name", Location);
			}
			catch(Exception ex)
			{
				string strMsg = ex.Message;			
			}
			return ClassroomList;
		}

        public Task<List<Classroom>> GetAllItemsAsync()
		{
            return AsyncDB.QueryAsync<Classroom>("select * from Classroom  order by ID desc");
		}

        public Task<List<Classroom>> GetAllItemsByLocationAsync(string Location)
		{
            // Uses the same join as the synchronous version, but errors come back through the task
            // instead of being caught.
            return AsyncDB.QueryAsync<Classroom>("select Classroom.ID, Classroom.Name,  Classroom.Description,Classroom.Location, Classroom.Building, Building.Latitude, Building.Longitude from Classroom, Building where Classroom.Location=? and Classroom.Building=Building.Name order by Classroom.Name", Location);
		}

		public Task<int> Count()
		{
			return AsyncDB.Table<Classroom>().CountAsync();
		}

        public Task<Classroom> GetItemAsync(int id)
		{
            return AsyncDB.Table<Classroom>().Where(i => i.ID == id).FirstOrDefaultAsync();
		}

        public Task<int> SaveItemAsync(Classroom item)
		{
			// Reading Result blocks until the count arrives, so this method finishes its existence
			// check before returning a task.
			Task<int> result = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM Classroom where ID=" + item.ID);

		 	// A stored ID is updated with IsNew 0, and a new ID is inserted with IsNew 1. Both
		 	// clear IsDelete, so saving during a sync protects the row from
		 	// RemoveDeltedItemsAsync.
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
			 	

        public Task<int> DeleteItemAsync(Classroom item)
		{
			return AsyncDB.DeleteAsync(item);
		}

		public Task<int> RemoveDeltedItemsAsync()
		{
            // Removes only rows still marked since MarkItemsDeleteAsync.
            return AsyncDB.ExecuteAsync("delete from Classroom where IsDelete=1");
		}

		public Task<int> MarkItemsDeleteAsync()
		{
            return AsyncDB.ExecuteAsync("update Classroom set IsDelete=1");
		}

        public async Task<int> SyncItems()
		{
			// The check and set happen under the lock, so two calls cannot both see the flag
			// clear. The awaits follow outside it, since await is not allowed in a lock.
			lock(syncFlagLock)
			{
			if(Constants.dblckIsClassRoomSyncInProgress==true)
			{
				if(!string.IsNullOrEmpty(Constants.dblckStrClassRoomRecentSyncStartTime))
				{
					// A sync in progress blocks others for only 30 minutes. For example, with a
					// start at 09:00, a call at 09:25 returns -1 and a call at 09:31 proceeds. An
					// empty start time also lets the call proceed.
					if(DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrClassRoomRecentSyncStartTime)).TotalMinutes<30)
					{
						LogAppException.Add(dbPath, "ClassRoomDB", "Avoided db lock", "SyncItems", "Flag -- > "+Constants.dblckIsClassRoomSyncInProgress.ToString()+" synctime -->"+Constants.dblckStrClassRoomRecentSyncStartTime);
						return -1;
					}
				}
			}
				Constants.dblckIsClassRoomSyncInProgress=true;
				Constants.dblckStrClassRoomRecentSyncStartTime=DateTime.Now.ToString();
			}
			try
			{
				if(await IsItemsModifiedSinceLastSync()==false)
				{
					// The finally block still clears the flags, and -1 signals that no sync
					// happened.
					return -1;
				}

	            // Marking comes before the fetch. If anything later throws, the sweep is never
	            // reached, and the marked rows stay in place.
	            await MarkItemsDeleteAsync();
				CData ListData = null;
	            if(Constants.IsAuthenticationRequiredForACM)
	            {
	                //App is Authenticated, call with Authentication
                    ListData = JsonConvert.DeserializeObject<CData>           
                        (await SPOnlineRESTAPI.GetDataAsString(Constants.ClassroomsURL));
	            }
	            else
	            {
	                ListData = JsonConvert.DeserializeObject<CData>          
                        (await SPAnonymousRESTAPI.GetDataAsString(Constants.ClassroomsURL));
	            }

                


                if (ListData.d != null && ListData.d.results != null)
                {
                    Classroom objItem = null;
                    foreach (ClassroomsListItem item in ListData.d.results)
                    {
                        objItem = new Classroom();
                        // The remote ID arrives as a string. A value that is not numeric throws
                        // here, the outer catch ends the loop, and later items and the sweep are
                        // skipped.
                        objItem.ID=int.Parse(item.ID);
                        objItem.Name=item.Title;
                        objItem.Description = item.Description;
                        objItem.Building= item.Building.Title;
                        objItem.Location= item.Location.Title;

                        await SaveItemAsync(objItem);
                    }
                    // Deletes the rows not present in the fetched list.
                    await RemoveDeltedItemsAsync();
                }
			}
			catch(Exception ex)
			{
			}
			finally
			{
				// Runs on every exit, whether the try returned early, completed or threw.
				Constants.dblckIsClassRoomSyncInProgress=false;
				Constants.dblckStrClassRoomRecentSyncStartTime=string.Empty;
			}
			// After passing the guard, the caller always gets the current row count.
			return await AsyncDB.Table<Classroom>().CountAsync();
		}


		public async Task<bool> IsItemsModifiedSinceLastSync()
		{
			bool IsModified=false;
			try
			{
				// Appends the modified-since fragment and the quoted last sync time to the list
				// URL.
				string strRestURL=Constants.ClassroomsURL+Constants.strIsModifiedSinceLastSyncDateTime+"'"+Constants.strLastSyncDateTime+"'";

				CData ListData = null;
				if(Constants.IsAuthenticationRequiredForACM)
				{
					//App is Authenticated, call with Onlien Authentication
					ListData = JsonConvert.DeserializeObject<CData>(
						await SPOnlineRESTAPI.GetDataAsString(strRestURL));
				}
				else
				{
					ListData = JsonConvert.DeserializeObject<CData>(
						await SPAnonymousRESTAPI.GetDataAsString(strRestURL));
				}
                
				// Any failure, including a null results array, is caught and reported as false, so
				// SyncItems leaves the table untouched.
				if (ListData.d!=null && ListData.d.results.Length>0)
				{
					IsModified=true;				
				}
			}
			catch(Exception ex)
			{				
			}
			return IsModified;
		}

		public async Task<int> DropTable()
		{
			await AsyncDB.DropTableAsync<Classroom>();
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
		/// Releases the handle, which wraps a zero pointer it does not own, and closes the
		/// synchronous connection. Only a call with true sets disposed.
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
