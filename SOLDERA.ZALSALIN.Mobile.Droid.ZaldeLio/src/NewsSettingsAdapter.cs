/*
 * Fills a settings list with GroupCellLayoutView rows, each a title and a switch, taken from one
 * of three lists that the source string selects. GetView binds the title, hides the switch on
 * header-like rows, restores the switch's state from stored preferences and attaches one
 * CheckedChange handler per row. It keeps that handler in the SettingsViewHolder so the next bind
 * can detach it first. The handlers act only while their switch is on screen. They either add or
 * remove a '#'-delimited token in a preference string, or store a notification flag and start
 * device-token registration on a background task. NewsFragment later reads the NewsSettingsFilters
 * string written here to pick its channels.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// One adapter serves three lists. The source string decides which one: "resources",
    /// "newsfilters", or the general settings list. Selections are saved as "#id#" or "#shortname#"
    /// tokens in preferences.
    /// </summary>
    public class NewsSettingsAdapter : BaseAdapter
    {
        /// <summary>
        /// Only the list given to the constructor that ran is set; the other two stay null.
        /// </summary>
        List<NewsSettingItem> settings;
        List<NewsFilterItem> filters;
        List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource> resources;
        /// <summary>
        /// Count and GetView lowercase this on every call, so matching is case-insensitive.
        /// "resources" is tested before "newsfilters", so a source containing both words is treated
        /// as resources.
        /// </summary>
        public string source = string.Empty;
        public NewsSettingsAdapter()
        {

        }
        /// <summary>
        /// The three list constructors differ only in element type, so the argument's list type
        /// picks the overload and with it the field that gets set.
        /// </summary>
        public NewsSettingsAdapter(List<NewsSettingItem> settings,string source)
        {
            this.settings = settings;
            this.source = source;
        }
        public NewsSettingsAdapter( List<NewsFilterItem> Filters, string source)
        {
            this.filters = Filters;
            this.source = source;
        }

        public NewsSettingsAdapter(List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource> Resources, string source)
        {
            this.resources = Resources;
            this.source = source;
        }

        /// <summary>
        /// Constructor used by the Xamarin runtime when it wraps an existing Java-side instance; it
        /// sets no list and leaves source empty.
        /// </summary>
        public NewsSettingsAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override int Count
        {
            get
            {
                // Only the list that matches the constructor used is set. A source naming a
                // different list gives a null list here.
                if (source.ToLower().Contains("resources"))
                {
                    return resources.Count;
                }
                else if (source.ToLower().Contains("newsfilters"))
                {
                    return filters.Count;
                }
                else
                {
                    return settings.Count;
                }
            }
        }

        /// <summary>
        /// The ID is only the position, so it does not follow an item if the list changes order.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override int GetItemViewType(int position)
        {
            // Every position is its own view type, so a row view is only reused at the same
            // position.
            return position;
        }
        /// <summary>
        /// Matches the type numbers GetItemViewType hands out, 0 through Count - 1, since each must
        /// be below ViewTypeCount.
        /// </summary>
        public override int ViewTypeCount
        {
            get { return Count; }
        }

        /// <summary>
        /// Rows are built straight from the lists by position, so no item object is handed to the
        /// list view.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View row = convertView;

            // A reused row already carries its SettingsViewHolder in Tag, so lookups by ID run
            // only when a row is first inflated.
            if (row == null)
            {
                row = LayoutInflater.From(parent.Context).
                   Inflate(Resource.Layout.GroupCellLayoutView, parent, false);

                var txtTitle = row.FindViewById<TextView>(Resource.Id.Name);
                var switchButon = row.FindViewById<Switch>(Resource.Id.NewsSettingsSwitch);
                // View.Tag takes a Java object, which is why SettingsViewHolder derives from
                // Java.Lang.Object.
                row.Tag = new SettingsViewHolder() { Name = txtTitle, SettingsSwitch = switchButon };
            }
            SettingsViewHolder holder = (SettingsViewHolder)row.Tag;

            // Uses the same source test as Count, so position indexes the same list that set the
            // row count.
            if (source.ToLower().Contains("resources"))
            {
                holder.Name.Text = resources[position].Title;

            }
            else if (source.ToLower().Contains("newsfilters"))
            {
                holder.Name.Text = filters[position].Title;
            }
            else
            {
                holder.Name.Text = settings[position].Title;
            }



            // Header, separator and action rows hide their switch. The match is a lowercase
            // substring test on the title as displayed.
            if (holder.Name.Text.ToLower().Contains("news filters") || holder.Name.Text.ToLower().Contains("zalsalin locations") || holder.Name.Text.ToLower().Contains("maps navigation") || holder.Name.Text.ToLower().Contains("seperator") || holder.Name.Text.ToLower().Contains("about this app") || holder.Name.Text.ToLower().Contains("on-demand") || holder.Name.Text.ToLower().Contains("reset"))
            {
                holder.SettingsSwitch.Visibility = ViewStates.Invisible;
            }
            else
            {
                holder.SettingsSwitch.Visibility = ViewStates.Visible;
            }

            if (holder.Name.Text.ToLower().Contains("seperator"))
            {
                // The title is cleared after the checks above, so later checks see the empty text.
                holder.Name.Text = "";
            }


            // Detaches the handler from this row's previous bind before any new one is added, so a
            // switch never carries two. Rows whose title matches none of the branches below end up
            // with no handler.
            if (holder.SwitchHandler != null)
            {
                holder.SettingsSwitch.CheckedChange -= holder.SwitchHandler;
                holder.SwitchHandler = null;
            }

            // The two notification rows are recognised by title before the source is checked, so
            // they get notification handling whichever list they come from.
            if (holder.Name.Text.ToLower().Contains("news/blogs notifications"))
            {
                string strNotifications = ZaldeLioConstants.getStringPreference(Application.Context, "NotificationSetting");
                // With no stored value, notifications count as on.
                if (strNotifications != null)
                {
                    // Any stored value containing "false" after lowercasing counts as off, so
                    // "False" and "false" both turn the switch off.
                    if (strNotifications.ToLower().Contains("false"))
                    {
                        holder.SettingsSwitch.Checked = false;
                    }
                    else
                    {
                        holder.SettingsSwitch.Checked = true;
                    }
                }
                else
                {
                    holder.SettingsSwitch.Checked = true;
                }
                // Here Checked is set before the handler is attached, so restoring the stored
                // state raises no event.
                holder.SettingsSwitch.CheckedChange += holder.SwitchHandler = (sender, e) =>
                {
                    MyEventArgs myEventArgs = new MyEventArgs();
                    // position and holder are captured for this bind. The detach step above keeps
                    // an old capture from firing after the row is rebound.
                    myEventArgs.position = position;
                    myEventArgs.View = holder;
                    myEventArgs.ChannelName = holder.Name.Text;
                    NotificationSwitchChanged(sender, myEventArgs);
                };
            }
            else if (holder.Name.Text.ToLower().Contains("acquipedia notifications"))
            {
                // This handler is added before Checked is set below, so setting the stored state
                // raises it at once. The IsShown check in the handler limits what that triggers.
                holder.SettingsSwitch.CheckedChange += holder.SwitchHandler = (sender, e) =>
                {
                    MyEventArgs myEventArgs = new MyEventArgs();
                    myEventArgs.position = position;
                    myEventArgs.View = holder;
                    myEventArgs.ChannelName = holder.Name.Text;
                    ACQNotificationSwitchChanged(sender, myEventArgs);
                };

                string strNotifications = ZaldeLioConstants.getStringPreference(Application.Context, "ACQNotificationSetting");
                if (strNotifications != null)
                {
                    if (strNotifications.ToLower().Contains("false"))
                    {
                        holder.SettingsSwitch.Checked = false;
                    }
                    else
                    {
                        holder.SettingsSwitch.Checked = true;
                    }
                }
                else
                {
                    holder.SettingsSwitch.Checked = true;
                }
            }
            else if (source.ToLower().Contains("newsfilters"))
            {
                if (filters != null)
                {
                    // The item is captured at bind time, so the handler reports this row's channel
                    // even though it runs later.
                    var item = filters[position];
                    holder.SettingsSwitch.CheckedChange += holder.SwitchHandler = (sender, e) =>
                    {
                        MyEventArgs myEventArgs = new MyEventArgs();
                        myEventArgs.position = position;
                        myEventArgs.ChannelName = item.Title;
                        // ShortName is the token ChannelSwitchChanged writes into
                        // NewsSettingsFilters; Title is used only for display.
                        myEventArgs.ShortName = item.ShortName;
                        myEventArgs.ID = item.ID;
                        myEventArgs.View = holder;
                        ChannelSwitchChanged(sender, myEventArgs);
                    };

                    // Read fresh on every bind, so rows scrolled back into view show the latest
                    // saved selection.
                    string strChannelsSettings = ZaldeLioConstants.getStringPreference(Application.Context, "NewsSettingsFilters");
                    string str = "";
                    // Without a saved preference the switch is left in whatever state the reused
                    // row had.
                    if (strChannelsSettings != null)
                    {
                        str = strChannelsSettings;
                        // Surrounding '#' signs keep one short name from matching inside a longer
                        // one.
                        if (str.Contains("#" + item.ShortName + "#"))
                        {
                            holder.SettingsSwitch.Checked = true;
                        }
                        else
                        {
                            holder.SettingsSwitch.Checked = false;
                        }
                    }
                }
            }
            else if (source.ToLower().Contains("resources"))
            {
                if (resources != null)
                {
                    var item = resources[position];
                    holder.SettingsSwitch.CheckedChange += holder.SwitchHandler = (sender, e) =>
                    {
                        MyEventArgs myEventArgs = new MyEventArgs();
                        myEventArgs.position = position;
                        myEventArgs.ChannelName = item.Title;
                        // ShortName is filled with the title here, but ResourceSwitchChanged keys
                        // its token on ID.
                        myEventArgs.ShortName = item.Title;
                        myEventArgs.ID = item.ID.ToString();
                        myEventArgs.View = holder;
                        ResourceSwitchChanged(sender, myEventArgs);
                    };

                    string strChannelsSettings = ZaldeLioConstants.getStringPreference(Application.Context, "ResourceSettings");
                    string str = "";
                    if (strChannelsSettings != null)
                    {
                        str = strChannelsSettings;
                        // For example, with "#11#" stored, ID 1 looks for "#1#" and finds no
                        // match, so its switch is off.
                        if (str.Contains("#" + item.ID.ToString() + "#"))
                        {
                            holder.SettingsSwitch.Checked = true;
                        }
                        else
                        {
                            holder.SettingsSwitch.Checked = false;
                        }
                    }
                }

            }
            return row;
        }

        /// <summary>
        /// Adds or removes one "#ID#" token from ResourceSettings, then raises
        /// ResourceSettingsChanged.
        /// </summary>
        public void ResourceSwitchChanged(Object sender, MyEventArgs e)
        {
            try
            {
                // If sender is not a Switch, as gives null, the IsShown read throws, and the catch
                // below logs it.
                Switch PReasourcelobal = sender as Switch;
                // Acts only when the switch is on screen, which ignores state changes made while
                // rows are being built off screen.
                if (PReasourcelobal.IsShown == true)
                {

                    string strChannelsSettings = ZaldeLioConstants.getStringPreference(Application.Context, "ResourceSettings");
                    string str = "";
                    if (strChannelsSettings != null)
                    {
                        str = strChannelsSettings;
                    }
                    // Reads the current string, changes it by one token and writes it back. For
                    // example, "#3#" with ID 5 switched on becomes "#3##5#".
                    if (PReasourcelobal.Checked == true)
                    {
                        if (!str.Contains("#" + e.ID + "#"))
                        {
                            if (str == "")
                            {
                                // New tokens are appended whole, which gives forms like "#1##2#".
                                // The contains check above prevents duplicates.
                                str = "#" + e.ID + "#";
                            }
                            else
                            {
                                str = str + "#" + e.ID + "#";
                            }
                        }
                    }
                    else
                    {
                        // For example, "#3##5#" with ID 3 switched off becomes "#5#". An ID with
                        // no token leaves the string unchanged.
                        Regex rgx = new Regex(Regex.Escape("#" + e.ID + "#"));
                        // Only the first occurrence is removed. Regex.Escape treats the ID as
                        // literal text.
                        str = rgx.Replace(str, "", 1);
                    }

                    ZaldeLioConstants.setStringPreference(Application.Context, "ResourceSettings", str);
                    // The changed flag is written on every handled toggle, even when the token
                    // string did not change.
                    ZaldeLioConstants.setStringPreference(Application.Context, "ResourceSettingsChanged", "true");
                }
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.Resource, ex, "SettingsActivity - Resource switch change");
            }

        }

        /// <summary>
        /// Stores the news notification switch as the text "true" or "false" under
        /// NotificationSetting, then refreshes device registration.
        /// </summary>
        public void NotificationSwitchChanged(Object sender, MyEventArgs e)
        {
            try
            {
                Switch switchButton = sender as Switch;
                if (switchButton.IsShown == true)
                {
                    string strNotifications = ZaldeLioConstants.getStringPreference(Application.Context, "NotificationSetting");
                    string strFilters = ZaldeLioConstants.getStringPreference(Application.Context, "NewsSettingsFilters");
                    List<NewsFilterItem> AllItems = new List<NewsFilterItem>();
                    List<NewsFilterItem> newsFilterItems = new List<NewsFilterItem>();
                    string DeviceToken = ZaldeLioConstants.getStringPreference(Application.Context, "PushDeviceToken");
                    string Personalisation = string.Empty;
                    // Only these two exact strings are written, and GetView reads them back with
                    // its contains("false") test.
                    if (switchButton.Checked)
                    {
                        ZaldeLioConstants.setStringPreference(Application.Context, "NotificationSetting", "true");

                    }
                    else
                    {
                        ZaldeLioConstants.setStringPreference(Application.Context, "NotificationSetting", "false");
                    }

                    // Registration of the device token and personalisation runs on a background
                    // thread and is not awaited. Any exception it throws is not caught by the
                    // catch below.
                    System.Threading.Tasks.Task.Run(() =>
                    {
                        ZaldeLioConstants.ManageDeviceTokenAndPersonlizationSettings();
                    });
                }
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.News, ex, "SettingsActivity - News Notification switch change");
            }
        }

        /// <summary>
        /// Same steps as NotificationSwitchChanged, but for the ACQNotificationSetting key, and
        /// errors are logged under ACQuipedia.
        /// </summary>
        public void ACQNotificationSwitchChanged(Object sender, MyEventArgs e)
        {
            try
            {
                Switch switchButton = sender as Switch;
                if (switchButton.IsShown == true)
                {
                    string strNotifications = ZaldeLioConstants.getStringPreference(Application.Context, "ACQNotificationSetting");
                    string strFilters = ZaldeLioConstants.getStringPreference(Application.Context, "NewsSettingsFilters");
                    List<NewsFilterItem> AllItems = new List<NewsFilterItem>();
                    List<NewsFilterItem> newsFilterItems = new List<NewsFilterItem>();
                    string DeviceToken = ZaldeLioConstants.getStringPreference(Application.Context, "PushDeviceToken");
                    string Personalisation = string.Empty;
                    if (switchButton.Checked)
                    {
                        ZaldeLioConstants.setStringPreference(Application.Context, "ACQNotificationSetting", "true");

                    }
                    else
                    {
                        ZaldeLioConstants.setStringPreference(Application.Context, "ACQNotificationSetting", "false");
                    }

                    // Runs on the thread pool and is not awaited, so the method returns before
                    // registration finishes.
                    System.Threading.Tasks.Task.Run(() =>
                    {
                        ZaldeLioConstants.ManageDeviceTokenAndPersonlizationSettings();
                    });
                }
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.ACQuipedia, ex, "SettingsActivity - ACQ Notification switch change");
            }
        }



        /// <summary>
        /// Same token handling as ResourceSwitchChanged, keyed by channel short name in
        /// NewsSettingsFilters. NewsFragment later splits this string on '#'.
        /// </summary>
        public void ChannelSwitchChanged(Object sender, MyEventArgs e)
        {
            try
            {
                // The same IsShown guard as ResourceSwitchChanged, which keeps GetView's own
                // Checked updates from rewriting the preference.
                Switch switchButton = sender as Switch;
                if (switchButton.IsShown == true)
                {
                    string strChannelsSettings = ZaldeLioConstants.getStringPreference(Application.Context, "NewsSettingsFilters");
                    string str = "";
                    if (strChannelsSettings != null)
                    {
                        str = strChannelsSettings;
                    }
                    if (switchButton.Checked == true)
                    {
                        if (!str.Contains("#" + e.ShortName + "#"))
                        {
                            if (str == "")
                            {
                                str = "#" + e.ShortName + "#";
                            }
                            else
                            {
                                str = str + "#" + e.ShortName + "#";
                            }
                        }
                    }
                    else
                    {
                        // For example, "#A##B#" with A switched off becomes "#B#". NewsFragment's
                        // split on '#' then yields "", "B", "", and only "B" can match a channel.
                        Regex rgx = new Regex(Regex.Escape("#" + e.ShortName + "#"));
                        str = rgx.Replace(str, "", 1);
                    }

                    // Unlike ResourceSwitchChanged, no separate changed flag is written here.
                    ZaldeLioConstants.setStringPreference(Application.Context, "NewsSettingsFilters", str);
                }
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.News, ex, "SettingsActivity - News Filters switch change");
            }
        }
    }
    /// <summary>
    /// Keeps a row's views and the handler attached to its switch. GetView needs that exact
    /// delegate to detach it, since a new lambda would not match the old one.
    /// </summary>
    public class SettingsViewHolder : Java.Lang.Object
    {
        public TextView Name { get; set; }
        public Switch SettingsSwitch { get; set; }
        public EventHandler<CompoundButton.CheckedChangeEventArgs> SwitchHandler { get; set; }

    }
    /// <summary>
    /// Carries one row's details to the switch handlers. ID is text because resource IDs are
    /// converted with ToString before they are stored here.
    /// </summary>
    public class MyEventArgs : EventArgs
    {
        public int position { get; set; }
        public bool SwitchState { get; set; }

        public SettingsViewHolder View { get; set; }

        public string ChannelName { get; set; }
        public string ShortName { get; set; }
        public string ID { get; set; }
    }
}
