/*
 * Keeps a local SQLite table of contact entries in step with a remote REST list and answers
 * lookups from it, mostly in SequenceNumber order. SyncItems checks and sets static flags in
 * Constants under a lock and skips the work when IsItemsModifiedSinceLastSync reports nothing new.
 * Otherwise it marks every row for deletion, saves each fetched entry through SaveItemAsync, which
 * clears that mark, and deletes what is left marked. Reads use the synchronous connection and
 * writes the asynchronous one, both on the same path.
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
	public class ContactInformationDB : IDisposable
    {
        readonly SQLiteAsyncConnection AsyncDB;
		readonly SQLiteConnection SyncDB;
        private string dbPath;
        /// <summary>
        /// The lock is static, so one lock serves every instance, matching the static flags.
        /// </summary>
        private static readonly object syncFlagLock = new object();

        #region IDisposable Boilerplate


		// Instantiate a SafeHandle instance.
		System.Runtime.InteropServices.SafeHandle handle =
			new SafeFileHandle(IntPtr.Zero, false);

		// Flag: Has Dispose already been called?
		bool disposed = false;

        public ContactInformationDB(string DBPath)
		{
			dbPath = DBPath;
			AsyncDB = new SQLiteAsyncConnection(dbPath);
			SyncDB = new SQLiteConnection (dbPath);

			try
			{
				// Waits for the table to exist, with errors swallowed. The sync connection is
				// reopened and creation is repeated below, which keeps an existing table as it is.
				AsyncDB.CreateTableAsync<ContactInformation>().Wait();
			}
			catch(Exception)
			{
			}

			try
			{
				SyncDB.Dispose();
				SyncDB = new SQLiteConnection (dbPath);
				AsyncDB.CreateTableAsync<ContactInformation>().Wait ();
			}
			catch( Exception)
			{
			}

		}

        public List<ContactInformation> GetAllItems()
		{
            // Returns all entries in ascending SequenceNumber.
            return SyncDB.Query<ContactInformation>("select * from ContactInformation order by SequenceNumber");
		}

        public List<ContactInformation> GetAllItemsByLocation(string Location)
		{
            List<ContactInformation> ContactInformationList = null;
			try
			{
                // Selects only some columns, so Location, IsNew and IsDelete keep their default
                // values in the returned objects. Any error returns null instead of a list.
                ContactInformationList= SyncDB.Query<ContactInformation>("select ContactInformation.ID, ContactInformation.Title, ContactInformation.SequenceNumber,ContactInformation.Content, ContactInformation.Tag, ContactInformation.ContactGroup from ContactInformation where ContactInformation.Location=? order by ContactInformation.SequenceNumber", Location);
			}
			catch(Exception ex)
			{
				string strMsg = ex.Message;			
			}
			return ContactInformationList;
		}

        public Task<List<ContactInformation>> GetAllItemsAsync()
		{
            // Ordered by Title descending, unlike the synchronous GetAllItems, which uses
            // SequenceNumber.
            return AsyncDB.QueryAsync<ContactInformation>("select * from ContactInformation  order by Title desc");
		}

        public Task<List<ContactInformation>> GetAllItemsByLocationAsync(string Location)
		{
            // Uses the same column subset as the synchronous version, but errors flow through the
            // task.
            return AsyncDB.QueryAsync<ContactInformation>("select ContactInformation.ID, ContactInformation.Title, ContactInformation.SequenceNumber,ContactInformation.Content, ContactInformation.Tag, ContactInformation.ContactGroup from ContactInformation where ContactInformation.Location=? order by ContactInformation.SequenceNumber", Location);
		}

		public Task<int> Count()
		{
			return AsyncDB.Table<ContactInformation>().CountAsync();
		}

        public Task<ContactInformation> GetItemAsync(int id)
		{
            // Null when no entry has this ID.
            return AsyncDB.Table<ContactInformation>().Where(i => i.ID == id).FirstOrDefaultAsync();
		}

        public Task<int> SaveItemAsync(ContactInformation item)
		{
			// Result blocks until the count is known, so the update or insert decision is made
			// before any task is returned.
			Task<int> result = AsyncDB.ExecuteScalarAsync<int>("Select count(*) FROM ContactInformation where ID=" + item.ID);

		 	// An existing ID is updated with IsNew 0, and otherwise the entry is inserted with
		 	// IsNew 1. Both set IsDelete to 0, which is what keeps a re-fetched entry from the
		 	// sweep. For example, ID 12 with one stored row takes the update path.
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
			 	

        public Task<int> DeleteItemAsync(ContactInformation item)
		{
			return AsyncDB.DeleteAsync(item);
		}

		public Task<int> RemoveDeltedItemsAsync()
		{
            // Deletes rows whose IsDelete mark survived since MarkItemsDeleteAsync.
            return AsyncDB.ExecuteAsync("delete from ContactInformation where IsDelete=1");
		}

		public Task<int> MarkItemsDeleteAsync()
		{
            // Marks all rows. SaveItemAsync then unmarks each one it writes, so this has to come
            // first.
            return AsyncDB.ExecuteAsync("update ContactInformation set IsDelete=1");
		}

        public async Task<int> SyncItems()
		{
			// The flag test and set are done under the lock, so concurrent calls cannot both
			// start. The awaits follow outside it, since a lock cannot contain await.
			lock(syncFlagLock)
			{
			if(Constants.dblckIsContactInfoSyncInProgress==true)
			{
				if(!string.IsNullOrEmpty(Constants.dblckStrContactInfoRecentSyncStartTime))
				{
					// A sync started less than 30 minutes ago blocks this one and returns -1. An
					// older start, or none, is treated as stale. For example, a start at 14:00
					// blocks a call at 14:29 but not one at 14:30.
					if(DateTime.Now.Subtract(DateTime.Parse(Constants.dblckStrContactInfoRecentSyncStartTime)).TotalMinutes<30)
					{
						LogAppException.Add(dbPath, "ContactInfoDB", "Avoided db lock", "SyncItems", "Flag -- > "+Constants.dblckIsContactInfoSyncInProgress.ToString()+" synctime -->"+Constants.dblckStrContactInfoRecentSyncStartTime);
						return -1;
					}
				}
			}
				Constants.dblckIsContactInfoSyncInProgress=true;
				Constants.dblckStrContactInfoRecentSyncStartTime=DateTime.Now.ToString();
			}
			try
			{
				if(await IsItemsModifiedSinceLastSync()==false)
				{
					// The finally block still clears the flags on this early return.
					return -1;
				}

	            // If the fetch, parse or any save throws after this, the sweep is skipped and the
	            // rows stay marked until a later sync.
	            await MarkItemsDeleteAsync();
				ContactInformationData ListData = null;
	            if(Constants.IsAuthenticationRequiredForACM)
	            {
	                //App is Authenticated, call with Authentication
                    ListData = JsonConvert.DeserializeObject<ContactInformationData>           
                        (await SPOnlineRESTAPI.GetDataAsString(Constants.ContactInformationURL));
	            }
	            else
	            {
	                ListData = JsonConvert.DeserializeObject<ContactInformationData>          
                        (await SPAnonymousRESTAPI.GetDataAsString(Constants.ContactInformationURL));
	            }

                


                // Without results, nothing is saved or swept.
                if (ListData.d != null && ListData.d.results != null)
                {
                    ContactInformation objItem = null;
                    foreach (ContactInformationItem item in ListData.d.results)
                    {
                        objItem = new ContactInformation();
                        objItem.ID=item.ID;
                        objItem.Title=item.Title;
                        objItem.SequenceNumber = item.Sequence_x0020_Number;
                        objItem.Tag= item.Tag;
                        objItem.Content= item.Content;
                        objItem.ContactGroup= item.Contact_x0020_Group;
                        // An item whose Location is null throws here, the outer catch ends the
                        // loop, and the sweep does not run.
                        objItem.Location= item.Location.Title;

                        await SaveItemAsync(objItem);
                    }
                    // Removes entries the remote list no longer has.
                    await RemoveDeltedItemsAsync();
                }
			}
			catch(Exception ex)
			{
			}
			finally
			{
				// Clears the flags however the try ended.
				Constants.dblckIsContactInfoSyncInProgress=false;
				Constants.dblckStrContactInfoRecentSyncStartTime=string.Empty;
			}
			// Callers that got past the guard receive the row count, even after a swallowed error.
			return await AsyncDB.Table<ContactInformation>().CountAsync();
		}


		public async Task<bool> IsItemsModifiedSinceLastSync()
		{
			bool IsModified=false;
			try
			{
				// Builds the query as the list URL plus the modified-since fragment plus the last
				// sync time in single quotes.
				string strRestURL=Constants.ContactInformationURL+Constants.strIsModifiedSinceLastSyncDateTime+"'"+Constants.strLastSyncDateTime+"'";

				ContactInformationData ListData = null;
				if(Constants.IsAuthenticationRequiredForACM)
				{
					//App is Authenticated, call with Onlien Authentication
					ListData = JsonConvert.DeserializeObject<ContactInformationData>(
						await SPOnlineRESTAPI.GetDataAsString(strRestURL));
				}
				else
				{
					ListData = JsonConvert.DeserializeObject<ContactInformationData>(
						await SPAnonymousRESTAPI.GetDataAsString(strRestURL));
				}
                
				// True only for a non-empty result. Every exception, including a null results
				// array, ends as false, and SyncItems then returns -1.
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
			await AsyncDB.DropTableAsync<ContactInformation>();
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
		/// Disposes the handle, which wraps a zero pointer it does not own, and the synchronous
		/// connection. Only a call with true marks the object disposed.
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
