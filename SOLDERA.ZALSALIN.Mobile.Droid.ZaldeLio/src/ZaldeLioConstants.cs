/*
 * Holds the app's shared static state: cached data lists, view models, speech state, sync flags,
 * default locations and labels, with many of the strings doubling as shared-preference keys. Small
 * helpers read and write those preferences, and the rest builds on them. GetOperatingStatus turns
 * the stored status into display fields, and GetSelectedNewsFilters matches saved filter names
 * against filters loaded from the database. AppInitialize writes first-run defaults, copies the
 * bundled database and starts the data syncs, while later launches go through the time-gated
 * SyncAppData. ApplicationContext has to be assigned before the methods that read it run.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.Util;
using Android.Content.PM;
using Android.Graphics;
using Android.Media;
using Android.Runtime;
using Android.Speech.Tts;
using Android.Views;
using Android.Widget;
using Android.Preferences;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    public static class ZaldeLioConstants
    {
        /// <summary>
        /// Read by Reachability, ManageDeviceTokenAndPersonlizationSettings and two preference
        /// writes in AppInitialize; the other calls here use Android.App.Application.Context
        /// instead.
        /// </summary>
        public static Context ApplicationContext;

        /// <summary>
        /// Cached entity lists shared across screens; of these, only ListNewsFilters is assigned
        /// here, by GetSelectedNewsFilters.
        /// </summary>
        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Building> ListBuildings;
        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Training> ListTrainings;

        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Location> ListLocations;

        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Classroom> ListClassrooms;

        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Schedule> Listschedules;

        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.NewsFilterItem> ListNewsFilters;

        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.NewsSettingItem> ListNewsSettingItems;

        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.NewsItem> ListNews;

        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.POI> ListPOI;
        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Info> ListInfo;

        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource> ListPersonalizedResource;
        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource> ListResource;

        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.GateInfo> ListGateInfo;
        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.SystemInformation> ListSystemInformation;
        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.OperatingStatus> ListOperatingStatus;
        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.ContactInformation> ListContactInformation;
        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.AboutApp> ListAboutthisApp;

        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource> ListACQRegResource;
        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Acquipedia> ListAcquipedia;
        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Glossary> ListGlossary;
        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.AppFeedback> ListAppFeedback;
        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.AppOSSyncMode> ListAppOSSyncMode;
        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.AppTokenServicesConfig> ListAppTokenServicesConfig;
        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.MeltwaterFeed> ListMeltwaterFeed;
        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Announcement> ListAnnouncements;
        public static List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Events> ListEvents;

        #region App Settings Params

        /// <summary>
        /// In minutes. SyncAppData syncs only when the last sync is at least this old, and it
        /// ignores a running sync once the last sync is more than twice this old, which is 60
        /// minutes.
        /// </summary>
        public static int SyncDuration = 30;
        public static int AppSyncProgressIndex = 0;
        /// <summary>
        /// Only read here: while it is true, SyncAppData starts no sync until the last sync is more
        /// than 2 × SyncDuration minutes old.
        /// </summary>
        public static bool IsAppSyncInstanceRunning = false;
        /// <summary>
        /// Database file in the personal folder; AppDB.CopyDB overwrites it on first run or reset,
        /// and NewsFiltersViewModel is constructed with this path.
        /// </summary>
        public static string DBPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "ZALSALIN_APP.db3");

        public static MapsNearbyRowListView SelectedPOI;

        /// <summary>
        /// These values serve as shared-preference key names, not as data: getStringPreference(...,
        /// CurrentLocation) reads the key "Default Location", CurrentLocationStatus is the status
        /// key, and AppInitialize writes floats under the latitude, longitude and zoom keys.
        /// </summary>
        public static string CurrentLocation = "Default Location";
        public static string CurrentLatitude = "Default Latitude";
        public static string CurrentLongitude = "Default Logitude";
        public static string CurrentZoomInDistance = "Default ZoomIn Distance";
        public static string InitialStatus = "Fully Operational";
        public static string CurrentLocationStatus = "Current Location Status";

        /// <summary>
        /// Defaults written to preferences on first run or reset; AppInitialize casts the
        /// coordinates to float, which keeps roughly seven significant digits.
        /// </summary>
        public static string InitialLocation = "Fort Belvoir, VA";
        public static double InitialLatitude = 38.6910380;
        public static double InitialLongitude = -77.1375520;
        public static double InitialZoomInDistance = 17.2;
        /// <summary>
        /// Recomputed on every read through Constants.Server; AppInitialize stores the result under
        /// "LocationStatusURL".
        /// </summary>
        public static string InitialStatusURL => Constants.Server("https://www.academy.example") + "/locations/capital-northeast/_api/web/lists/getbytitle('locationdetails')/Items";

        /// <summary>
        /// Screen titles and module names; News is also passed as the module name when news filter
        /// errors are logged.
        /// </summary>
        public static string Training = "Training";

        public static string Gateways = "Gateways";
        public static string Courses = "Courses";
        public static string Resource = "Resources";
        public static string Info = "Info";

        public static string Home = "Home";
        public static string Maps = "Maps";
        public static string ARMap = "AR Map";
        public static string News = "News";

        public static string ACQuipedia = "ACQuipedia";
        public static string Glossary = "Glossary";

        public static string MeltwaterFeedNews = "Defense Acquisition News";
        public static string ZALSALINNews = "ZALSALIN News & Blogs";
        public static string ZALSALINPodcastsVideo = "Podcasts and Video";
        public static string ZALSALINFlashbriefing = "Flash Briefing";

        public static string ZALSALINEvents = "ZALSALIN Events";
        public static string ZALSALINEventsURL => Constants.Server("https://www.academy.example") + "/Events?referrer=zaldelio";

        public static string ActivityTitle = "Title";
        public static string Locations = "Locations";
        public static string Classrooms = "Classrooms";
        public static string Schedules = "Schedules";

        public static string SelectedInfoWindowTitle = "SelectedInfoWindowTitle";

        public static string OperatingStatus = "Operating Status";
        public static string GateInformation = "Gate Information";
        public static string ContactInformation = "Contact Information";

        public static string Module = "Module";
        public static string ACQReg = "Acquisition Regulations";

        /// <summary>
        /// Preference keys: LastSync holds an invariant-culture date string that AppInitialize
        /// writes and SyncAppData parses, and the personalization key is read into the device
        /// token.
        /// </summary>
        public static string LastSync = "LastSync";
        public static string PersonalizationChoiceForPN = "PersonalizationChoiceForPN";

        public static int IsOperatingStatusSyncCompleted = 0;
        public static int IsContactInfoSyncCompleted = 0;
        public static int IsGateInfoSyncCompleted = 0;
       
        public static string TempNewsFilter = string.Empty;
        public static string MeltwaterArticleURL = string.Empty;

        public static float MarkerDistanceNearInMeters = 75.0f;
        public static float MarkerDistanceFarInMeters = 175.0f;
        public static bool IsARParkingOn = false;
        public static string MarkerParkingFilter = "None";
        public static int MarkerTopPositionAdjustment = 0;
        public static bool IsARHandicapParkingOn = false;
        /// <summary>
        /// The same red as strZALSALINRedColor, written in hex form.
        /// </summary>
        public static string Color_ZALSALINRed = "#A6192E";

        /// <summary>
        /// Set to true by every AppInitialize call; this is separate from the "IsFirstTimeLoad"
        /// preference, which decides whether the database is copied.
        /// </summary>
        public static bool IsFirstTimeLoad = false;

        /// <summary>
        /// While this is 0, GetSelectedNewsFilters reloads the filter list from the database on
        /// every call.
        /// </summary>
        public static int IsNewsFilterSyncCompleted = 0;

        /// <summary>
        /// Speech state driven by TextToSpeechImplementation: SpeechUtteranceIndex is the next line
        /// to speak, one past the line in progress.
        /// </summary>
        public static int SpeechUtteranceIndex = 0;
        public static int SpeechUtteranceCount = 0;
        public static string[] SpeechSentences = null;
        /// <summary>
        /// When this is true as a line finishes, the completion callback stops speech and clears
        /// these fields.
        /// </summary>
        public static bool IsSpeechUtterancePaused = false;

        /// <summary>
        /// Created lazily by TextToSpeechImplementation.Speak and reused afterwards.
        /// </summary>
        public static Android.Speech.Tts.TextToSpeech speaker;

        /// <summary>
        /// Activities whose speaker button is reset when reading ends; a null field is skipped.
        /// </summary>
        public static Android.App.Activity TTSActivityInstance;

        public static AboutThisAppActivity TTSActivityInstanceAboutApp;
        public static HomeActivity OSUpdateHomeActivityInstance;

        #endregion

        #region ViewModel Declartions

        /// <summary>
        /// Shared view models; newsFiltersVM is created on demand by GetSelectedNewsFilters using
        /// DBPath.
        /// </summary>
        public static TrainingViewModel trainingVM;
        public static LocationViewModel locationVM;
        public static BuildingViewModel builidngVM;
        public static ClassroomViewModel classroomVM;
        public static ScheduleViewModel scheduleVM;
        public static POIViewModel poiVM;
        public static InfoViewModel InfoVM;
        public static SystemInformationViewModel systemInfoVM;
        public static OperatingStatusViewModel operatingStatusVM;
        public static ResourceViewModel resourceVM;

        public static NewsFiltersViewModel newsFiltersVM;
        public static NewsViewModel newsVM;
        public static ContactInformationViewModel contactInfoVM;
        public static GateInfoViewModel gateInfoVM;
        public static AboutAppViewModel aboutAppVM;
        public static AcquipediaViewModel acquipediaVM;
        public static GlossaryViewModel glossaryVM;
        public static AppFeedbackViewModel appFeedbackVM;
        public static AppOSSyncModeViewModel appOSSyncModeVM;
        public static AppTokenServicesConfigViewModel appTokenServicesConfigVM;
        public static MeltwaterFeedViewModel meltwaterFeedViewModel;
        public static AnnouncementViewModel announcementViewModel;
        public static EventsViewModel eventsViewModel;

        #endregion
        public static bool IsLocationChanged = false;
        public static bool IsOSUpdateSyncedOnLaunch = true;
        /// <summary>
        /// Set to true as soon as the news sync task starts, not when it finishes.
        /// </summary>
        public static bool IsZALSALINNewsSynced = false;
        public static bool IsAppResetInvoked = false;

        /// <summary>
        /// Ends in "source=", ready for an image address to be appended.
        /// </summary>
        public static string NewsThumbnailURL => Constants.Server("http://services.example") + "/thumbnail/resize.aspx?source=";

        public static System.Collections.ArrayList MeltWaterVisitedItems = new System.Collections.ArrayList();

        /// <summary>
        /// RGB triples matching the Color fields below, kept as text.
        /// </summary>
        public static string strLOGBadgeColor = "135, 128, 102";
        public static string strCONBadgeColor = "0, 73, 119";
        public static string strPMTBadgeColor = "67, 114, 179";
        public static string strZALSALINRedColor = "166, 25, 46";

        #region ZALSALIN Branding

        public static Color LOGBadgeColor = Color.Rgb(135, 128, 102);
        public static Color CONBadgeColor = Color.Rgb(0, 73, 119);
        public static Color PMTBadgeColor = Color.Rgb(67, 114, 179);

        #endregion

        #region Operating Status
        public static string CurrentLocationTitle = string.Empty;
        public static string CurrentLocationOperatingStatusDetail = string.Empty;
        public static string CurrentLocationOperatingStatus = string.Empty;
        /// <summary>
        /// Filled by GetOperatingStatus; white and -1 remain until a status matches one of the
        /// three known phrases.
        /// </summary>
        public static Color CurrentLocationOperatingStatusBackgroundColor = Color.White;
        public static int CurrentLocationOperatingStatusImage = -1;
        #endregion

        #region Meltwater Items
        public static System.Collections.ArrayList NewsVisitedItems = new System.Collections.ArrayList();
        #endregion

        /// <summary>
        /// Writes to the app's default shared preferences. Apply updates the in-memory values at
        /// once and saves to disk in the background, so a get that follows sees the new value. The
        /// parameter hides the static ApplicationContext field.
        /// </summary>
        public static void setStringPreference(Context ApplicationContext, string Key, string Value)
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(ApplicationContext);

            var editor = prefs.Edit();
            editor.PutString(Key, Value);
            editor.Apply();
        }

        /// <summary>
        /// A missing key returns an empty string rather than null, which is why callers test with
        /// IsNullOrEmpty.
        /// </summary>
        public static string getStringPreference(Context ApplicationContext, string Key)
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(ApplicationContext);

            return prefs.GetString(Key, string.Empty);
        }

        public static void setFloatPreference(Context ApplicationContext, string Key, float Value)
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(ApplicationContext);

            var editor = prefs.Edit();
            editor.PutFloat(Key, Value);
            editor.Apply();
        }

        /// <summary>
        /// A missing key returns 0.
        /// </summary>
        public static float getFloatPreference(Context ApplicationContext, string Key)
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(ApplicationContext);

            return prefs.GetFloat(Key, 0.0f);
        }

        /// <summary>
        /// Does nothing in airplane mode. Otherwise it builds a DeviceToken from stored
        /// preferences, fills empty fields with defaults and passes it to ManageDeviceToken.Set.
        /// Any exception goes to LogAppException.Add rather than to the caller. It reads the static
        /// ApplicationContext, so that field must already be set.
        /// </summary>
        public static void ManageDeviceTokenAndPersonlizationSettings()
        {
            string strMessage = string.Empty;

            try
            {
                if (Reachability.IsAirplaneModeOn())
                    return;

                DeviceToken deviceToken = new DeviceToken();

                deviceToken.Token = getStringPreference(ApplicationContext, "PushDeviceToken");
                // CurrentLocation is the key here, so this reads the stored location name.
                deviceToken.Location = getStringPreference(ApplicationContext, CurrentLocation);
                deviceToken.Notification = getStringPreference(ApplicationContext, "NotificationSetting");
                deviceToken.AcqNotification = getStringPreference(ApplicationContext, "ACQNotificationSetting");
                deviceToken.PersonalizationChoices = getStringPreference(ApplicationContext, PersonalizationChoiceForPN);
                deviceToken.OS = "Android";
                deviceToken.DeviceTokenRESTURL = getStringPreference(ApplicationContext, "DeviceTokenRESTURL");
                // An empty stored URL falls back to the built-in registration endpoint; empty
                // notification settings default to "true", the same value AppInitialize writes on
                // first run.
                if (string.IsNullOrEmpty(deviceToken.DeviceTokenRESTURL))
                    deviceToken.DeviceTokenRESTURL = Constants.Server("https://services.example") + "/tkn/api/DeviceTokenRegistration";

                if (string.IsNullOrEmpty(deviceToken.Notification))
                    deviceToken.Notification = "true";

                if (string.IsNullOrEmpty(deviceToken.AcqNotification))
                    deviceToken.AcqNotification = "true";

                ManageDeviceToken.Set(deviceToken);
            }
            catch (Exception ex)
            {
                strMessage = ex.Message;

                LogAppException.Add("Constants", ex, "ManageDeviceTokenAndPersonlizationSettings");
            }
        }

        /// <summary>
        /// Estimates the screen diagonal in inches by dividing pixels by the density bucket.
        /// Example: 1080×1920 at 480 dpi gives 2.25 × 4.0 inches and a diagonal of about 4.59, so
        /// false; 1600×2560 at 320 dpi gives 5 × 8 and about 9.43, so true.
        /// </summary>
        public static bool IsTablet(Context context)
        {
            double ScreenWidthInches = ((double)context.Resources.DisplayMetrics.WidthPixels / ((int)context.Resources.DisplayMetrics.DensityDpi));
            double ScreenHeightInches = ((double)context.Resources.DisplayMetrics.HeightPixels / ((int)context.Resources.DisplayMetrics.DensityDpi));

            double HypoScreenSizeInches = System.Math.Sqrt(System.Math.Pow(ScreenWidthInches, 2)
                                             + System.Math.Pow(ScreenHeightInches, 2));
            return (HypoScreenSizeInches >= 7);
        }

        /// <summary>
        /// Copies the stored location name and status into the display fields and picks an image
        /// and a colour. The full text is kept as the detail, and only the part before the first
        /// "-" is matched, case-insensitively, in the order fully operational, restricted
        /// operations, closed. Example: "Closed - snow" becomes "Closed " and selects the closed
        /// image on red.
        /// </summary>
        public static void GetOperatingStatus()
        {
            string strOperatingStatus = string.Empty;

            CurrentLocationTitle = getStringPreference(Android.App.Application.Context, CurrentLocation);

            strOperatingStatus = getStringPreference(Android.App.Application.Context, ZaldeLioConstants.CurrentLocationStatus);
            CurrentLocationOperatingStatusDetail = strOperatingStatus;

            if (strOperatingStatus.Contains("-"))
                strOperatingStatus = strOperatingStatus.Substring(0, strOperatingStatus.IndexOf("-"));

            CurrentLocationOperatingStatus = strOperatingStatus;

            // A status that matches none of the phrases leaves the previous image and colour in
            // place.
            if (strOperatingStatus != null)
            {
                if (strOperatingStatus.ToLower().Contains("fully operational"))
                {
                    CurrentLocationOperatingStatusImage = global::SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio.Resource.Mipmap.fully_operational;
                    CurrentLocationOperatingStatusBackgroundColor = Android.Graphics.Color.Green;
                }
                else if (strOperatingStatus.ToLower().Contains("restricted operations"))
                {
                    CurrentLocationOperatingStatusImage = global::SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio.Resource.Mipmap.restricted_operation;
                    CurrentLocationOperatingStatusBackgroundColor = Android.Graphics.Color.Yellow;
                }
                else if (strOperatingStatus.ToLower().Contains("closed"))
                {
                    CurrentLocationOperatingStatusImage = global::SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio.Resource.Mipmap.closed;
                    CurrentLocationOperatingStatusBackgroundColor = Android.Graphics.Color.Red;
                }
            }
        }

        /// <summary>
        /// Returns the filters the user has selected. First, if no selection is saved, it saves
        /// every filter's ShortName wrapped in '#' (filters A and B give "#A##B#"); a null list
        /// throws at that point and is logged, so nothing is saved. Next it reloads the list from
        /// the database when needed. Finally it keeps each filter whose ShortName equals one piece
        /// of the saved string.
        /// </summary>
        public static List<NewsFilterItem> GetSelectedNewsFilters()
        {
            try
            {
                string strNewsFilterIDs = ZaldeLioConstants.getStringPreference(Android.App.Application.Context, "NewsSettingsFilters");

                if (string.IsNullOrEmpty(strNewsFilterIDs))
                {
                    string strAllNewsFilterIDs = string.Empty;

                    foreach (NewsFilterItem nfi in ZaldeLioConstants.ListNewsFilters)
                        strAllNewsFilterIDs = strAllNewsFilterIDs + "#" + nfi.ShortName + "#";

                    ZaldeLioConstants.setStringPreference(Android.App.Application.Context,
                                                        "NewsSettingsFilters", strAllNewsFilterIDs);
                }
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.News, ex, "NewsListActivity - News Filters - Initialization");
            }

            // Reloads when the list is null, the sync flag is 0, or the list has two items or
            // fewer.
            if (ZaldeLioConstants.ListNewsFilters == null || ZaldeLioConstants.IsNewsFilterSyncCompleted == 0 || ZaldeLioConstants.ListNewsFilters.Count <= 2)
            {
                try
                {
                    if (ZaldeLioConstants.newsFiltersVM == null)
                        ZaldeLioConstants.newsFiltersVM = new NewsFiltersViewModel(ZaldeLioConstants.DBPath);

                    ZaldeLioConstants.ListNewsFilters = ZaldeLioConstants.newsFiltersVM.GetAllCurrentItems();
                }
                catch (Exception ex)
                {
                    LogAppException.Add(ZaldeLioConstants.News, ex, "NewsListActivity - Get all filters from SQLLite");
                }
            }

            List<NewsFilterItem> listfiltersSelected = new List<NewsFilterItem>();

            try
            {
                string strNewsFilterIDs = ZaldeLioConstants.getStringPreference(Android.App.Application.Context, "NewsSettingsFilters");

                // If the saved string is still empty, the whole list is returned as it is, and
                // that list can be null.
                if (!string.IsNullOrEmpty(strNewsFilterIDs))
                {
                    // "#A##B#" splits into "", "A", "", "B", "". Matching compares whole pieces,
                    // so "A" never selects a filter named "AB".
                    string[] strAllSelectedFilterIDs = strNewsFilterIDs.Split(new Char[] { '#' });

                    foreach (NewsFilterItem filterItem in ZaldeLioConstants.ListNewsFilters)
                    {
                        if (strAllSelectedFilterIDs.Contains(filterItem.ShortName))
                            listfiltersSelected.Add(filterItem);
                    }
                }
                else
                    listfiltersSelected = ZaldeLioConstants.ListNewsFilters;
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.News, ex, "NewsListActivity - Get Personalized filters based on their selection");
            }

            // An exception in the matching loop leaves only the filters collected before it.
            return listfiltersSelected;
        }

        #region App Initialize and Sync

        /// <summary>
        /// Prepares preferences and data at launch. Any exception, including one a sync task raises
        /// through Wait, is swallowed and skips every step after it. The method always returns
        /// true, and the 3-second delay runs only when nothing threw.
        /// </summary>
        public static async Task<bool> AppInitialize(bool IsResetApp = false)
        {
            try
            {
                string strLocation;

                ZaldeLioConstants.IsFirstTimeLoad = true;

                strLocation = ZaldeLioConstants.getStringPreference(Android.App.Application.Context, ZaldeLioConstants.CurrentLocation);

                if (strLocation != null)
                {
                    // Keeps the text after the first "-" and saves it back, so "12 - Fort Belvoir,
                    // VA" becomes "Fort Belvoir, VA".
                    if (strLocation.Contains("-"))
                    {
                        strLocation = strLocation.Substring(strLocation.IndexOf("-") + 1).Trim();
                        setStringPreference(Android.App.Application.Context, CurrentLocation, strLocation);
                    }
                }

                // On first run or reset, writes the default location, coordinates, zoom and status
                // URL, and turns both notification settings on.
                if (string.IsNullOrEmpty(strLocation) || IsResetApp)
                {
                    setStringPreference(Android.App.Application.Context, CurrentLocation, InitialLocation);
                    setFloatPreference(Android.App.Application.Context, CurrentLatitude, (float)InitialLatitude);
                    setFloatPreference(Android.App.Application.Context, CurrentLongitude, (float)InitialLongitude);
                    setFloatPreference(Android.App.Application.Context, CurrentZoomInDistance, (float)InitialZoomInDistance);
                    setStringPreference(Android.App.Application.Context, "LocationStatusURL", InitialStatusURL);

                    setStringPreference(Android.App.Application.Context, "NotificationSetting", "true");
                    setStringPreference(Android.App.Application.Context, "ACQNotificationSetting", "true");
                }

                // A reset also clears the saved news filter and resource selections, so the next
                // GetSelectedNewsFilters call selects every filter again.
                if (IsResetApp)
                {
                    setStringPreference(Android.App.Application.Context, "NewsSettingsFilters", "");
                    setStringPreference(Android.App.Application.Context, "ResourceSettings", "");
                }

                string done = ZaldeLioConstants.getStringPreference(Android.App.Application.Context, "V26VN18");
                string strFirstTimeLoad = ZaldeLioConstants.getStringPreference(Android.App.Application.Context, "IsFirstTimeLoad");
                // Copies the bundled database when the "IsFirstTimeLoad" preference is not
                // "false", when the marker key is empty, or on reset; both are then set to
                // "false", so later launches skip this branch.
                if ((string.IsNullOrEmpty(strFirstTimeLoad) || strFirstTimeLoad.ToLower() != "false" || string.IsNullOrEmpty(done)) || IsResetApp)
                {
                    AppDB.CopyDB(true);
                    ZaldeLioConstants.setStringPreference(Android.App.Application.Context, "V26VN18", "false");

                    ZaldeLioConstants.setStringPreference(ZaldeLioConstants.ApplicationContext, "IsFirstTimeLoad", "false");
                    // LastSync is set one day back, so the first SyncAppData call finds it older
                    // than SyncDuration.
                    ZaldeLioConstants.setStringPreference(ZaldeLioConstants.ApplicationContext, ZaldeLioConstants.LastSync, DateTime.Now.AddDays(-1).ToString(CultureInfo.InvariantCulture));

                    // Operating status, announcements and events are awaited one after another on
                    // this thread. News and the full refresh are fire-and-forget, so
                    // IsZALSALINNewsSynced is set before news has actually finished.
                    Task.Run(() => { AppDataSync.SyncOpeartingStatus(); }).Wait();
                    Task.Run(() => AppDataSync.SyncAnnouncements(false)).Wait();
                    Task.Run(() => AppDataSync.SyncEvents(false)).Wait();
                    Task.Run(() => AppDataSync.SyncNews());
                    ZaldeLioConstants.IsZALSALINNewsSynced = true;
                    Task.Run(() => { AppDataSync.AppDataRefresh(false); });
                }
                else
                {
                    // On later launches, the status sync blocks first, then SyncAppData uses
                    // LastSync to decide whether to sync the rest.
                    Task.Run(() => { AppDataSync.SyncOpeartingStatus(); }).Wait();
                    SyncAppData();
                }

                await Task.Delay(3000);
            }
            catch (Exception)
            { }

            return true;
        }

        /// <summary>
        /// Syncs announcements, events, news and a full refresh when allowed. Example with
        /// SyncDuration 30: a last sync 20 minutes ago does nothing; 45 minutes ago syncs unless
        /// IsAppSyncInstanceRunning is true; 70 minutes ago syncs in either case.
        /// </summary>
        public static void SyncAppData()
        {
            try
            {
                if (Reachability.IsAirplaneModeOn())
                {
                    return;
                }

                string strLastSync = ZaldeLioConstants.getStringPreference(Android.App.Application.Context, ZaldeLioConstants.LastSync);

                // A missing key gives "", which makes Convert.ToDateTime throw; the catch swallows
                // the exception and no sync runs.
                if (strLastSync == null || (DateTime.Now.Subtract(Convert.ToDateTime(strLastSync, CultureInfo.InvariantCulture)).TotalMinutes >= ZaldeLioConstants.SyncDuration))
                {
                    if (ZaldeLioConstants.IsAppSyncInstanceRunning == false || DateTime.Now.Subtract(Convert.ToDateTime(strLastSync, CultureInfo.InvariantCulture)).TotalMinutes > (2 * ZaldeLioConstants.SyncDuration))
                    {
                        // Announcements and events block this thread one after the other; news and
                        // the full refresh run in the background, and the news flag is set before
                        // news has finished.
                        Task.Run(() => AppDataSync.SyncAnnouncements(false)).Wait();
                        Task.Run(() => AppDataSync.SyncEvents(false)).Wait();
                        Task.Run(() => AppDataSync.SyncNews());
                        ZaldeLioConstants.IsZALSALINNewsSynced = true;
                        Task.Run(() => { AppDataSync.AppDataRefresh(false); });
                    }
                }
            }
            catch (Exception)
            { }
        }

        #endregion
    }
}
