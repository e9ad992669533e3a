/*
 * Builds every service endpoint at each read and holds process-wide mutable state for the sync
 * code. Server picks the given host or the override. List appends a list's items path to the
 * academy host, and each URL property then adds its OData query; callers append the id, title or
 * modified-since filters. strLastSyncDateTime feeds those modified-since filters. Each dblck flag
 * and start-time pair acts as a per-list busy marker that a DB class's SyncItems claims and
 * clears, as GateInfoDB does.
 */
using System;

namespace SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio
{
    /// <summary>
    /// Service URLs, sync lock flags and counts shared by the DB classes.
    /// The URLs are built on each read from Server(host), so the one server setting
    /// (environment variable ZALDELIO_SERVER) can point every host at another root.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// ZALDELIO_SERVER when it is set, otherwise the given host (scheme and name, no trailing slash).
        /// </summary>
        public static string Server(string host)
        {
            // Read afresh on every call, and null when unset, so changing the variable while the
            // app runs redirects the next URL built.
            string server = Environment.GetEnvironmentVariable("ZALDELIO_SERVER");
            // Trailing slashes are dropped so that List's /_api path does not double one: a value
            // ending in a slash comes back without it. When the variable is set, the academy, news
            // and services hosts all map to that one root.
            return string.IsNullOrEmpty(server) ? host : server.TrimEnd('/');
        }

        static string List(string title)
        {
            // Example: List("Buildings") gives the academy root followed by
            // /_api/web/lists/getbytitle('Buildings')/Items, with the title placed between single
            // quotes as given.
            return Server("https://www.academy.example") + "/_api/web/lists/getbytitle('" + title + "')/Items";
        }

        #region Lists
        /// <summary>
        /// Each property builds a fresh string; Locations sort by SequenceNumber rather than ID.
        /// </summary>
        public static string LocationsURL { get { return List("Locations") + "?$orderby=SequenceNumber"; } }
        public static string BuildingsURL { get { return List("Buildings") + "?$orderby=ID"; } }
        public static string ClassroomsURL { get { return List("Classrooms") + "?$orderby=ID"; } }
        public static string ContactInformationURL { get { return List("ContactInformation") + "?$orderby=ID"; } }
        public static string GateInfoURL { get { return List("GateInfo") + "?$orderby=ID"; } }
        public static string GatewayURL { get { return List("Gateways") + "?$orderby=ID"; } }
        /// <summary>
        /// Only active POIs, with no $orderby, so the order is whatever the service returns.
        /// </summary>
        public static string POIURL { get { return List("POI") + "?$filter=IsActive eq 1"; } }
        /// <summary>
        /// Events sort by their Start1 date column.
        /// </summary>
        public static string EventsURL { get { return List("Events") + "?$orderby=Start1"; } }
        /// <summary>
        /// $orderby and the active filter are joined with &amp;, so one more &amp; clause can
        /// follow.
        /// </summary>
        public static string InfoURL { get { return List("Info") + "?$orderby=ID&$Filter=IsActive eq 1"; } }
        public static string TrainingURL { get { return List("Training") + "?$orderby=ID&$Filter=IsActive eq 1"; } }
        public static string ResourceURL { get { return List("Resources") + "?$orderby=ID&$Filter=IsActive eq 1"; } }
        /// <summary>
        /// Only active channels, by ID; ChnlData describes the answer.
        /// </summary>
        public static string ChannelURL { get { return List("Channels") + "?$orderby=ID&$Filter=IsActive eq 1"; } }
        /// <summary>
        /// Settings rows are narrowed to the News module.
        /// </summary>
        public static string SettingURL { get { return List("Settings") + "?$orderby=ID&$Filter=Module eq 'News'"; } }
        public static string SystemInformationURL { get { return List("SystemInformation") + "?$orderby=ID"; } }
        /// <summary>
        /// AboutApp, AppOSSyncMode and AppTokenServicesConfig fetch only active rows, unsorted.
        /// </summary>
        public static string AboutAppURL { get { return List("AboutApp") + "?$filter=IsActive eq 1"; } }
        // The code appends "?$Filter=OS eq '...'", so this one carries no query.
        public static string AppFeedbackURL { get { return List("AppFeedback"); } }
        public static string AppOSSyncModeURL { get { return List("AppOSSyncMode") + "?$filter=IsActive eq 1"; } }
        public static string AppTokenServicesConfigURL { get { return List("AppTokenServicesConfig") + "?$filter=IsActive eq 1"; } }
        // Fetched by a plain HttpClient, so it is absolute.
        public static string OperatingStatusURL { get { return List("OperatingStatus") + "?$filter=IsActive eq 1"; } }

