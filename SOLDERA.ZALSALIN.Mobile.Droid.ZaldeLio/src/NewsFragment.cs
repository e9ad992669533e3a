/*
 * Builds one tab of a news pager and the row adapter it shows. newInstance packs the page number
 * and tab type into the fragment's arguments, and OnCreate reads them back. OnCreateView then
 * narrows the channel list to the user's saved filters and takes the channels whose ShortName
 * equals the tab type. An "events" tab loads that channel's RESTURL into a WebView. Any other tab
 * reads stored items through the shared ZaldeLioConstants.newsVM and lists them in a RecyclerView.
 * NewsAdapter copies each NewsItem into a NewsViewHolder, and tapping a row's title, image, date
 * or description opens DetailViewActivity for that item.
 */
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using static Android.App.ActionBar;
using Android.Content.Res;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    public class NewsFragment : Android.Support.V4.App.Fragment
    {

        /// <summary>
        /// Bundle keys shared by newInstance, which writes them, and OnCreate, which reads them;
        /// both must use the same constants.
        /// </summary>
        const string ARG_PAGE = "ARG_PAGE";
        const string TYPE = "Type";
        int mPage;
        string mtype;
        public string strLoadAsyncData = string.Empty;
        /// <summary>
        /// Channels the user keeps, rebuilt in OnCreateView from the saved preference or the full
        /// master list.
        /// </summary>
        public List<NewsFilterItem> NewsChannel = new List<NewsFilterItem>();
        private RecyclerView mRecyclerView;
        private RecyclerView.LayoutManager mLayoutManager;
        private NewsAdapter mAdapter;
        /// <summary>
        /// Starts as an empty list, so the adapter still gets an empty list if the database read
        /// fails.
        /// </summary>
        List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.NewsItem> mNewsItems = new List<NewsItem>();
        public string Toolbarselected = string.Empty;
        int CurrentItemCount;

        /// <summary>
        /// Only page and type go into Arguments, the bundle OnCreate reads back; strLoadAsyncData
        /// is set on this instance alone.
        /// </summary>
        public static NewsFragment newInstance(int page, string type, string LoadAsyncData)
        {

            var args = new Bundle();

            args.PutInt(ARG_PAGE, page);
            args.PutString(TYPE, type);
            var fragment = new NewsFragment();
            fragment.strLoadAsyncData = LoadAsyncData;
            fragment.Arguments = args;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Needs Arguments set, as newInstance does; a fragment built without it has null
            // Arguments and throws here.
            mPage = Arguments.GetInt(ARG_PAGE);
            mtype = Arguments.GetString(TYPE);

        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = null;
            try
            {
                // The preference holds '#'-separated short names. For example "A#B" keeps the
                // master channels named A or B, in master-list order; unknown names are ignored
                // and repeated names add nothing.
                string strSaveChannels = ZaldeLioConstants.getStringPreference(Context, "NewsSettingsFilters");

                if (!string.IsNullOrEmpty(strSaveChannels))
                {
                    string[] filtersArray = strSaveChannels.Split('#');
                    NewsChannel = new List<NewsFilterItem>();
                    foreach (SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.NewsFilterItem item in ZaldeLioConstants.ListNewsFilters)
                    {
                        if (filtersArray.Contains(item.ShortName))
                        {
                            NewsChannel.Add(item);
                        }
                    }
                }
                else
                {
                    // With no saved filters this shares the list object itself, so anything later
                    // added to NewsChannel also changes ZaldeLioConstants.ListNewsFilters.
                    NewsChannel = ZaldeLioConstants.ListNewsFilters;
                }

            }
            catch (System.Exception ex)
            {
                // On failure NewsChannel keeps whatever it held at that point, possibly a partly
                // filled new list.
                LogAppException.Add(ZaldeLioConstants.News, ex, "NewsFragment - OnCreateView - Get Personalized filters based on their selection");
            }

            Toolbarselected = mtype;
            // The channels for this tab, matched exactly on ShortName; the web branch uses the
            // first, the list branch passes them all.
            List<NewsFilterItem> NewsChannels = NewsChannel.Where(item => item.ShortName == Toolbarselected).ToList();
            // Case-insensitive substring test, so any type containing "events" takes the web
            // branch; mtype must not be null.
            if (mtype.ToLower().Contains("events"))
            {
                try
                {
                   
                    view = inflater.Inflate(Resource.Layout.eventswebfragment, container, false);
                    var mWebView = new WebView(Context);
                    mWebView.Settings.JavaScriptEnabled = true;
                    // Throws when no channel matched the tab type; the catch below then returns
                    // the inflated layout without a WebView.
                    mWebView.LoadUrl(NewsChannels[0].RESTURL);
                    mWebView.SetPadding(0, 0, 0, 0);
                    // Set before AddView so the WebView only takes the size of its content inside
                    // the container.
                    mWebView.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    var eventWebViewLayout = view.FindViewById<RelativeLayout>(Resource.Id.WebViewLayout);
                    eventWebViewLayout.AddView(mWebView);

                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Uses the same layout as the events branch; its WebViewLayout container receives
                // the RecyclerView further down.
                view = inflater.Inflate(Resource.Layout.eventswebfragment, container, false);
                try
                {
                    try
                    {
                        NewsItem mNewsItemDTO = new NewsItem();
                        // The view model is shared through ZaldeLioConstants and created only once,
                        // on first use, from the stored database path.
                        if (ZaldeLioConstants.newsVM == null)
                        {
                            ZaldeLioConstants.newsVM = new NewsViewModel(ZaldeLioConstants.DBPath);
                        }
                        // Returns the stored items for the tab's matched channels.
                        mNewsItems = ZaldeLioConstants.newsVM.GetAllCurrentItems(NewsChannels);
                    }
                    catch (Exception ex)
                    {
                        LogAppException.Add(ZaldeLioConstants.News, ex, "NewsFragment - OnCreateView - Sync News Data from SQLite");
                    }


                    // mNewsItems holds the stored items of this tab's channel only.
                    CurrentItemCount = mNewsItems.Count;
                }
                catch (Exception ex)
                {
                    LogAppException.Add(ZaldeLioConstants.News, ex, "NewsFragment - OnCreateView");
                }

                var webViewLayout = view.FindViewById<RelativeLayout>(Resource.Id.WebViewLayout);

                mRecyclerView = new Android.Support.V7.Widget.RecyclerView(view.Context);

                // The third argument passes the scroll attribute as the default style attribute.
                mRecyclerView = new Android.Support.V7.Widget.RecyclerView(view.Context, null, Resource.Attribute.scroll);
                mRecyclerView.SetX(0);
                mRecyclerView.SetY(0);
                mRecyclerView.SetClipChildren(false);
                mRecyclerView.FocusableInTouchMode = false;
                mRecyclerView.Focusable = false;

                mLayoutManager = new LinearLayoutManager(view.Context);
                mRecyclerView.SetLayoutManager(mLayoutManager);
                // Tells RecyclerView that changes to the items do not change its own size.
                mRecyclerView.HasFixedSize = true;
                // Keeps up to 20 off-screen rows bound before they go back to the shared pool.
                mRecyclerView.SetItemViewCacheSize(20);
                mRecyclerView.DrawingCacheEnabled = true;
                mRecyclerView.DrawingCacheQuality = Android.Views.DrawingCacheQuality.High;
                RecyclerView.LayoutParams lp = new RecyclerView.LayoutParams(RecyclerView.LayoutParams.MatchParent, RecyclerView.LayoutParams.MatchParent);
                webViewLayout.AddView(mRecyclerView);
                // The adapter keeps this same list reference, not a copy.
                mAdapter = new NewsAdapter(mNewsItems);
                mRecyclerView.SetAdapter(mAdapter);
            }
            return view;
        }
        private void MWebView_OnViewAdded(View obj)
        {
        }
    }

    /// <summary>
    /// Keeps the row's views plus copies of the bound item's fields. The click handlers read NID
    /// and Tag when tapped, so they always use the item bound most recently.
    /// </summary>
    public class NewsViewHolder : RecyclerView.ViewHolder
    {

        public string ImageURL;
        public string NID;
        public string OrgPageBody;
        public string AuthorLine;
        public string SourceURL;
        public Bitmap NewsImage;
        public string Tag;
        public ImageView Image { get; private set; }
        public TextView Title { get; private set; }
        public TextView PublishDate { get; private set; }
        public TextView Description { get; private set; }
        public TextView NewsID { get; private set; }

        /// <summary>
        /// The listener receives the row's LayoutPosition when the whole row is tapped. NewsAdapter
        /// passes its OnClick here.
        /// </summary>
        public NewsViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            Image = itemView.FindViewById<ImageView>(Resource.Id.ImageView);
            Title = itemView.FindViewById<TextView>(Resource.Id.Title);
            PublishDate = itemView.FindViewById<TextView>(Resource.Id.PublishDate);
            Description = itemView.FindViewById<TextView>(Resource.Id.Description);

            itemView.Clickable = true;
            itemView.Focusable = true;
            itemView.FocusableInTouchMode = true;
            // Row taps go to the listener; taps on the four child views below open the detail
            // screen directly instead.
            itemView.Click += (sender, e) => listener(base.LayoutPosition);

            Title.Click += (a, b) =>
            {
                // The four handlers are the same: ID, displayed title, module and NewsType extras
                // tell DetailViewActivity which item to show.
                Intent detailactivity = new Intent(Title.Context, typeof(DetailViewActivity));
                detailactivity.PutExtra("ID", this.NID);
                detailactivity.PutExtra("title", Title.Text);
                detailactivity.PutExtra("Module", ZaldeLioConstants.News);
                detailactivity.PutExtra("NewsType", this.Tag);
                Title.Context.StartActivity(detailactivity);
            };

            Image.Click += (a, b) =>
            {
                Intent detailactivity = new Intent(Title.Context, typeof(DetailViewActivity));
                detailactivity.PutExtra("ID", this.NID);
                detailactivity.PutExtra("title", Title.Text);
                detailactivity.PutExtra("Module", ZaldeLioConstants.News);
                detailactivity.PutExtra("NewsType", this.Tag);
                Title.Context.StartActivity(detailactivity);
            };

            PublishDate.Click += (a, b) =>
            {
                Intent detailactivity = new Intent(Title.Context, typeof(DetailViewActivity));
                detailactivity.PutExtra("ID", this.NID);
                detailactivity.PutExtra("title", Title.Text);
                detailactivity.PutExtra("Module", ZaldeLioConstants.News);
                detailactivity.PutExtra("NewsType", this.Tag);
                Title.Context.StartActivity(detailactivity);
            };

            Description.Click += (a, b) =>
            {
                Intent detailactivity = new Intent(Title.Context, typeof(DetailViewActivity));
                detailactivity.PutExtra("ID", this.NID);
                detailactivity.PutExtra("title", Title.Text);
                detailactivity.PutExtra("Module", ZaldeLioConstants.News);
                detailactivity.PutExtra("NewsType", this.Tag);
                Title.Context.StartActivity(detailactivity);
            };
        }
    }
    /// <summary>
    /// Adapts a list of NewsItem to NewsViewHolder rows and re-raises row taps as ItemClick with
    /// the position.
    /// </summary>
    public class NewsAdapter : RecyclerView.Adapter
    {
        public List<NewsItem> mNewsItem;
        ImageView backgroundImage, logoImage;

        public event EventHandler<int> ItemClick;
        public NewsAdapter(List<NewsItem> newsItem)
        {
            mNewsItem = newsItem;
        }

        /// <summary>
        /// Each new holder gets OnClick, so row taps reach ItemClick subscribers.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View ID = LayoutInflater.From(parent.Context).
                Inflate(Resource.Layout.NewsRowview, parent, false);
            NewsViewHolder NVH = new NewsViewHolder(ID, OnClick);
            return NVH;
        }

        /// <summary>
        /// Fills a reused holder from the item at position; every field is overwritten so no data
        /// from a previously bound item remains.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            NewsViewHolder NVH = holder as NewsViewHolder;

            NVH.PublishDate.Text = mNewsItem[position].PublishDate;
            // The item's ID is stored as the row view's Tag.
            holder.ItemView.Tag = mNewsItem[position].ID;
            // Builds a plain-text preview: newlines become spaces, tags are removed, then two
            // entities are decoded. For example "<p>A&amp;B</p>\n" becomes "A&B ". PageBody must
            // not be null.
            string strTemp = mNewsItem[position].PageBody;
            strTemp = strTemp.Replace("\n", " ");
            strTemp = System.Text.RegularExpressions.Regex.Replace(strTemp, @"<.*?>", string.Empty);
            strTemp = strTemp.Replace("&#160;", " ");
            strTemp = strTemp.Replace("&amp;", "&");
            NVH.Description.Text = strTemp;
            NVH.NID = mNewsItem[position].ID;
            NVH.AuthorLine = mNewsItem[position].AuthorLine;
            NVH.OrgPageBody = mNewsItem[position].PageBody;
            NVH.ImageURL = mNewsItem[position].BannerImageURL;
            NVH.SourceURL = mNewsItem[position].SourceURL;
            NVH.Tag = mNewsItem[position].Tag;
            if (mNewsItem[position].NewsImage != null)
            {
                // The stored image bytes are decoded again on every bind, including when a row
                // scrolls back into view.
                Android.Graphics.Bitmap bitmap = BitmapFactory.DecodeByteArray(mNewsItem[position].NewsImage, 0, mNewsItem[position].NewsImage.Length);
                NVH.Image.SetImageBitmap(bitmap);
            }
            else
            {
                // Rows whose item has no image bytes show the NoImage drawable, replacing any
                // image from the previous item.
                NVH.Image.SetImageResource(Resource.Drawable.NoImage);
            }
            NVH.Title.Text = mNewsItem[position].Title;
        }
        public override int ItemCount
        {
            // Reports zero rows when the list is null rather than throwing.
            get { if (mNewsItem != null) { return mNewsItem.Count; } return 0; }
        }

        /// <summary>
        /// Raises ItemClick only when there is a subscriber; without one a row tap does nothing
        /// beyond the child-view handlers.
        /// </summary>
        void OnClick(int position)
        {
            if (ItemClick != null)
            {
                ItemClick(this, position);
            }
        }
    }
}
