/*
 * Shows one of four settings screens, chosen by the "CallFrom" intent extra: "home", "news",
 * "newsfilters" or "resources". OnCreate builds a close button, a title and a ListView in code on
 * top of a layout. The list is filled either from rows built by LoadSettings or from filter and
 * resource lists cached in static ZaldeLioConstants fields. Tapping "News Filters" on the home or
 * news screen opens this same activity again as the "newsfilters" screen. When that screen closes,
 * the stored "NewsSettingsFilters" preference is compared with a snapshot taken in OnCreate. If it
 * changed, WriteNewsSettingsToREST saves the selected filter IDs and starts a background update,
 * and cached news is cleared.
 */
using System;
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.OS;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.Graphics;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    [Activity(Label = "NewsSettingsActivity", HardwareAccelerated = true, Theme = "@style/ZaldeLioCompactTheme")]
    public class NewsSettingsActivity : Activity
    {
        public List<NewsFilterItem> lstNewsFilters = new List<NewsFilterItem>();
        private string source = string.Empty;
        private TextView title;
        /// <summary>
        /// Rows for the home and news screens. Lst_ItemClick looks rows up here by list position,
        /// so this list must stay in the same order as the adapter built from it.
        /// </summary>
        public List<NewsSettingItem> lstNewsSettings = new List<NewsSettingItem>();
        /// <summary>
        /// Read once in OnCreate. Every branch in this class lowercases it before comparing, so the
        /// extra's case does not matter.
        /// </summary>
        string CallFrom;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Created before the try block because LoadSettingsDetail, LoadResourceSettings and
            // Close_Click all test title.Text. An unrecognised CallFrom leaves the text empty, and
            // none of their checks pass.
            title = new TextView(this);

            CallFrom = Intent.GetStringExtra("CallFrom");

            SetContentView(Resource.Layout.newsLytSettings);

            try
            {

                ImageButton closeBtn = new ImageButton(this);
                // Places the button 60 dp left of the right screen edge. For example, on a
                // 1080-pixel-wide screen with density 3 the button sits at x = 1080 − 180 = 900
                // pixels.
                closeBtn.SetX(Resources.DisplayMetrics.WidthPixels - (60 * Resources.DisplayMetrics.Density));
                closeBtn.SetY(0);
                closeBtn.SetMaxHeight(32);
                closeBtn.SetMaxWidth(32);
                closeBtn.SetBackgroundColor(Color.Transparent);
                closeBtn.SetImageResource(Resource.Drawable.close3);
                closeBtn.Click += Close_Click;

                // Sets the heading and the analytics screen name for each caller. Home and
                // resources both get "Settings", which LoadResourceSettings relies on.
                if (CallFrom.ToLower() == "home")
                {
                    title.Text = "Settings";
                    GA.FBSetScreenName(this, GA.ZALSALINHomeSettings);
                }

                else if (CallFrom.ToLower() == "news")
                {
                    title.Text = "News Settings";
                    GA.FBSetScreenName(this, GA.ZALSALINNewsSettings);
                }
                    
                else if (CallFrom.ToLower() == "newsfilters")
                {
                    title.Text = "News Filters";
                    GA.FBSetScreenName(this, GA.ZALSALINNewsFilters);
                }
                    
                else if (CallFrom.ToLower() == "resources")
                {
                    title.Text = "Settings";
                    GA.FBSetScreenName(this, GA.ZALSALINResourceSettings);
                }
                    
                title.SetTextColor(Color.Black);
                // Offsets are in dp, converted to pixels by multiplying by density. At density 2
                // the title sits 80 pixels down and the list starts at 160.
                title.SetY(40 * Resources.DisplayMetrics.Density);
                title.SetWidth(Resources.DisplayMetrics.WidthPixels);
                title.TextSize = 20;
                title.Gravity = GravityFlags.Center;
                title.SetTypeface(null, TypefaceStyle.Bold);

                RelativeLayout relLytSettings = FindViewById<RelativeLayout>(Resource.Id.newsRelLytSettings);
                relLytSettings.AddView(closeBtn);
                relLytSettings.AddView(title);

                ListView lst = new ListView(this);
                lst.SetX(10 * Resources.DisplayMetrics.Density);
                lst.SetY(80 * Resources.DisplayMetrics.Density);
                lst.LayoutParameters = new AbsListView.LayoutParams(AbsListView.LayoutParams.MatchParent, AbsListView.LayoutParams.MatchParent);
                lst.FastScrollEnabled = true;
                // Chooses the adapter source by caller. The "filters" title check in the next
                // branch repeats the condition that set the title above. If no branch matches, the
                // ListView is added without an adapter.
                if (CallFrom.ToLower() == "news" || CallFrom.ToLower() == "home")
                {
                    lstNewsSettings = LoadSettings();
                    lst.Adapter = new NewsSettingsAdapter(lstNewsSettings, "newssettings");
                }
                else if (CallFrom.ToLower().Equals("newsfilters") && title.Text.ToLower().Contains("filters"))
                {
                    // Must run before the adapter is built, because it may reload or reorder
                    // ZaldeLioConstants.ListNewsFilters, which the adapter reads.
                    LoadSettingsDetail();
                    lst.Adapter = new NewsSettingsAdapter(ZaldeLioConstants.ListNewsFilters, "newsfilters");
                }

                else if (CallFrom.ToLower().Equals("resources"))
                {
                    LoadResourceSettings();
                    lst.SetClipToPadding(false);
                    lst.Adapter = new NewsSettingsAdapter(ZaldeLioConstants.ListResource, "resources");
                }

                lst.ItemClick += Lst_ItemClick;
                // Padding is in raw pixels, not dp. Only the resources list turns clipping off, so
                // rows there draw into the padding while scrolling.
                lst.SetPadding(0, 0, 0, 300);
                relLytSettings.AddView(lst);

                // Snapshot taken after the screen is set up. Close_Click compares the current
                // preference against it to tell whether filters were changed while this screen was
                // open.
                ZaldeLioConstants.TempNewsFilter = ZaldeLioConstants.getStringPreference(Android.App.Application.Context, "NewsSettingsFilters");
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.News, ex, "SettingsActivity - OnCreate LoadSettings");
            }
        }




        /// <summary>
        /// When this activity comes back to the foreground and the location-changed flag is set, it
        /// closes itself with a slide animation instead of showing stale content.
        /// </summary>
        protected override void OnRestart()
        {
            base.OnRestart();
            if (ZaldeLioConstants.IsLocationChanged)
            {
                this.Finish();
                this.OverridePendingTransition(Resource.Animation.navigation_trans_left_to_right, Resource.Animation.navigation_trans_right_to_left);
            }
        }

        /// <summary>
        /// function to write settigns to the rest api service
        /// </summary>
        public async void WriteNewsSettingsToREST()
        {
            // Stays empty when no filter preference is stored, so an empty choice is saved and the
            // background update still runs.
            string realFilters = string.Empty;
            try
            {
                // The preference holds one "#ShortName#" token per selected filter run together,
                // as Close_Click writes it; for example "#A##B#".
                string strFilters = ZaldeLioConstants.getStringPreference(Android.App.Application.Context, "NewsSettingsFilters");

                if (!String.IsNullOrEmpty(strFilters))
                {
                    // Same reload rule as LoadSettingsDetail. The database is read again when the
                    // list is missing, the sync flag is 0, or the list has two or fewer entries.
                    if (ZaldeLioConstants.ListNewsFilters == null || ZaldeLioConstants.IsNewsFilterSyncCompleted == 0 || ZaldeLioConstants.ListNewsFilters.Count <= 2)
                    {
                        // to account for an occassion when converstaion comes here before loading locations or news 
                        try
                        {
                            if (ZaldeLioConstants.newsFiltersVM == null)
                            {
                                ZaldeLioConstants.newsFiltersVM = new NewsFiltersViewModel(DBPath: ZaldeLioConstants.DBPath);
                            }
                            ZaldeLioConstants.ListNewsFilters = ZaldeLioConstants.newsFiltersVM.GetAllCurrentItems();
                        }
                        catch (Exception ex)
                        {
                            LogAppException.Add(ZaldeLioConstants.News, ex, "SettingsActivity - WriteSettingsToRest - Get news filters");
                        }
                    }
                    try
                    {
                        // Adds "ID#ShortName;" for each filter whose token appears in the
                        // preference. With filters (1, A) and (2, B) and the preference "#B#", the
                        // result is "2#B;". An exception here is swallowed, so whatever was built
                        // so far is still saved.
                        foreach (NewsFilterItem item in ZaldeLioConstants.ListNewsFilters)
                        {
                            if (strFilters.Contains("#" + item.ShortName + "#"))
                            {
                                realFilters = realFilters + item.ID + "#" + item.ShortName + ";";
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }

                ZaldeLioConstants.setStringPreference(Android.App.Application.Context, ZaldeLioConstants.PersonalizationChoiceForPN, realFilters);

                // Runs on a thread-pool thread so the UI thread is not blocked. The task is not
                // awaited, so its failures do not reach the catch below.
                Task.Run(() =>
                {
                    ZaldeLioConstants.ManageDeviceTokenAndPersonlizationSettings();
                });
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.News, ex, "SettingsActivity - WriteSettingstoRest");
            }
        }


        /// <summary>
        /// Events for clicked on of the list items in settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Lst_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            ListView lst = sender as ListView;
            // Only the home and news screens act on taps here. Each branch tests for a fragment of
            // the lowercased row title, so renaming a row in LoadSettings changes which action it
            // triggers. "Seperator" and notification rows match no branch.
            if (CallFrom.ToLower() == "news" || CallFrom.ToLower() == "home")
            {
                NewsSettingItem selectedListItem = lstNewsSettings[e.Position];

                if (selectedListItem.Title.ToLower().Contains("news filters"))
                {
                    // Opens a new instance of this activity as the filters screen. Its Close_Click
                    // finishes it, which brings the user back to this screen.
                    Intent detailSettings = new Intent(this, typeof(NewsSettingsActivity));
                    detailSettings.PutExtra("CallFrom", "newsfilters");
                    StartActivity(detailSettings);
                }
                else if (selectedListItem.Title.ToLower().Contains("zalsalin locations"))
                {
                    Intent mapIntent = new Intent(this, typeof(MapsListViewActivity));
                    mapIntent.PutExtra(ZaldeLioConstants.ActivityTitle, ZaldeLioConstants.Locations);
                    StartActivity(mapIntent);
                }
                else if (selectedListItem.Title.ToLower().Contains("about this app"))
                {
                    StartActivity(typeof(AboutThisAppActivity));

                }
                else if (selectedListItem.Title.ToLower().Contains("on-demand"))
                {
                    // The dialog is configured after Create() rather than through the builder. The
                    // positive button starts the sync; the negative button does nothing beyond
                    // closing the dialog.
                    AlertDialog.Builder buildermessageAlert = new AlertDialog.Builder(this);
                    AlertDialog messageAlert = buildermessageAlert.Create();
                    messageAlert.SetTitle("Confirm On-Demand Sync");
                    messageAlert.SetMessage("Are you sure you want to initiate on-demand app data sync? ");
                    messageAlert.SetButton("Sync", InitiateOnDemandSync);
                    messageAlert.SetButton2("Cancel", CancelEventHandler);
                    messageAlert.Show();
                }
                else if (selectedListItem.Title.ToLower().Contains("reset"))
                {
                    AlertDialog.Builder buildermessageAlert = new AlertDialog.Builder(this);
                    AlertDialog messageAlert = buildermessageAlert.Create();
                    messageAlert.SetTitle("Confirm ZALSALIN App Reset");
                    messageAlert.SetMessage("This will clear the ZALSALIN App cache to include all settings for this app to the base configuration, reloads all data to the most current default, and is intended for use if you experience performance issues. \n \n Do you want to reset the ZALSALIN App? ");
                    messageAlert.SetButton("RESET", ResetThisApp);
                    messageAlert.SetButton2("Cancel", CancelEventHandler);
                    messageAlert.Show();
                }
            }

        }

        /// <summary>
        /// Close button event to close Settings activity
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Close_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the filters screen saves anything. The other screens just finish, and the
                // news caller also restarts the news list.
                if (CallFrom.ToLower().Equals("newsfilters") && title.Text.ToLower().Contains("filters"))
                {
                    string temp = ZaldeLioConstants.getStringPreference(Android.App.Application.Context, "NewsSettingsFilters");
                    string temp2;

                    // With nothing stored, every filter counts as selected: each short name is
                    // written as "#Name#", so filters A and B give "#A##B#". Because the snapshot
                    // taken in OnCreate held no filters, this default fill counts as a change when
                    // at least one filter exists.
                    if (String.IsNullOrEmpty(temp))
                    {
                        String strfilters = string.Empty;
                        foreach (NewsFilterItem item in ZaldeLioConstants.ListNewsFilters)
                        {
                            strfilters = strfilters + "#" + item.ShortName + "#";
                        }
                        ZaldeLioConstants.setStringPreference(Android.App.Application.Context, "NewsSettingsFilters", strfilters);
                    }
                    temp2 = ZaldeLioConstants.getStringPreference(Android.App.Application.Context, "NewsSettingsFilters");
                    // A change since OnCreate triggers the save and background update. Setting
                    // ListNews to null makes the news list be fetched again.
                    if (ZaldeLioConstants.TempNewsFilter != temp2)
                    {
                        WriteNewsSettingsToREST();
                        //When settings are changed
                        ZaldeLioConstants.ListNews = null;
                    }
                    this.Finish();
                }
                else if (CallFrom.ToLower() == "resources")
                {
                    this.Finish();
                }
                else if (CallFrom.ToLower() == "home")
                {
                    this.Finish();
                }
                else if (CallFrom.ToLower() == "news")
                {
                    // Finishes this screen and starts a fresh news list with "LoadAsyncData" set
                    // to "true".
                    this.Finish();
                    Intent newsIntent = new Intent(this, typeof(NewsListActivity));
                    newsIntent.PutExtra("LoadAsyncData", "true");
                    this.StartActivity(newsIntent);
                }
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.News, ex, "SettingsActivity - Close_Click");
            }
        }


        /// <summary>
        /// Intentionally empty; the dialog closes itself when the button is pressed.
        /// </summary>
        private void CancelEventHandler(Object sender, DialogClickEventArgs e)
        {

        }

        /// <summary>
        /// The activity launch and the analytics event have separate try blocks, so a failure in
        /// one does not skip the other. Both kinds of failure are silently ignored.
        /// </summary>
        private void InitiateOnDemandSync(Object sender, DialogClickEventArgs e)
        {
            try
            {
                //Take to Sync App Data screen so user will know what's happening 
                StartActivity(typeof(InitialDataSyncActivity));
            }
            catch (Exception ex)
            {

            }
            try
            {
                GA.FBSetScreenEvent(GA.ZALSALINHomeSettings, "On-Demand Sync", GA.EventActionClick, "");
            }
            catch (Exception ex)
            {
            }
        }
        private void ResetThisApp(Object sender, DialogClickEventArgs e)
        {
            try
            {
                // The flag is set before RootActivity starts, so it is already true when that
                // activity runs.
                ZaldeLioConstants.IsAppResetInvoked = true;
                StartActivity(typeof(RootActivity));
            }
            catch (Exception ex)
            {

            }
            try
            {
                GA.FBSetScreenEvent(GA.ZALSALINHomeSettings, "On-Demand Sync", GA.EventActionClick, "");
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Loads the news filters shown in the detail settings list
        /// </summary>
        public void LoadSettingsDetail()
        {
            try
            {

                // Acts only when the title contains "filters", which holds only for the
                // "newsfilters" screen.
                if (title.Text.ToLower().Contains("filters"))
                {
                    // Reloads from the database when the cached list is missing, the sync flag is
                    // 0, or the list has two or fewer entries. Only a reload removes the "ZALSALIN
                    // Events" entry and re-sorts the list.
                    if (ZaldeLioConstants.ListNewsFilters == null || ZaldeLioConstants.IsNewsFilterSyncCompleted == 0 || ZaldeLioConstants.ListNewsFilters.Count <= 2)
                    {
                        if (ZaldeLioConstants.newsFiltersVM == null)
                        {
                            ZaldeLioConstants.newsFiltersVM = new NewsFiltersViewModel(DBPath: ZaldeLioConstants.DBPath);
                        }
                        ZaldeLioConstants.ListNewsFilters = ZaldeLioConstants.newsFiltersVM.GetAllCurrentItems();

                        // Removes only the first item titled exactly "ZALSALIN Events"; any
                        // duplicates stay in the list.
                        List<NewsFilterItem> itemZALSALINEvent = ZaldeLioConstants.ListNewsFilters.Where(item => item.Title == "ZALSALIN Events").ToList();
                        if (itemZALSALINEvent.Count > 0)
                        {
                            ZaldeLioConstants.ListNewsFilters.Remove(itemZALSALINEvent[0]);
                        }

                        // Sorting by SequenceNumber produces a new list and replaces the static
                        // reference, so holders of the old list do not see this order.
                        ZaldeLioConstants.ListNewsFilters = ZaldeLioConstants.ListNewsFilters.OrderBy(x => x.SequenceNumber).ToList();
                    }


                    // If two or fewer filters are still present, CheckForNewFilters runs in the
                    // background without being awaited. The adapter is built right after this
                    // method returns, before that task finishes.
                    if (ZaldeLioConstants.ListNewsFilters.Count == 0 || ZaldeLioConstants.ListNewsFilters.Count <= 2)
                    {
                        Task.Run(() =>
                        {
                            return CheckForNewFilters();
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.News, ex, "SettingsActivity - Load news filters");
            }
        }

        /// <summary>
        /// Creates the view model if needed, loads filters only when none are cached, and re-sorts
        /// them by SequenceNumber. It always returns 0, and errors are swallowed.
        /// </summary>
        public async Task<int> CheckForNewFilters()
        {
            try
            {
                if (ZaldeLioConstants.newsFiltersVM == null)
                {
                    ZaldeLioConstants.newsFiltersVM = new NewsFiltersViewModel(DBPath: ZaldeLioConstants.DBPath);
                }

                if (ZaldeLioConstants.ListNewsFilters == null)
                {
                    ZaldeLioConstants.ListNewsFilters = ZaldeLioConstants.newsFiltersVM.GetAllCurrentItems();
                }

                ZaldeLioConstants.ListNewsFilters = ZaldeLioConstants.ListNewsFilters.OrderBy(x => x.SequenceNumber).ToList();
            }
            catch (Exception ex)
            {
            }
            return 0;
        }

        /// <summary>
        /// Fills the static resource list that OnCreate hands to the resources adapter. The list is
        /// reused as is when it is already loaded.
        /// </summary>
        public void LoadResourceSettings()
        {
            try
            {
                // The resources screen sets its title to "Settings", which this check needs; the
                // list is loaded from the database only once and then kept on ZaldeLioConstants.
                if (title.Text.ToLower().Contains("settings"))
                {
                    if (ZaldeLioConstants.ListResource == null)
                    {
                        if (ZaldeLioConstants.resourceVM == null)
                        {
                            ZaldeLioConstants.resourceVM = new ResourceViewModel(ZaldeLioConstants.DBPath);
                        }

                        ZaldeLioConstants.ListResource = ZaldeLioConstants.resourceVM.GetAllCurrentItems();
                    }
                }
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.News, ex, "SettingsActivity - Load Resource settings");
            }
        }

        /// <summary>
        /// Function to load all settings in the left navigation drawer (ListView)
        /// </summary>
        /// <returns></returns>
        protected List<NewsSettingItem> LoadSettings()
        {
            // Rows come back in display order. For home: News Filters, ZALSALIN Locations,
            // News/Blogs Notifications, ACQuipedia Notifications, Sync App Data On-Demand,
            // Seperator, Reset this app, Seperator, About this app. For news: only News Filters
            // and News/Blogs Notifications. IDs are not sequential and are not used to look rows
            // up.
            List<NewsSettingItem> settings = new List<NewsSettingItem>();

            try
            {
                NewsSettingItem item = new NewsSettingItem();
                item.ID = "1";
                item.Title = "News Filters";
                settings.Add(item);


                if (CallFrom.ToLower() == "home")
                {
                    NewsSettingItem item1 = new NewsSettingItem();
                    item1.ID = "3";
                    item1.Title = "ZALSALIN Locations";
                    settings.Add(item1);
                }

                item = new NewsSettingItem();
                item.ID = "2";
                item.Title = "News/Blogs Notifications";
                settings.Add(item);

                if (CallFrom.ToLower() == "home")
                {
                    item = new NewsSettingItem();
                    item.ID = "5";
                    item.Title = "ACQuipedia Notifications";
                    settings.Add(item);

                    item = new NewsSettingItem();
                    item.ID = "6";
                    item.Title = "Sync App Data On-Demand";
                    settings.Add(item);

                    item = new NewsSettingItem();
                    item.ID = "8";
                    item.Title = "Seperator";
                    settings.Add(item);

                    item = new NewsSettingItem();
                    item.ID = "9";
                    item.Title = "Reset this app";
                    settings.Add(item);

                    item = new NewsSettingItem();
                    item.ID = "10";
                    item.Title = "Seperator";
                    settings.Add(item);

                    item = new NewsSettingItem();
                    item.ID = "11";
                    item.Title = "About this app";
                    settings.Add(item);
                }
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.Home, ex, "NewsSettingsActivity - Load Home Settings");
            }
            // Also published as a static field, and it is assigned even if an exception left the
            // list only partly built.
            ZaldeLioConstants.ListNewsSettingItems = settings;
            return settings;
        }

    }
}