        // Followed by "'" + strLastSyncDateTime + "'" after a list URL that already has a query.
        public static string strIsModifiedSinceLastSyncDateTime = "&$filter=Modified gt ";
        // Set by the app from its last sync time ("yyyy-MM-ddTHH:mm:ssZ").
        public static string strLastSyncDateTime = "1900-01-01T00:00:00Z";
        #endregion

        #region Knowledge base
        // Each is followed by "'" + id + "'" (or an encoded title).
        public static string AcquipediaItemURL { get { return List("Acquipedia") + "?$filter=ID eq "; } }
        /// <summary>
        /// Same list as AcquipediaItemURL, but matched on Title instead of ID.
        /// </summary>
        public static string AcquipediaItemURLByTitle { get { return List("Acquipedia") + "?$filter=Title eq "; } }
        // Each is followed by " and (Modified gt '...')".
        public static string AcquipediaIndexURL { get { return List("Acquipedia") + "?$select=ID,Title,Modified&$filter=IsActive eq 1"; } }
        /// <summary>
        /// Differs from the index URL only by IsActive eq 0; because $select keeps ID, Title and
        /// Modified, the bodies come back null.
        /// </summary>
        public static string AcquipediaDeletedItemsURL { get { return List("Acquipedia") + "?$select=ID,Title,Modified&$filter=IsActive eq 0"; } }
        /// <summary>
        /// No $select here, so modified rows come back whole.
        /// </summary>
        public static string AcquipediaModifiedURL { get { return List("Acquipedia") + "?$filter=IsActive eq 1"; } }
        // Followed by " ID eq '1' or  ID eq '2'...".
        public static string AcquipediaBatchItemURL { get { return List("Acquipedia") + "?$filter="; } }
        /// <summary>
        /// A page root that ends with a slash, unlike the bare hosts Server returns.
        /// </summary>
        public static string ACQURL { get { return Server("https://www.academy.example") + "/acquipedia/"; } }

        /// <summary>
        /// The glossary set mirrors the Acquipedia one on the Glossary list, with the same suffix
        /// rules.
        /// </summary>
        public static string GlossaryItemURL { get { return List("Glossary") + "?$filter=ID eq "; } }
        /// <summary>
        /// Selects only ID, Title and Modified, like the Acquipedia index.
        /// </summary>
        public static string GlossaryIndexURL { get { return List("Glossary") + "?$select=ID,Title,Modified&$filter=IsActive eq 1"; } }
        public static string GlossaryDeletedItemsURL { get { return List("Glossary") + "?$select=ID,Title,Modified&$filter=IsActive eq 0"; } }
        public static string GlossaryModifiedURL { get { return List("Glossary") + "?$filter=IsActive eq 1"; } }
        public static string GlossaryBatchItemURL { get { return List("Glossary") + "?$filter="; } }
        public static string GlossaryURL { get { return Server("https://www.academy.example") + "/glossary/"; } }
        #endregion

        #region News and feeds
        /// <summary>
        /// BaseURL and DAUURL give the same root.
        /// </summary>
        public static string BaseURL { get { return Server("https://www.zalsalin.example"); } }
        // Site root put in front of site-relative page links.
        public static string DAUURL { get { return Server("https://www.zalsalin.example"); } }
        // An image URL is appended to it.
        public static string NewsThumbnailURL { get { return Server("http://services.example") + "/thumbnail/resize.aspx?source="; } }
        // These three answer a bare JSON array.
        public static string AnnouncementURL { get { return Server("https://services.example") + "/api/announcements"; } }
        /// <summary>
        /// Both go to the services host, not to a list.
        /// </summary>
        public static string MeltwaterFeedURL { get { return Server("https://services.example") + "/api/meltwaterfeed"; } }
        public static string ScheduleURL { get { return Server("https://services.example") + "/api/schedule"; } }

        /// <summary>
        /// Plain static fields, not const, so code can change them while running.
        /// </summary>
        public static int NewsCount = 20;
        public static int TotalNewsCount = 100;
        #endregion

        /// <summary>
        /// GateInfoDB's GetDataAsString reads this on every fetch: false picks SPAnonymousRESTAPI,
        /// true picks SPOnlineRESTAPI.
        /// </summary>
        public static bool IsAuthenticationRequiredForACM = false;

        public static string POIOthers = "Others";
        public static string POICourses = "Courses";
        public static string POIClassrooms = "Classrooms";

