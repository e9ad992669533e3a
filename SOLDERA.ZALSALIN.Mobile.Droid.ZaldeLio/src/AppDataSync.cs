/*
 * Refreshes the app's cached data in a fixed sequence of steps. Each step builds its view model on
 * first use, clears the matching shared list in ZaldeLioConstants, awaits an incremental fetch and
 * stores the result back. The progress index in ZaldeLioConstants is advanced in each step's
 * finally, so a step that throws is logged and passed over rather than retried. AppDataRefresh
 * also raises IsAppSyncInstanceRunning and a coarse percentage while it works, and records the
 * last-sync time and first-load flag at the end. It then calls
 * ManageDeviceTokenAndPersonlizationSettings and refreshes news thumbnails. When onDemand is true,
 * it also starts the helper methods below for operating status, announcements, events and news,
 * which update preferences, shared lists and home-screen views.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Android.OS;
using SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// Drives the resumable background refresh. Progress is kept in
    /// ZaldeLioConstants.AppSyncProgressIndex, one slot per step from 0 to 18. A run skips every
    /// step whose slot is below the stored index, so a run that was interrupted picks up at the
    /// step where it stopped.
    /// </summary>
    public static class AppDataSync
    {
        /// <summary>
        /// Set only at fixed checkpoints (5, 10, 15, 20, 30, 40, 50, 65, 70, 85, 100), not in
        /// proportion to the index. The assignments sit outside the step blocks, so a resumed run
        /// still passes through every checkpoint. If the outer try ends early, the value stays at
        /// the last checkpoint written, and 100 is reached only when the try runs to its end.
        /// </summary>
        public static int CurrentProgressInPercentage = 0;
        #region App Data Sync
        /// <summary>
        /// Declared async void, so callers cannot await it or see its exceptions;
        /// IsAppSyncInstanceRunning is the shared sign that a run is in progress. onDemand has an
        /// effect only when the Location step actually runs, that is when the stored index is 0 or
        /// below. A resumed run that starts past that step does not start the extra feed syncs.
        /// </summary>
        public static async void AppDataRefresh(bool onDemand = false)
        {
            try
            {
                // The return is inside the outer try, so the outer finally still runs: the running
                // flag is cleared and ManageDeviceTokenAndPersonlizationSettings is called. The
                // thumbnail sync after that finally is skipped, and neither the index nor the
                // last-sync time changes.
                if (Reachability.IsAirplaneModeOn())
                {
                    return;
                }
                // When no time is stored, Constants.strLastSyncDateTime keeps whatever it already
                // held. Constants is a different class from ZaldeLioConstants. A stored string
                // that DateTime.Parse rejects throws into the outer catch, which ends the run
                // before any step or checkpoint.
                var strLastSyncDateTime = ZaldeLioConstants.getStringPreference(ZaldeLioConstants.ApplicationContext, ZaldeLioConstants.LastSync);
                // The stored local time is parsed with the invariant culture it was written in and
                // converted to UTC, the time the trailing Z names. For example "03/04/2020
                // 13:05:09" on a device at UTC+1 becomes "2020-03-04T12:05:09Z".
                if (!string.IsNullOrEmpty(strLastSyncDateTime)) { Constants.strLastSyncDateTime = DateTime.Parse(strLastSyncDateTime, CultureInfo.InvariantCulture).ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture); }
                
                
                // Raised only after the airplane-mode check and the time parse. The outer finally
                // clears it however the try ends.
                ZaldeLioConstants.IsAppSyncInstanceRunning = true;
                CurrentProgressInPercentage = 5;
                //Location
                if (ZaldeLioConstants.AppSyncProgressIndex <= 0)
                {                    
                    // Each step first sets the index to its own slot, then adds one in its
                    // finally. A stored value below the slot is raised to it first, so the step
                    // always leaves the index one past its own slot. For example, a stored -3
                    // becomes 0 here and 1 after the finally.
                    ZaldeLioConstants.AppSyncProgressIndex = 0;
                    try
                    {

                        // These calls are not awaited. They run alongside the location fetch, and
                        // their order of completion is not fixed.
                        if (onDemand)
                        {
                            // Any tasks these calls return are discarded. Errors inside them are
                            // handled only by their own catch blocks and never reach this step's
                            // catch.
                            SyncOpeartingStatus();
                            SyncAnnouncements();
                            SyncEvents();
                            SyncNews();
                        }
                            if (ZaldeLioConstants.locationVM == null)
                            {
                                ZaldeLioConstants.locationVM = new LocationViewModel(ZaldeLioConstants.DBPath);
                            }
                            // Clearing the shared list before the await means any reader during
                            // the fetch sees null rather than the previous list. If the fetch
                            // throws, the assignment after it is skipped, so the list stays null
                            // until a later successful run. Every later step follows the same
                            // pattern with its own list.
                            ZaldeLioConstants.ListLocations = null;
                            List<Location> lstLocations = await ZaldeLioConstants.locationVM.GetAllIncrementalItemsAsync();
                            ZaldeLioConstants.ListLocations = lstLocations;
                    }
                    catch (Exception ex)
                    {
                        // Each step logs under a tag that names it. Because the finally still
                        // advances the index, a run that fails here moves on to Building, and the
                        // next run does not come back to this step.
                        LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-Location");
                    }
                    finally
                    {
                        ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                    }
                }
                CurrentProgressInPercentage = 10;
                //Building
                if (ZaldeLioConstants.AppSyncProgressIndex <= 1)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = 1;
                    try
                    {
                        
                        if (ZaldeLioConstants.builidngVM == null)
                        {
                            ZaldeLioConstants.builidngVM = new BuildingViewModel(ZaldeLioConstants.DBPath);
                        }
                        ZaldeLioConstants.ListBuildings = null;
                        // The result is stored in ListBuildings only after the await completes. A
                        // fetch that throws leaves the list at the null set just before.
                        List<Building> lstBuildings = await ZaldeLioConstants.builidngVM.GetAllIncrementalItemsAsync();
                        ZaldeLioConstants.ListBuildings = lstBuildings;
                       

                    }
                    catch (Exception ex)
                    {
                        LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-Buildings");
                    }
                    finally
                    {
                        ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                    }
                }
                //Classroom
                if (ZaldeLioConstants.AppSyncProgressIndex <= 2)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = 2;
                    try
                    {
                        if (ZaldeLioConstants.classroomVM == null)
                        {
                            ZaldeLioConstants.classroomVM = new ClassroomViewModel(ZaldeLioConstants.DBPath);
                        }
                        ZaldeLioConstants.ListClassrooms = null;
                        // The current location is read from preferences afresh in each
                        // location-filtered step. If that preference changes while a run is in
                        // progress, the later steps (schedules, POI, contact and gate information)
                        // use the new value while earlier ones used the old.
                        List<Classroom> lstClassrooms = await ZaldeLioConstants.classroomVM.GetAllIncrementalItemsByLocationAsync(ZaldeLioConstants.getStringPreference(ZaldeLioConstants.ApplicationContext, ZaldeLioConstants.CurrentLocation));
                        ZaldeLioConstants.ListClassrooms = lstClassrooms;
                        
                    }
                    catch (Exception ex)
                    {
                        LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-Classrooms");
                    }
                    finally
                    {
                        ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                    }
                }
                CurrentProgressInPercentage = 15;
                //Schedules
                if (ZaldeLioConstants.AppSyncProgressIndex <= 3)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = 3;
                    try
                    {
                        

                        if (ZaldeLioConstants.scheduleVM == null)
                        {
                            ZaldeLioConstants.scheduleVM = new ScheduleViewModel(ZaldeLioConstants.DBPath);
                        }
                        ZaldeLioConstants.Listschedules = null;
                        // Same location filter as classrooms, read again here rather than shared
                        // with that step.
                        List<Schedule> lstSchedules = await ZaldeLioConstants.scheduleVM.GetAllIncrementalItemsByLocationAsync(ZaldeLioConstants.getStringPreference(ZaldeLioConstants.ApplicationContext, ZaldeLioConstants.CurrentLocation));
                        ZaldeLioConstants.Listschedules = lstSchedules;
                        
                    }
                    catch (Exception ex)
                    {
                        LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-Schedules");
                    }
                    finally
                    {
                        ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                    }
                }
                //POI
                if (ZaldeLioConstants.AppSyncProgressIndex <= 4)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = 4;
                    try
                    {
                        if (ZaldeLioConstants.poiVM == null)
                        {
                            ZaldeLioConstants.poiVM = new POIViewModel(ZaldeLioConstants.DBPath);
                        }
                        ZaldeLioConstants.ListPOI = null;
                        // Filtered by the current location like the steps around it. Here the
                        // location is passed to GetAllIncrementalItemsAsync rather than to a
                        // ByLocation method.
                        List<POI> lstPOI = await ZaldeLioConstants.poiVM.GetAllIncrementalItemsAsync(ZaldeLioConstants.getStringPreference(ZaldeLioConstants.ApplicationContext, ZaldeLioConstants.CurrentLocation));
                        ZaldeLioConstants.ListPOI = lstPOI;
                        
                    }
                    catch (Exception ex)
                    {
                        LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-POI");
                    }
                    finally
                    {
                        ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                    }
                }
                CurrentProgressInPercentage = 20;
                //Info
                if (ZaldeLioConstants.AppSyncProgressIndex <= 5)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = 5;
                    try
                    {
                        if (ZaldeLioConstants.InfoVM == null)
                        {
                            ZaldeLioConstants.InfoVM = new InfoViewModel(ZaldeLioConstants.DBPath);
                        }
                        ZaldeLioConstants.ListInfo = null;
                        // No location argument is passed, unlike the steps before it.
                        List<Info> lstInfo = await ZaldeLioConstants.InfoVM.GetAllIncrementalItemsAsync();
                        ZaldeLioConstants.ListInfo = lstInfo;
                    }
                    catch (Exception ex)
                    {
                        LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-Info");
                    }
                    finally
                    {
                        ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                    }
                }
                CurrentProgressInPercentage = 30;
                // Slots 6 and 7 have no fetch of their own. After the Info step the index is 6,
                // this block makes it 7, and the Training step then sets it to 8 before its work.
                // A stored 7 becomes 8 the same way. A stored 8 or more skips this block.
                if (ZaldeLioConstants.AppSyncProgressIndex <= 7)
                {
                    ZaldeLioConstants.AppSyncProgressIndex =  ZaldeLioConstants.AppSyncProgressIndex + 1;
                }
                CurrentProgressInPercentage = 40;
                //Training
                if (ZaldeLioConstants.AppSyncProgressIndex <= 8)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = 8;
                    try
                    {
                        if (ZaldeLioConstants.trainingVM == null)
                        {
                            ZaldeLioConstants.trainingVM = new TrainingViewModel(ZaldeLioConstants.DBPath);
                        }
                        ZaldeLioConstants.ListTrainings = null;
                        // The training list is fetched without a location filter.
                        List<Training> lstTraining = await ZaldeLioConstants.trainingVM.GetAllIncrementalItemsAsync();
                        ZaldeLioConstants.ListTrainings = lstTraining;
                    }
                    catch (Exception ex)
                    {
                        LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-Training");
                    }
                    finally
                    {
                        ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                    }
                }
                //Resource
                if (ZaldeLioConstants.AppSyncProgressIndex <= 9)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = 9;
                    try
                    {
                        if (ZaldeLioConstants.resourceVM == null)
                        {
                            ZaldeLioConstants.resourceVM = new ResourceViewModel(ZaldeLioConstants.DBPath);
                        }
                        ZaldeLioConstants.ListResource = null;
                        // The fully qualified type name is used to select the BRIVOBEX namespace's
                        // Resource type among those these usings import.
                        List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource> lstResource = await ZaldeLioConstants.resourceVM.GetAllIncrementalItemsAsync();
                        ZaldeLioConstants.ListResource = lstResource;

                        // The flag decides whether resources that are not new are also written
                        // into ResourceSettings on this pass. It is true only when the preference
                        // is empty, or equals one of the two listed values, which are then
                        // discarded and rebuilt from scratch.
                        bool blnPersistMandatoryResourcesPhaseTwo = false;

                        string settingsvalue = ZaldeLioConstants.getStringPreference(ZaldeLioConstants.ApplicationContext, "ResourceSettings");

                        if (string.IsNullOrEmpty(settingsvalue))
                        {
                            blnPersistMandatoryResourcesPhaseTwo = true;
                        }
                        else if (settingsvalue == "#17##18##21#" || settingsvalue == "#21#")
                        {
                            settingsvalue = "";
                            blnPersistMandatoryResourcesPhaseTwo = true;
                        }

                        // Each ID is written wrapped in '#' on both sides. This lets the Contains
                        // check find whole IDs: "#1#" does not match inside "#11#".
                        foreach (var resource in ZaldeLioConstants.ListResource)
                        {
                            if (resource.IsNew == 1)
                            {
                                // A new resource is added only if its ID is not already there, so
                                // repeated runs do not duplicate it. With a stored "#3#", IDs 3
                                // (not new) and 7 (new) give "#3##7#" with the flag false. With
                                // the flag true and an empty start, the same list also gives
                                // "#3##7#".
                                if (!settingsvalue.Contains("#" + resource.ID.ToString() + "#"))
                                {
                                    settingsvalue += "#" + resource.ID.ToString() + "#"; 
                                }
                            }
                            else if(blnPersistMandatoryResourcesPhaseTwo)
                            {
                                // Not-new resources are appended without a duplicate check. This
                                // happens only in a rebuild pass, where the string started empty,
                                // so it duplicates an ID only if the list itself repeats one.
                                settingsvalue += "#" + resource.ID.ToString() + "#";
                            }                            
                        }
                        blnPersistMandatoryResourcesPhaseTwo = false;
                        // Written back on every pass through this step, even when nothing was
                        // added. If the fetch or loop throws first, the stored value is left as it
                        // was.
                        ZaldeLioConstants.setStringPreference(ZaldeLioConstants.ApplicationContext, "ResourceSettings", settingsvalue);
                        
                    }
                    catch (Exception ex)
                    {
                        LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-Resource");
                    }
                    finally
                    {
                        ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                    }
                }
                CurrentProgressInPercentage = 50;
                //NewsFilters
                if (ZaldeLioConstants.AppSyncProgressIndex <= 10)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = 10;
                    try
                    {
                        if (ZaldeLioConstants.newsFiltersVM == null)
                        {
                            ZaldeLioConstants.newsFiltersVM = new NewsFiltersViewModel(ZaldeLioConstants.DBPath);
                        }
                        ZaldeLioConstants.ListNewsFilters = null;
                        // The filter list is refreshed on every run, but it is used to seed
                        // preferences only when none are stored yet.
                        List<NewsFilterItem> lstNewsFilters = await ZaldeLioConstants.newsFiltersVM.GetAllIncrementalItemsAsync();
                        ZaldeLioConstants.ListNewsFilters = lstNewsFilters;
                        var filtersValue = ZaldeLioConstants.getStringPreference(ZaldeLioConstants.ApplicationContext, "NewsSettingsFilters");
                        // Only an empty or missing NewsSettingsFilters preference is seeded. An
                        // existing non-empty value is left as it is, so this step does not add
                        // filters to it.
                        if (string.IsNullOrEmpty(filtersValue))
                        {
                            string strFilters = string.Empty;
                            foreach (var item in ZaldeLioConstants.ListNewsFilters)
                            {
                                // Builds one '#'-wrapped token per filter short name in list
                                // order. For example, short names A and B give "#A##B#".
                                strFilters += "#" + item.ShortName + "#";
                            }
                            ZaldeLioConstants.setStringPreference(ZaldeLioConstants.ApplicationContext, "NewsSettingsFilters", strFilters);
                            // The same string seeds the push personalization choice, so both
                            // preferences start with every filter selected.
                            ZaldeLioConstants.setStringPreference(ZaldeLioConstants.ApplicationContext, ZaldeLioConstants.PersonalizationChoiceForPN, strFilters);
                        }

                    }
                    catch (Exception sex)
                    {
                        LogAppException.Add(ZaldeLioConstants.Home, sex, "AppDataSync-NewsFilters");
                    }
                    finally
                    {
                        ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                    }
                }
                // Slot 11 has no fetch. This advances the index from 11 to 12, or leaves a lower
                // index to be raised by the next step's assignment.
                if (ZaldeLioConstants.AppSyncProgressIndex <= 11)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                }
                //Contact Information
                if (ZaldeLioConstants.AppSyncProgressIndex <= 12)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = 12;
                    try
                    {
                        if (ZaldeLioConstants.contactInfoVM == null)
                        {
                            ZaldeLioConstants.contactInfoVM = new ContactInformationViewModel(ZaldeLioConstants.DBPath);
                        }
                        ZaldeLioConstants.ListContactInformation = null;
                        // Location-filtered like the classroom step. The result replaces
                        // ListContactInformation only when the fetch completes.
                        List<ContactInformation> lstContactInformation = await ZaldeLioConstants.contactInfoVM.GetAllIncrementalItemsByLocationAsync(ZaldeLioConstants.getStringPreference(ZaldeLioConstants.ApplicationContext, ZaldeLioConstants.CurrentLocation));
                        ZaldeLioConstants.ListContactInformation = lstContactInformation;
                        
                    }
                    catch (Exception ex)
                    {
                        LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-ContactInfo");
                    }
                    finally
                    {
                        ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                    }
                }
                CurrentProgressInPercentage = 65;
                //Gate Information
                if (ZaldeLioConstants.AppSyncProgressIndex <= 13)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = 13;
                    try
                    {
                        if (ZaldeLioConstants.gateInfoVM == null)
                        {
                            ZaldeLioConstants.gateInfoVM = new GateInfoViewModel(ZaldeLioConstants.DBPath);
                        }
                        ZaldeLioConstants.ListGateInfo = null;
                        // Gate information is filtered by the same current-location preference.
                        List<GateInfo> lstGateInfo = await ZaldeLioConstants.gateInfoVM.GetAllIncrementalItemsByLocationAsync(ZaldeLioConstants.getStringPreference(ZaldeLioConstants.ApplicationContext, ZaldeLioConstants.CurrentLocation));
                        ZaldeLioConstants.ListGateInfo = lstGateInfo;

                    }
                    catch (Exception ex)
                    {
                        LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-GateInfo");
                    }
                    finally
                    {
                        ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                    }
                }
                //About App
                if (ZaldeLioConstants.AppSyncProgressIndex <= 14)
                {
                    // One slot covers four independent fetches. Each inner try swallows its own
                    // exception, so a failure in one does not stop the others and none of them is
                    // logged by the outer catch. The index advances once for all four.
                    ZaldeLioConstants.AppSyncProgressIndex = 14;
                    try
                    {
                        try
                        {
                            if (ZaldeLioConstants.aboutAppVM == null)
                            {
                                ZaldeLioConstants.aboutAppVM = new AboutAppViewModel(ZaldeLioConstants.DBPath);
                            }
                            ZaldeLioConstants.ListAboutthisApp = null;
                            List<AboutApp> lstAboutthisApp = await ZaldeLioConstants.aboutAppVM.GetAllIncrementalItemsAsync();
                            ZaldeLioConstants.ListAboutthisApp = lstAboutthisApp;
                        }
                        catch (Exception)
                        {
                        }
                        //Application Feed Back
                        try
                        {
                            if (ZaldeLioConstants.appFeedbackVM == null)
                            {
                                ZaldeLioConstants.appFeedbackVM = new AppFeedbackViewModel(ZaldeLioConstants.DBPath);
                            }
                            ZaldeLioConstants.ListAppFeedback = null;
                            // The platform name is passed as a filter argument; the other fetches
                            // in this step take none.
                            List<AppFeedback> lstAppFeedback = await ZaldeLioConstants.appFeedbackVM.GetAllIncrementalItemsAsync("Android");
                            ZaldeLioConstants.ListAppFeedback = lstAppFeedback;
                        }
                        catch (Exception)
                        {
                        }
                        //Application OS Sync Mode
                        try
                        {
                            if (ZaldeLioConstants.appOSSyncModeVM == null)
                            {
                                ZaldeLioConstants.appOSSyncModeVM = new AppOSSyncModeViewModel(ZaldeLioConstants.DBPath);
                            }
                            ZaldeLioConstants.ListAppOSSyncMode = null;
                            List<AppOSSyncMode> lstOSSyncMode = await ZaldeLioConstants.appOSSyncModeVM.GetAllIncrementalItemsAsync();
                            ZaldeLioConstants.ListAppOSSyncMode = lstOSSyncMode;
                            // An empty or null list leaves IsOSUpdateSyncedOnLaunch at its
                            // previous value.
                            if (ZaldeLioConstants.ListAppOSSyncMode != null && ZaldeLioConstants.ListAppOSSyncMode.Count > 0)
                            {
                                foreach (var appOSSyncMode in ZaldeLioConstants.ListAppOSSyncMode)
                                {
                                    // Values are compared case-insensitively. Each record whose
                                    // IsEnabled is "true" or "false" overwrites the flag, so the
                                    // last such record decides. For example, records "True" then
                                    // "false" leave it false. Any other value, or an empty one, is
                                    // ignored.
                                    if (!string.IsNullOrEmpty(appOSSyncMode.IsEnabled) && appOSSyncMode.IsEnabled.ToLower() == "true")
                                    {
                                        ZaldeLioConstants.IsOSUpdateSyncedOnLaunch = true;
                                    }
                                    else if (!string.IsNullOrEmpty(appOSSyncMode.IsEnabled) && appOSSyncMode.IsEnabled.ToLower() == "false")
                                    {
                                        ZaldeLioConstants.IsOSUpdateSyncedOnLaunch = false;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
             
                        //Application Urls
                        try
                        {
                            if (ZaldeLioConstants.appTokenServicesConfigVM == null)
                            {
                                ZaldeLioConstants.appTokenServicesConfigVM = new AppTokenServicesConfigViewModel(ZaldeLioConstants.DBPath);
                            }
                            ZaldeLioConstants.ListAppTokenServicesConfig = null;
                            List<AppTokenServicesConfig> lstAppTokenServicesConfig = await ZaldeLioConstants.appTokenServicesConfigVM.GetAllIncrementalItemsAsync();
                            ZaldeLioConstants.ListAppTokenServicesConfig = lstAppTokenServicesConfig;
                            if (ZaldeLioConstants.ListAppTokenServicesConfig != null && ZaldeLioConstants.ListAppTokenServicesConfig.Count > 0)
                            {
                                // Each record's Title is matched case-insensitively by substring
                                // against three names, and its RESTURL is stored under the
                                // matching preference key. Only the first matching branch applies
                                // to a record. If two records match the same name, the later one
                                // wins.
                                foreach (var appOSSyncMode in ZaldeLioConstants.ListAppTokenServicesConfig)
                                {
                                    // A title of "DeviceTokenRESTURL" lowers to
                                    // "devicetokenresturl" and matches here. A title containing
                                    // both names would be taken by this first branch only.
                                    if (!string.IsNullOrEmpty(appOSSyncMode.Title) &&
                                        (appOSSyncMode.Title.ToLower().Contains("devicetokenresturl")))
                                    {
                                        ZaldeLioConstants.setStringPreference(ZaldeLioConstants.ApplicationContext, "DeviceTokenRESTURL", appOSSyncMode.RESTURL);
                                    }
                                    else if (!string.IsNullOrEmpty(appOSSyncMode.Title) &&
                                            (appOSSyncMode.Title.ToLower().Contains("exceptionresturl")))
                                    {
                                        ZaldeLioConstants.setStringPreference(ZaldeLioConstants.ApplicationContext, "ExceptionRESTURL", appOSSyncMode.RESTURL);
                                    }
                                    else if (!string.IsNullOrEmpty(appOSSyncMode.Title) &&
                                            (appOSSyncMode.Title.ToLower().Contains("newsthumbnailurl")))
                                    {
                                        ZaldeLioConstants.setStringPreference(ZaldeLioConstants.ApplicationContext, "NewsThumbnailURL", appOSSyncMode.RESTURL);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-AboutApp/AppFeedback");
                    }
                    finally
                    {
                        ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                    }
                }
                
                CurrentProgressInPercentage = 70;
                //Acquipedia Index
                if (ZaldeLioConstants.AppSyncProgressIndex <= 15)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = 15;
                    try
                    {
                        if (ZaldeLioConstants.acquipediaVM == null)
                        {
                            ZaldeLioConstants.acquipediaVM = new AcquipediaViewModel(ZaldeLioConstants.DBPath);
                        }
                        ZaldeLioConstants.ListAcquipedia = null;
                        // Only the index is fetched here. The full items are fetched in slot 17,
                        // and only after a first complete run.
                        List<Acquipedia> lstAcquipedia = await ZaldeLioConstants.acquipediaVM.GetAllItemsIndexAsync();
                        ZaldeLioConstants.ListAcquipedia = lstAcquipedia;
                    }
                    catch (Exception ex)
                    {
                        LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-ACQuipedia Index");
                    }
                    finally
                    {
                        ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                    }
                }
                CurrentProgressInPercentage = 85;
                //Glossary Index
                if (ZaldeLioConstants.AppSyncProgressIndex <= 16)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = 16;
                    try
                    {
                        if (ZaldeLioConstants.glossaryVM == null)
                        {
                            ZaldeLioConstants.glossaryVM = new GlossaryViewModel(ZaldeLioConstants.DBPath);
                        }
                        ZaldeLioConstants.ListGlossary = null;
                        // As with the step before, this fetches only the index. Full glossary
                        // items wait for slot 18.
                        List<Glossary> lstGlossary = await ZaldeLioConstants.glossaryVM.GetAllItemsIndexAsync();
                        ZaldeLioConstants.ListGlossary = lstGlossary;
                    }
                    catch (Exception ex)
                    {
                        LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-Glossary Index");
                    }
                    finally
                    {
                        ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                    }
                }
                if (ZaldeLioConstants.AppSyncProgressIndex <= 17)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = 17;
                    try
                    {
                        // The full fetch runs only when IsFirstTimeLoad equals "false",
                        // case-insensitively. That preference is written as "False" at the end of
                        // a run, so the first run skips the full fetch and later runs perform it.
                        // The result is not stored in any shared list.
                        var isFirstTimeLoad = ZaldeLioConstants.getStringPreference(ZaldeLioConstants.ApplicationContext, "IsFirstTimeLoad");
                        if (isFirstTimeLoad.ToLower() == "false")
                        {
                            if (ZaldeLioConstants.acquipediaVM == null)
                            {
                                ZaldeLioConstants.acquipediaVM = new AcquipediaViewModel(ZaldeLioConstants.DBPath);
                            }
                            await ZaldeLioConstants.acquipediaVM.GetAllIncrementalItemsAsync();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-ACQuipedia All Items");
                    }
                    finally
                    {
                        ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                    }
                }
                if (ZaldeLioConstants.AppSyncProgressIndex <= 18)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = 18;
                    try
                    {
                        // The same first-load check as slot 17 gates the full glossary fetch.
                        var isFirstTimeLoad = ZaldeLioConstants.getStringPreference(ZaldeLioConstants.ApplicationContext, "IsFirstTimeLoad");
                        if (isFirstTimeLoad.ToLower() == "false")
                        {
                            if (ZaldeLioConstants.glossaryVM == null)
                            {
                                ZaldeLioConstants.glossaryVM = new GlossaryViewModel(ZaldeLioConstants.DBPath);
                            }
                            await ZaldeLioConstants.glossaryVM.GetAllIncrementalItemsAsync();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-Glossary All Items");
                    }
                    finally
                    {
                        // The last step resets the index to 0 rather than advancing it, so the
                        // next run starts again at Location. This holds even when this step
                        // throws.
                        ZaldeLioConstants.AppSyncProgressIndex = 0;
                    }
                }
                // An index past 18 would make the next run skip every step.
                if (ZaldeLioConstants.AppSyncProgressIndex > 18)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = 0;
                }

                CurrentProgressInPercentage = 100;

                // Stored with the invariant culture, so a later change of the device's locale
                // still parses it back at the start of the next run.
                ZaldeLioConstants.setStringPreference(ZaldeLioConstants.ApplicationContext, ZaldeLioConstants.LastSync, DateTime.Now.ToString(CultureInfo.InvariantCulture));
                // Written whenever the outer try reaches its end, even if individual steps logged
                // errors, and also at the end of a resumed run. From then on, slots 17 and 18
                // perform their full fetches.
                ZaldeLioConstants.setStringPreference(ZaldeLioConstants.ApplicationContext, "IsFirstTimeLoad", "False");

            }
            catch (Exception)
            {
            }
            finally
            {
                ZaldeLioConstants.IsAppSyncInstanceRunning = false;
                // Runs on every exit from the outer try: normal completion, the airplane-mode
                // return, or an exception caught above. The running flag is already false when it
                // is called.
                ZaldeLioConstants.ManageDeviceTokenAndPersonlizationSettings();
            }

            // Reached only when the outer try did not return early. The thumbnail sync runs after
            // the running flag is cleared, so it is not covered by IsAppSyncInstanceRunning. Its
            // own failure is logged and does not affect the index.
            try
            {
                if (ZaldeLioConstants.newsVM == null)
                {
                    ZaldeLioConstants.newsVM = new NewsViewModel(ZaldeLioConstants.DBPath);
                }
                await ZaldeLioConstants.newsVM.SyncNewsThumbnailImage();
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-News");
            }
        }

        /// <summary>
        /// When no status URL is stored, the first call only seeds it with InitialStatusURL and
        /// returns without fetching; the fetch happens on a later call. Declared async void, so
        /// callers cannot await it. The outer catch swallows every error without logging.
        /// </summary>
        public static async void SyncOpeartingStatus()
        {
            try
            {
                string locationStatusUrl = ZaldeLioConstants.getStringPreference(ZaldeLioConstants.ApplicationContext, "LocationStatusURL");
                if (string.IsNullOrEmpty(locationStatusUrl))
                {
                    ZaldeLioConstants.setStringPreference(ZaldeLioConstants.ApplicationContext, "LocationStatusURL", ZaldeLioConstants.InitialStatusURL);
                    return;
                }
                if (ZaldeLioConstants.operatingStatusVM == null)
                {
                    ZaldeLioConstants.operatingStatusVM = new OperatingStatusViewModel(ZaldeLioConstants.DBPath);
                }
                ZaldeLioConstants.ListOperatingStatus = null;
                // The URL is read from preferences again rather than reused from the local
                // variable. The second argument passes false to the view model's fetch.
                List<OperatingStatus> lstOperatingStatus = await ZaldeLioConstants.operatingStatusVM.GetAllIncrementalItemsAsync(ZaldeLioConstants.getStringPreference(ZaldeLioConstants.ApplicationContext, "LocationStatusURL"), false);
                ZaldeLioConstants.ListOperatingStatus = lstOperatingStatus;
                foreach (OperatingStatus item in ZaldeLioConstants.ListOperatingStatus)
                {
                    try
                    {
                        // Each item whose Title contains the current location name overwrites
                        // CurrentLocationStatus, so the last match wins. If that name is empty,
                        // Contains returns true for every non-null title. The per-item try lets
                        // the loop continue past a bad item.
                        if (item.LocationStatus != null && item.Title.Contains(ZaldeLioConstants.getStringPreference(ZaldeLioConstants.ApplicationContext, ZaldeLioConstants.CurrentLocation)))
                        {
                            ZaldeLioConstants.setStringPreference(ZaldeLioConstants.ApplicationContext, ZaldeLioConstants.CurrentLocationStatus, item.LocationStatus);
                        }
                    }
                    catch (Exception ex1)
                    {
                        var exMessage1 = ex1.Message;
                    }
                }
                var currentLocation = ZaldeLioConstants.getStringPreference(ZaldeLioConstants.ApplicationContext, ZaldeLioConstants.CurrentLocation);
                var currentLocationStatus = ZaldeLioConstants.getStringPreference(ZaldeLioConstants.ApplicationContext, ZaldeLioConstants.CurrentLocationStatus);
                // An empty stored status falls back to "Fully Operational", so the screen always
                // shows a status.
                if (string.IsNullOrEmpty(currentLocationStatus))
                {
                    currentLocationStatus = "Fully Operational";
                }
                // The status is cut at the first hyphen. For example, "Closed - storm" becomes
                // "Closed " with its trailing space. A status that starts with a hyphen becomes
                // empty.
                if (currentLocationStatus.Contains("-"))
                {
                    currentLocationStatus = currentLocationStatus.Substring(0, currentLocationStatus.IndexOf("-"));
                }
                int statusImageId = 0;
                // The image id is chosen by case-insensitive substring, checked in this order:
                // restricted operations, closed, fully operational. A status matching none of them
                // leaves the id at 0, which is still passed to SetImageResource.
                if (currentLocationStatus.ToLower().Contains("restricted operations"))
                {
                    statusImageId = 2131165391;
                }
                else if (currentLocationStatus.ToLower().Contains("closed"))
                {
                    statusImageId = 2131165390;
                }
                else if (currentLocationStatus.ToLower().Contains("fully operational"))
                {
                    statusImageId = 2131165389;
                }
                try
                {
                    // The views are looked up by fixed ids on the home activity instance, on the
                    // UI thread, since this may run on a pool thread (push, start-up).
                    if (ZaldeLioConstants.OSUpdateHomeActivityInstance != null)
                    {
                        // The lambda captures the final values of the two locals and the chosen
                        // id, since none of them is reassigned after this point.
                        ZaldeLioConstants.OSUpdateHomeActivityInstance.RunOnUiThread(() =>
                        {
                            Android.Widget.ImageButton mImgOpStatus = ZaldeLioConstants.OSUpdateHomeActivityInstance.FindViewById<Android.Widget.ImageButton>(10003);
                            mImgOpStatus.SetImageResource(statusImageId);
                            Android.Widget.TextView txtStatus = ZaldeLioConstants.OSUpdateHomeActivityInstance.FindViewById<Android.Widget.TextView>(10002);
                            txtStatus.Text = currentLocationStatus;
                            Android.Widget.TextView txtStatusTitle = ZaldeLioConstants.OSUpdateHomeActivityInstance.FindViewById<Android.Widget.TextView>(10001);
                            txtStatusTitle.Text = currentLocation;
                        });
                    }
                }
                catch (Exception exUI)
                {
                    var exMessage = exUI.Message;
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AppDataRefresh calls this without the argument, so the index is left alone there. When
        /// IncrementSyncIndex is true, the finally adds one to the index whether or not the fetch
        /// succeeded. A failed fetch leaves ListAnnouncements null.
        /// </summary>
        public static async Task SyncAnnouncements(bool IncrementSyncIndex = false)
        {
            try
            {
                if (ZaldeLioConstants.announcementViewModel == null)
                {
                    ZaldeLioConstants.announcementViewModel = new AnnouncementViewModel(ZaldeLioConstants.DBPath);
                }
                ZaldeLioConstants.ListAnnouncements = null;
                List<Announcement> lstAnnouncements = await ZaldeLioConstants.announcementViewModel.GetAllIncrementalItemsAsync();
                ZaldeLioConstants.ListAnnouncements = lstAnnouncements;
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-Announcements");
            }
            finally
            {
                if (IncrementSyncIndex)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                }
            }
        }

        /// <summary>
        /// Mirrors SyncAnnouncements for events: the same null-then-assign handling of the shared
        /// list, and the same optional index step in the finally.
        /// </summary>
        public static async Task SyncEvents(bool IncrementSyncIndex = false)
        {
            try
            {
                if (ZaldeLioConstants.eventsViewModel == null)
                {
                    ZaldeLioConstants.eventsViewModel = new EventsViewModel(ZaldeLioConstants.DBPath);
                }
                ZaldeLioConstants.ListEvents = null;
                List<Events> lstEvents = await ZaldeLioConstants.eventsViewModel.GetAllIncrementalItemsAsync();
                ZaldeLioConstants.ListEvents = lstEvents;
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-Events");
            }
            finally
            {
                if (IncrementSyncIndex)
                {
                    ZaldeLioConstants.AppSyncProgressIndex = ZaldeLioConstants.AppSyncProgressIndex + 1;
                }
            }
        }

        /// <summary>
        /// Two separately guarded parts. A failure in the news part is logged and the second feed
        /// still runs. Each part logs under its own tag.
        /// </summary>
        public static async Task SyncNews()
        {
            try
            {
                #region News                        
                if (ZaldeLioConstants.newsVM == null)
                {
                    ZaldeLioConstants.newsVM = new NewsViewModel(ZaldeLioConstants.DBPath);
                }

                // Loads the stored items for the currently selected filters into ListNews first,
                // ignoring any error, so a list is available while the fetch runs. The selected
                // filters are read again for the fetch.
                try { ZaldeLioConstants.ListNews = ZaldeLioConstants.newsVM.GetAllCurrentItems(ZaldeLioConstants.GetSelectedNewsFilters()); } catch { }

                await ZaldeLioConstants.newsVM.GetAllIncrementalItemsAsync(ZaldeLioConstants.GetSelectedNewsFilters());
                // The incremental fetch's result is not kept. ListNews is cleared after it
                // completes, but stays as loaded if the fetch throws, since this line is then
                // skipped.
                ZaldeLioConstants.ListNews = null;
                #endregion
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-News");
            }
            try
            {
                if (ZaldeLioConstants.meltwaterFeedViewModel == null)
                {
                    ZaldeLioConstants.meltwaterFeedViewModel = new MeltwaterFeedViewModel(ZaldeLioConstants.DBPath);
                }
                ZaldeLioConstants.ListMeltwaterFeed = null;
                // The second feed follows the clear-then-assign pattern of the sync steps. A
                // failed fetch leaves ListMeltwaterFeed null.
                List<MeltwaterFeed> lstEvents = await ZaldeLioConstants.meltwaterFeedViewModel.GetAllIncrementalItemsAsync();
                ZaldeLioConstants.ListMeltwaterFeed = lstEvents;
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.Home, ex, "AppDataSync-MeltwaterFeed");
            }
        }

        #endregion
    }
}
