/*
 * Keeps a local SQLite table of buildings in step with a remote REST list and answers lookups from
 * it. SyncItems guards itself with static flags in Constants and asks IsItemsModifiedSinceLastSync
 * whether anything changed. It then marks every row for deletion, downloads the full list and each
 * overlay image, and saves each item through SaveItemAsync, which clears the mark on the rows it
 * writes. RemoveDeltedItemsAsync then deletes the rows that are still marked. Reads use a
 * synchronous connection and writes an asynchronous one, both opened on the same file path.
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
	public class BuildingDB : IDisposable
    {
        readonly SQLiteAsyncConnection AsyncDB;
		readonly SQLiteConnection SyncDB;
        private string dbPath;
        /// <summary>
        /// The lock object is static, so every instance shares it, just as they share the static
        /// flags it guards.
        /// </summary>
        private static readonly object syncFlagLock = new object();

        #region IDisposable Boilerplate


		// Instantiate a SafeHandle instance.
		System.Runtime.InteropServices.SafeHandle handle =
			new SafeFileHandle(IntPtr.Zero, false);

		// Flag: Has Dispose already been called?
		bool disposed = false;

        public BuildingDB(string DBPath)
		{
			dbPath = DBPath;
			AsyncDB = new SQLiteAsyncConnection(dbPath);
			SyncDB = new SQLiteConnection (dbPath);

			try
			{
				// Wait blocks the constructor until the table exists. Any error is swallowed, and
				// the second attempt below runs either way.
				AsyncDB.CreateTableAsync<Building>().Wait();
			}
			catch(Exception)
			{
			}

			try
			{
				// The synchronous connection is reopened after the async connection has created
				// the table. Creating a table that already exists leaves the table and its rows in
				// place.
				SyncDB.Dispose();
				SyncDB = new SQLiteConnection (dbPath);
				AsyncDB.CreateTableAsync<Building>().Wait ();
			}
			catch( Exception)
			{
			}

		}

        /// <summary>
        /// Returns every building, with those whose Location equals the argument first. With
        /// "North", North rows get 0 and other rows get 1, while rows with a NULL Location get NULL
        /// from the CASE, which SQLite sorts ahead of both. A null argument gives every row NULL,
        /// so no row is moved forward. There is no second sort key, so the order within each group
        /// is not fixed.
        /// </summary>
        public List<Building> GetAllItemsByLocation(string Location)
		{
            return SyncDB.Query<Building>("select * from Building order by case when Location=? then 0 when Location!=? then 1 end", Location, Location);
		}

        public Building GetBuildingByName(string Name)
        {
            // Returns the first building whose Name matches exactly, or null when none does.
            return SyncDB.Table<Building>().Where(i => i.Name == Name).FirstOrDefault();
        }

        public Task<List<Building>> GetAllItemsAsync()
		{
            return AsyncDB.QueryAsync<Building>("select * from Building  order by ID");
		}

		public Task<int> Count()
		{
			return AsyncDB.Table<Building>().CountAsync();
		}

        public Task<Building> GetItemAsync(int id)
		{
            // Yields null when no row has this ID.
            return AsyncDB.Table<Building>().Where(i => i.ID == id).FirstOrDefaultAsync();
		}

        public Task<int> SaveItemAsync(Building item)
		{
            // A failed image download during sync ends here. SyncItems unmarks an existing row
            // beforehand, so it keeps its stored data through the cleanup.
            if(item.OverlayImageByte==null)
            {
                return Task.FromResult(0);//don't add building to DB unless the image is synced.
            }

			// Reading Result blocks until the count arrives, so the choice between update and
			// insert is made on the caller's thread.
			Task<int> result = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM Building where ID=" + item.ID);

		 	// An existing ID is updated with IsNew 0, and a new ID is inserted with IsNew 1. Both
		 	// paths clear IsDelete, so a row saved during a sync survives the sweep that follows
		 	// it. For example, ID 7 already stored gives a count of 1, and UpdateAsync runs.
		 	if (result != null && result.Result > 0)
			{
                item.IsNew = 0;
                item.IsDelete = 0;
                return AsyncDB.UpdateAsync (item);
			}
			else
			{
                item.IsNew = 1;
                item.IsDelete = 0;
                return AsyncDB.InsertAsync (item);
			}
		}
			 	

        public Task<int> DeleteItemAsync(Building item)
		{
			return AsyncDB.DeleteAsync(item);
		}

		public Task<int> RemoveDeltedItemsAsync()
		{
            // Deletes only rows whose mark was not cleared after MarkItemsDeleteAsync.
            return AsyncDB.ExecuteAsync("delete from Building where IsDelete=1");
		}

		public Task<int> MarkItemsDeleteAsync()
		{
            // Marks every row. This must run before items are saved, because saving is what clears
            // the mark.
            return AsyncDB.ExecuteAsync("update Building set IsDelete=1");
		}

        public async Task<int> SyncItems()
		{
			// The flags are checked and set under the lock, so two calls cannot both find them
			// clear. Await is not allowed inside a lock, so the network work comes after it.
			lock(syncFlagLock)
			{
			if(Constants.dblckIsBuildingSyncInProgress==true)
			{
				if(!string.IsNullOrEmpty(Constants.dblckStrBuildingRecentSyncStartTime))
				{
					// A running sync blocks new ones only for 30 minutes from its stored start
					// time. A flag with no start time, or one older than that, is treated as
					// stale. For example, if a sync started at 10:00, a call at 10:20 returns -1
					// and a call at 10:40 goes ahead.
					if(DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrBuildingRecentSyncStartTime)).TotalMinutes<30)
					{
						LogAppException.Add(dbPath, "BuildingDB", "Avoided db lock", "SyncItems", "Flag -- > "+Constants.dblckIsBuildingSyncInProgress.ToString()+" synctime -->"+Constants.dblckStrBuildingRecentSyncStartTime);
						return -1;
					}
				}
			}
				Constants.dblckIsBuildingSyncInProgress=true;
				Constants.dblckStrBuildingRecentSyncStartTime=DateTime.Now.ToString();
			}
			try
			{
				// The finally block still runs on this return and clears the flags. -1 means
				// nothing was synced.
				if(await IsItemsModifiedSinceLastSync()==false)
				{
					return -1;
				}

	            // Rows are marked before the fetch. If the fetch or parse throws, the sweep below
	            // is never reached, so the rows stay marked but are not deleted.
	            await MarkItemsDeleteAsync();
				BuildingData ListData = null;
	            if(Constants.IsAuthenticationRequiredForACM)
	            {
	                //App is Authenticated, call with Authentication
                    ListData = JsonConvert.DeserializeObject<BuildingData>           
                        (await SPOnlineRESTAPI.GetDataAsString(Constants.BuildingsURL));
	            }
	            else
	            {
	                ListData = JsonConvert.DeserializeObject<BuildingData>          
                        (await SPAnonymousRESTAPI.GetDataAsString(Constants.BuildingsURL));
	            }


                // With no results, the sweep is skipped, and rows keep IsDelete 1 until a later
                // sync saves or removes them.
                if (ListData.d != null && ListData.d.results != null)
                {
                    foreach (BuildingJasonItem item in ListData.d.results)
                    {
                        Building objItem = new Building();
                        objItem.ID = item.ID;
                        objItem.Name = item.Title;
                        objItem.Description = item.Description;
                        objItem.Latitude = item.Latitude;
                        objItem.Longitude = item.Longitude;
                        objItem.Location= item.Location.Title;
                        objItem.OverlayImageURL=item.OverlayImage.Url;

                        try
                        {
                            // Each image gets its own HttpClient, disposed once the bytes arrive.
                            // Any failure leaves OverlayImageByte null.
                            using (HttpClient httpClient = new HttpClient())
                            {
                                objItem.OverlayImageByte =
                                        await httpClient.GetByteArrayAsync(item.OverlayImage.Url);
                            }
                        }
                        catch (Exception ex)
                        {
                        }


                        if (objItem.OverlayImageByte == null)
                        {
                            // For an ID not yet stored, this update touches no row, and
                            // SaveItemAsync then skips the item. A new building therefore appears
                            // only after a sync that downloads its image.
                            await AsyncDB.ExecuteAsync("update Building set IsDelete=0 where ID=?", objItem.ID);
                        }
                        await SaveItemAsync(objItem);
                    }
                    // Deletes the rows the loop neither saved nor unmarked, which are those no
                    // longer in the remote list.
                    await RemoveDeltedItemsAsync();

            }
			}
			catch(Exception ex)
			{
			}
			finally
			{
				// Runs on every exit from the try, including the early -1 return and swallowed
				// errors.
				Constants.dblckIsBuildingSyncInProgress=false;
				Constants.dblckStrBuildingRecentSyncStartTime=string.Empty;
			}
			// Once past the guard, the result is the row count, whatever happened inside.
			return await AsyncDB.Table<Building>().CountAsync();
		}


		public async Task<bool> IsItemsModifiedSinceLastSync()
		{
			bool IsModified=false;
			try
			{
				// The request URL is the list URL, then the modified-since fragment, then the last
				// sync time wrapped in single quotes.
				string strRestURL=Constants.BuildingsURL+Constants.strIsModifiedSinceLastSyncDateTime+"'"+Constants.strLastSyncDateTime+"'";

				BuildingData ListData = null;
				if(Constants.IsAuthenticationRequiredForACM)
				{
					//App is Authenticated, call with Onlien Authentication
					ListData = JsonConvert.DeserializeObject<BuildingData>(
						await SPOnlineRESTAPI.GetDataAsString(strRestURL));
				}
				else
				{
					ListData = JsonConvert.DeserializeObject<BuildingData>(
						await SPAnonymousRESTAPI.GetDataAsString(strRestURL));
				}
                
				// True only when at least one item came back. Any network, parse or null error is
				// caught and yields false, and SyncItems then skips the refresh.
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
			await AsyncDB.DropTableAsync<Building>();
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
		/// Only the disposing path releases anything: the handle, which wraps a zero pointer it
		/// does not own, and the synchronous connection. A call with false leaves disposed unset.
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

		#endregion


	}
}