        #region Sync locks: a flag and its start time per sync
        /// <summary>
        /// A sync claims its pair at the start: the flag goes true and the time comes from
        /// DateTime.Now.ToString() in the current culture's format; a finally resets them to false
        /// and empty. Another sync is turned away only while both are set and the time parses to
        /// under 30 minutes ago. An older claim counts as stale and is taken over.
        /// </summary>
        public static bool dblckIsAboutAppSyncInProgress = false;
        /// <summary>
        /// The time string is parsed back with DateTime.Parse, so it must be written and read under
        /// the same culture.
        /// </summary>
        public static string dblckStrAboutAppRecentSyncStartTime = string.Empty;
        public static bool dblckIsAcquipediaSyncInProgress = false;
        public static string dblckStrAcquipediaRecentSyncStartTime = string.Empty;
        public static bool dblckIsAnnouncementSyncInProgress = false;
        public static string dblckStrAnnouncementRecentSyncStartTime = string.Empty;
        public static bool dblckIsAppExceptionSyncInProgress = false;
        public static string dblckStrAppExceptionRecentSyncStartTime = string.Empty;
        public static bool dblckIsAppFeedbackSyncInProgress = false;
        public static string dblckStrAppFeedbackRecentSyncStartTime = string.Empty;
        public static bool dblckIsAppOSSyncModeSyncInProgress = false;
        public static string dblckStrAppOSSyncModeRecentSyncStartTime = string.Empty;
        public static bool dblckIsAppTokenServicesConfigSyncInProgress = false;
        public static string dblckStrAppTokenServicesConfigRecentSyncStartTime = string.Empty;
        /// <summary>
        /// Each pair concerns only its own list; nothing here links them.
        /// </summary>
        public static bool dblckIsBuildingSyncInProgress = false;
        public static string dblckStrBuildingRecentSyncStartTime = string.Empty;
        public static bool dblckIsClassRoomSyncInProgress = false;
        public static string dblckStrClassRoomRecentSyncStartTime = string.Empty;
        public static bool dblckIsContactInfoSyncInProgress = false;
        public static string dblckStrContactInfoRecentSyncStartTime = string.Empty;
        public static bool dblckIsEventsSyncInProgress = false;
        public static string dblckStrEventsRecentSyncStartTime = string.Empty;
        /// <summary>
        /// GateInfoDB.SyncItems sets and clears this pair, checking it under its own static lock
        /// object.
        /// </summary>
        public static bool dblckIsGateInfoSyncInProgress = false;
        public static string dblckStrGateInfoRecentSyncStartTime = string.Empty;
        public static bool dblckIsGatewaySyncInProgress = false;
        public static string dblckStrGatewayRecentSyncStartTime = string.Empty;
        public static bool dblckIsGlossarySyncInProgress = false;
        public static string dblckStrGlossaryRecentSyncStartTime = string.Empty;
        public static bool dblckIsInfoSyncInProgress = false;
        public static string dblckStrInfoRecentSyncStartTime = string.Empty;
        public static bool dblckIsLocationSyncInProgress = false;
        public static string dblckStrLocationRecentSyncStartTime = string.Empty;
        public static bool dblckIsMeltwaterFeedSyncInProgress = false;
        public static string dblckStrMeltwaterFeedRecentSyncStartTime = string.Empty;
        public static bool dblckIsNewsFiltersSyncInProgress = false;
        public static string dblckStrNewsFiltersRecentSyncStartTime = string.Empty;
        public static bool dblckIsNewsSettingsSyncInProgress = false;
        public static string dblckStrNewsSettingsRecentSyncStartTime = string.Empty;
        public static bool dblckIsNewsSyncInProgress = false;
        public static string dblckStrNewsRecentSyncStartTime = string.Empty;
        public static bool dblckIsOperatingStatusSyncInProgress = false;
        public static string dblckStrOperatingStatusRecentSyncStartTime = string.Empty;
        public static bool dblckIsPOISyncInProgress = false;
        public static string dblckStrPOIRecentSyncStartTime = string.Empty;
        public static bool dblckIsResourceSyncInProgress = false;
        public static string dblckStrResourceRecentSyncStartTime = string.Empty;
        public static bool dblckIsScheduleSyncInProgress = false;
        public static string dblckStrScheduleRecentSyncStartTime = string.Empty;
        public static bool dblckIsSystemInformationSyncInProgress = false;
        public static string dblckStrSystemInformationRecentSyncStartTime = string.Empty;
        public static bool dblckIsTrainingSyncInProgress = false;
        public static string dblckStrTrainingRecentSyncStartTime = string.Empty;
        #endregion
    }
}
