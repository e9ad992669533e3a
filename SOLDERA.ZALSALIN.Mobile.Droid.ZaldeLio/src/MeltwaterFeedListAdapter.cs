/*
 * Binds a list of news feed items to an Android list view, showing one, two or three items per row
 * depending on the public noOfCells value. Count gives the number of rows: the item total divided
 * by noOfCells, or zero unless the adapter was built for the news module. GetView maps row
 * position p to the items starting at p*noOfCells and inflates a layout for that cell count when
 * no recycled view is given. It fills each cell with a title, an author, a date-and-host line and
 * an image. Every bound view keeps its article URL in Tag and shares one click handler, which
 * reads the URL back, passes the view to Set_SelectedCell and opens a web view activity. The
 * visited-URL collection and the last-opened URL live on ZaldeLioConstants rather than in the
 * adapter, and both are read here on every bind or tap.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Support.V7.App;
using Android.Graphics;
using Android.Text;
using Android.Widget;
using System.Globalization;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;


namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    public partial class MeltwaterFeedListAdapter : BaseAdapter
    {
        /// <summary>
        /// Activity used both to inflate row layouts and to start the web view activity with its
        /// transition animation, so it must be a live activity rather than an application context.
        /// </summary>
        Activity context;
        /// <summary>
        /// Module key compared in Count; any value other than the news module constant makes the
        /// adapter report zero rows, so GetView is never asked for a row.
        /// </summary>
        string Module;
        /// <summary>
        /// The caller's list is stored by reference, not copied, so items added or removed by the
        /// caller change what Count and GetView see on the next refresh.
        /// </summary>
        List<MeltwaterFeed> FeedList;
        /// <summary>
        /// Items per row. Set this before the list binds: it decides both how Count divides the
        /// list and which of the three layouts GetView inflates and fills.
        /// </summary>
        public int noOfCells = 1;
          
              
        /// <summary>
        /// Stores its arguments without checks; a null feed list is tolerated by Count, which then
        /// reports no rows.
        /// </summary>
        public MeltwaterFeedListAdapter(Activity context, List<MeltwaterFeed> feedlist,string module) : base()
        {
            this.context = context;
            Module = module;
            FeedList = feedlist;
        }

        /// <summary>
        /// The id is the row position, not the item index, so with two or three cells per row one
        /// id covers several items.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Always returns null; GetView looks items up by index in FeedList directly instead of
        /// through this method.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
             return null;
        }

       
        /// <summary>
        /// Number of list rows, not of feed items.
        /// </summary>
        public override int Count
        {
            get
            {
                if (Module == ZaldeLioConstants.MeltwaterFeedNews && FeedList != null)
                {
                    // Integer division drops any partial last row. For example, 7 items with
                    // noOfCells 2 give 3 rows showing items 0 to 5, and item 6 is not shown. A
                    // noOfCells of 0 or less takes the else branch, so there is no division by
                    // zero.
                    if (noOfCells > 1)
                    {
                        return FeedList.Count / noOfCells;
                    }                    
                    else
                    {
                        return FeedList.Count;
                    }
                }              
                // Reached when the module is not the news module or the list is null.
                return 0;
            }
        }

        /// <summary>
        /// Fills one row. For two and three cells per row, the left cell's layout is inflated and
        /// bound first, then each further cell reuses the same locals and the same view, looking up
        /// its own widgets by id.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // These locals are overwritten for each cell in the row, so nothing from one cell
            // carries into the next except through uri, which TryCreate resets.
            string strTitle = string.Empty;
            string strSource = string.Empty;           
            byte[] newsImage = null;
            string strAuthor = string.Empty;   
            string strPublishedDate = string.Empty;            
     
            // Stays -1 only if noOfCells is outside 1 to 3, in which case no branch runs and
            // convertView is returned unchanged.
            int inewsIndex = -1;
                        
            // A recycled row from the list; when present, it is rebound in place instead of
            // inflating a new layout.
            View view = convertView;

            if (noOfCells == 1)
            {
                // In the one-cell layout, any exception is swallowed, and the row is returned as
                // far as it was bound. An ArticleURL that is not a valid absolute URL gives an
                // empty host.
                try
                {
                    inewsIndex = position;
                    // With one cell per row the row position is the item index itself.
                    MeltwaterFeed obj = (MeltwaterFeed)FeedList[inewsIndex];
                    strTitle = obj.Title;
                    newsImage = obj.NewsImage;
                    strAuthor = obj.Author;
                    Uri uri;
                    // On failure TryCreate sets uri to null, which happens for a null, relative or
                    // malformed ArticleURL, and the host part of the date line then becomes empty.
                    Uri.TryCreate(obj.ArticleURL, UriKind.Absolute, out uri);

                    strPublishedDate = (obj.PublishedDate.ToString("G", CultureInfo.CreateSpecificCulture("en-us"))) + " | " + (uri != null ? uri.Host.Replace("www.", "") : string.Empty);

                    if (view == null)
                    {
                        // Inflated with a null root, so the layout is not attached to the list
                        // here; the list attaches the returned view itself.
                        view = context.LayoutInflater.Inflate(Resource.Layout.MeltwaterSingleView, null);
                    }

                    TextView txtView = view.FindViewById<TextView>(Resource.Id.txt_singleView_title);
                    txtView.Text = strTitle;
                    txtView.Tag = (Java.Lang.Object)obj.ArticleURL;
                    // Removing the handler before adding it keeps exactly one subscription per
                    // view. Because rows are recycled and rebound, adding without removing would
                    // stack handlers and make one tap open the article several times.
                    txtView.Click -= MeltwaterFeedCell_Click;
                    txtView.Click += MeltwaterFeedCell_Click;

                    txtView = view.FindViewById<TextView>(Resource.Id.txt_singleView_onlineNewsSource);
                    txtView.Text = strAuthor;
                    txtView.Tag = (Java.Lang.Object)obj.ArticleURL;
                    txtView.Click -= MeltwaterFeedCell_Click;
                    txtView.Click += MeltwaterFeedCell_Click;

                    txtView = view.FindViewById<TextView>(Resource.Id.txt_singleView_lastModifiedDate);
                    txtView.Text = strPublishedDate;
                    txtView.Tag = (Java.Lang.Object)obj.ArticleURL;
                    txtView.Click -= MeltwaterFeedCell_Click;
                    txtView.Click += MeltwaterFeedCell_Click;

                    // The tag and handler are set before the image branch, so the view stays
                    // clickable whether the default drawable or the decoded bitmap is shown.
                    ImageView imgView = view.FindViewById<ImageView>(Resource.Id.imgView_singleView_news);
                    imgView.Tag = (Java.Lang.Object)obj.ArticleURL;
                    imgView.Click -= MeltwaterFeedCell_Click;
                    imgView.Click += MeltwaterFeedCell_Click;

                    // Items without image bytes show the default news drawable in the one- and
                    // two-cell layouts.
                    if (newsImage == null)
                    {
                        imgView.SetImageResource(Resource.Drawable.defaultnews);
                    }
                    else
                    {
                        // BitmapFactory returns null for bytes it cannot decode, and setting a
                        // null bitmap leaves the image view empty rather than showing the default
                        // drawable.
                        Bitmap bitmap = BitmapFactory.DecodeByteArray(newsImage, 0, newsImage.Length);
                        imgView.SetImageBitmap(bitmap);
                        imgView.Tag = (Java.Lang.Object)obj.ArticleURL;
                        imgView.Click -= MeltwaterFeedCell_Click;
                        imgView.Click += MeltwaterFeedCell_Click;
                    }                  
                    
                    // Both the large and the small arrow views open the same article, so every
                    // visible part of the row responds to a tap.
                    View view_LrgRdngArrow = view.FindViewById<View>(Resource.Id.view_singleView_rdngArrow);
                    view_LrgRdngArrow.Tag = (Java.Lang.Object)obj.ArticleURL;
                    view_LrgRdngArrow.Click -= MeltwaterFeedCell_Click;
                    view_LrgRdngArrow.Click += MeltwaterFeedCell_Click;

                    View view_SmlRdngArrow = view.FindViewById<View>(Resource.Id.view_singleView_rdngArrow_sml);
                    view_SmlRdngArrow.Tag = (Java.Lang.Object)obj.ArticleURL;
                    view_SmlRdngArrow.Click -= MeltwaterFeedCell_Click;
                    view_SmlRdngArrow.Click += MeltwaterFeedCell_Click;

                    // Only URLs already in the visited collection get Set_SelectedCell on the
                    // title, called with an empty URL.
                    if (ZaldeLioConstants.MeltWaterVisitedItems.Contains(obj.ArticleURL))
                    { 
                        Set_SelectedCell(view.FindViewById<TextView>(Resource.Id.txt_singleView_title),"");
                    }
                }
                catch { }
            }
            else if (noOfCells == 2)
            {
                // In the two-cell layout there is no try block, so an index past the end of the
                // list throws out of GetView.
                inewsIndex = (position * noOfCells);

                /* data binding for the left cell of the row*/
                MeltwaterFeed obj = (MeltwaterFeed)FeedList[inewsIndex];
                // Left cell of row p is item 2p; for example, row 3 shows items 6 and 7. Count's
                // integer division keeps 2p+1 inside the list.
                strTitle = obj.Title;
                newsImage = obj.NewsImage;
                strAuthor = obj.Author;
                
                Uri uri;
                Uri.TryCreate(obj.ArticleURL, UriKind.Absolute, out uri);

                // Same date-and-host format as the one-cell layout, so the three layouts show
                // identical text for the same item.
                strPublishedDate = (obj.PublishedDate.ToString("G", CultureInfo.CreateSpecificCulture("en-us"))) + " | " + (uri != null ? uri.Host.Replace("www.", "") : string.Empty);

                if (view == null)
                {
                    // Inflated only when the list gives no recycled row; the recycled row is then
                    // used as the two-cell layout without checking which layout it came from.
                    view = context.LayoutInflater.Inflate(Resource.Layout.MeltwaterFeedDoubleView, null);
                }

                /* Display image or title or description or Author or posted date.*/
                TextView txtView = view.FindViewById<TextView>(Resource.Id.txt_doubleView_title);
                // Each text and image view gets the article URL as its Tag; the click handler
                // converts it back to a string to know what to open.
                txtView.Text = strTitle;
                txtView.Tag = (Java.Lang.Object)obj.ArticleURL;

                txtView.Click -= MeltwaterFeedCell_Click;
                txtView.Click += MeltwaterFeedCell_Click;

                txtView = view.FindViewById<TextView>(Resource.Id.txt_DoubleView_onlineNewsSource);
                txtView.Text = strAuthor;
                txtView.Tag = (Java.Lang.Object)obj.ArticleURL;

                txtView.Click -= MeltwaterFeedCell_Click;
                txtView.Click += MeltwaterFeedCell_Click;

                txtView = view.FindViewById<TextView>(Resource.Id.txt_DoubleView_lastModifiedDate);
                txtView.Text = strPublishedDate;
                txtView.Tag = (Java.Lang.Object)obj.ArticleURL;
                txtView.Click -= MeltwaterFeedCell_Click;
                txtView.Click += MeltwaterFeedCell_Click;

                ImageView imgView = view.FindViewById<ImageView>(Resource.Id.imgView_doubleView_news);
                imgView.Tag = (Java.Lang.Object)obj.ArticleURL;
                imgView.Click -= MeltwaterFeedCell_Click;
                imgView.Click += MeltwaterFeedCell_Click;

                // Same default drawable as the one-cell layout; the three-cell layout uses a
                // different one.
                if (newsImage == null)
                {
                    imgView.SetImageResource(Resource.Drawable.defaultnews);
                }
                else
                {
                    Bitmap bitmap = BitmapFactory.DecodeByteArray(newsImage, 0, newsImage.Length);
                    imgView.SetImageBitmap(bitmap);
                    imgView.Tag = (Java.Lang.Object)obj.ArticleURL;
                    imgView.Click -= MeltwaterFeedCell_Click;
                    imgView.Click += MeltwaterFeedCell_Click;
                }


                // The visited check for the left cell marks only the left title view, leaving the
                // right cell's title to its own check below.
                if (ZaldeLioConstants.MeltWaterVisitedItems.Contains(obj.ArticleURL))
                {
                    Set_SelectedCell(view.FindViewById<TextView>(Resource.Id.txt_doubleView_title),"");
                }


                /*data binding for the right cell of the row*/
                inewsIndex = (position * noOfCells) + 1;
                // Right cell is item 2p+1; for 7 items and 3 rows the last row, p = 2, reads items
                // 4 and 5.
                obj = (MeltwaterFeed)FeedList[inewsIndex];
                strTitle = obj.Title;
                newsImage = obj.NewsImage;
                strAuthor = obj.Author;
                
                // The out parameter is reassigned here, so a failed parse gives null instead of
                // leaving the left cell's host in place.
                Uri.TryCreate(obj.ArticleURL, UriKind.Absolute, out uri);

                strPublishedDate = (obj.PublishedDate.ToString("G", CultureInfo.CreateSpecificCulture("en-us"))) + " | " + (uri != null ? uri.Host.Replace("www.", "") : string.Empty);

                /* Display image or title or description or Author or posted date.*/
                txtView = view.FindViewById<TextView>(Resource.Id.txt_doubleView_title_second);
                txtView.Text = strTitle;
                txtView.Tag = (Java.Lang.Object)obj.ArticleURL;
                txtView.Click -= MeltwaterFeedCell_Click;
                txtView.Click += MeltwaterFeedCell_Click;

                txtView = view.FindViewById<TextView>(Resource.Id.txt_DoubleView_onlineNewsSource_second);
                txtView.Text = strAuthor;
                txtView.Tag = (Java.Lang.Object)obj.ArticleURL;
                txtView.Click -= MeltwaterFeedCell_Click;
                txtView.Click += MeltwaterFeedCell_Click;

                txtView = view.FindViewById<TextView>(Resource.Id.txt_DoubleView_lastModifiedDate_second);
                txtView.Text = strPublishedDate;
                txtView.Tag = (Java.Lang.Object)obj.ArticleURL;
                txtView.Click -= MeltwaterFeedCell_Click;
                txtView.Click += MeltwaterFeedCell_Click;

                imgView = view.FindViewById<ImageView>(Resource.Id.imgView_doubleView_news_second);
                imgView.Tag = (Java.Lang.Object)obj.ArticleURL;
                imgView.Click -= MeltwaterFeedCell_Click;
                imgView.Click += MeltwaterFeedCell_Click;

                if (newsImage == null)
                {
                    imgView.SetImageResource(Resource.Drawable.defaultnews);
                }
                else
                {
                    Bitmap bitmap = BitmapFactory.DecodeByteArray(newsImage, 0, newsImage.Length);
                    imgView.SetImageBitmap(bitmap);
                    imgView.Tag = (Java.Lang.Object)obj.ArticleURL;
                    imgView.Click -= MeltwaterFeedCell_Click;
                    imgView.Click += MeltwaterFeedCell_Click;
                }
                if (ZaldeLioConstants.MeltWaterVisitedItems.Contains(obj.ArticleURL))
                {
                    Set_SelectedCell(view.FindViewById<TextView>(Resource.Id.txt_doubleView_title_second), "");
                }

            }
            else if (noOfCells == 3)
            {
                // Left cell of row p is item 3p; for example, row 2 shows items 6, 7 and 8.
                inewsIndex = (position * noOfCells);

                /* data binding for the left cell of the row*/
                MeltwaterFeed obj = (MeltwaterFeed)FeedList[inewsIndex];
                strTitle = obj.Title;
                newsImage = obj.NewsImage;
                strAuthor = obj.Author;

                Uri uri;
                Uri.TryCreate(obj.ArticleURL, UriKind.Absolute, out uri);

                strPublishedDate = (obj.PublishedDate.ToString("G", CultureInfo.CreateSpecificCulture("en-us"))) + " | " + (uri != null ? uri.Host.Replace("www.", "") : string.Empty);

                if (view == null)
                {
                    // As with two cells, a recycled row is assumed to already be the three-cell
                    // layout.
                    view = context.LayoutInflater.Inflate(Resource.Layout.MeltwaterFeedTripleView, null);
                }

                /* Display image or title or description or Author or posted date.*/
                TextView txtView = view.FindViewById<TextView>(Resource.Id.txt_tripleView_title);
                txtView.Text = strTitle;
                txtView.Tag = (Java.Lang.Object)obj.ArticleURL;
                txtView.Click -= MeltwaterFeedCell_Click;
                txtView.Click += MeltwaterFeedCell_Click;

                txtView = view.FindViewById<TextView>(Resource.Id.txt_tripleView_onlineNewsSource);
                txtView.Text = strAuthor;
                txtView.Tag = (Java.Lang.Object)obj.ArticleURL;
                txtView.Click -= MeltwaterFeedCell_Click;
                txtView.Click += MeltwaterFeedCell_Click;

                txtView = view.FindViewById<TextView>(Resource.Id.txt_tripleView_lastModifiedDate);
                txtView.Text = strPublishedDate;
                txtView.Tag = (Java.Lang.Object)obj.ArticleURL;
                txtView.Click -= MeltwaterFeedCell_Click;
                txtView.Click += MeltwaterFeedCell_Click;

                ImageView imgView = view.FindViewById<ImageView>(Resource.Id.imgView_newsImage);
                imgView.Tag = (Java.Lang.Object)obj.ArticleURL;
                imgView.Click -= MeltwaterFeedCell_Click;
                imgView.Click += MeltwaterFeedCell_Click;

                if (newsImage == null)
                {
                    // The three-cell layout falls back to the newspaper drawable rather than the
                    // default news one.
                    imgView.SetImageResource(Resource.Drawable.newspaper);
                }
                else
                {
                    Bitmap bitmap = BitmapFactory.DecodeByteArray(newsImage, 0, newsImage.Length);
                    imgView.SetImageBitmap(bitmap);
                    imgView.Tag = (Java.Lang.Object)obj.ArticleURL;
                    imgView.Click -= MeltwaterFeedCell_Click;
                    imgView.Click += MeltwaterFeedCell_Click;
                }

                if (ZaldeLioConstants.MeltWaterVisitedItems.Contains(obj.ArticleURL))
                {
                    Set_SelectedCell(view.FindViewById<TextView>(Resource.Id.txt_tripleView_title), "");
                }

                /*data binding for the second cell of the row*/
                inewsIndex = ((position * noOfCells) + 1);
                // Middle cell is item 3p+1, bound with the _second view ids.
                obj = (MeltwaterFeed)FeedList[inewsIndex];
                strTitle = obj.Title;
                newsImage = obj.NewsImage;
                strAuthor = obj.Author;
                
                Uri.TryCreate(obj.ArticleURL, UriKind.Absolute, out uri);

                strPublishedDate = (obj.PublishedDate.ToString("G", CultureInfo.CreateSpecificCulture("en-us"))) + " | " + (uri != null ? uri.Host.Replace("www.", "") : string.Empty);

                /* Display image or title or description or Author or posted date.*/
                txtView = view.FindViewById<TextView>(Resource.Id.txt_tripleView_title_second);
                txtView.Text = strTitle;
                txtView.Tag = (Java.Lang.Object)obj.ArticleURL;
                txtView.Click -= MeltwaterFeedCell_Click;
                txtView.Click += MeltwaterFeedCell_Click;

                txtView = view.FindViewById<TextView>(Resource.Id.txt_tripleView_onlineNewsSource_second);
                txtView.Text = strAuthor;
                txtView.Tag = (Java.Lang.Object)obj.ArticleURL;
                txtView.Click -= MeltwaterFeedCell_Click;
                txtView.Click += MeltwaterFeedCell_Click;

                txtView = view.FindViewById<TextView>(Resource.Id.txt_tripleView_lastModifiedDate_second);
                txtView.Text = strPublishedDate;
                txtView.Tag = (Java.Lang.Object)obj.ArticleURL;
                txtView.Click -= MeltwaterFeedCell_Click;
                txtView.Click += MeltwaterFeedCell_Click;

                imgView = view.FindViewById<ImageView>(Resource.Id.imgView_newsImage_second);
                imgView.Tag = (Java.Lang.Object)obj.ArticleURL;
                imgView.Click -= MeltwaterFeedCell_Click;
                imgView.Click += MeltwaterFeedCell_Click;

                if (newsImage == null)
                {
                    imgView.SetImageResource(Resource.Drawable.newspaper);
                }
                else
                {
                    Bitmap bitmap = BitmapFactory.DecodeByteArray(newsImage, 0, newsImage.Length);
                    imgView.SetImageBitmap(bitmap);
                    imgView.Tag = (Java.Lang.Object)obj.ArticleURL;
                    imgView.Click -= MeltwaterFeedCell_Click;
                    imgView.Click += MeltwaterFeedCell_Click;
                }
                if (ZaldeLioConstants.MeltWaterVisitedItems.Contains(obj.ArticleURL))
                {
                    Set_SelectedCell(view.FindViewById<TextView>(Resource.Id.txt_tripleView_title_second), "");
                }

                /*data binding for the last cell of the row*/
                inewsIndex = ((position * noOfCells) + 2);
                // Last cell is item 3p+2. With 10 items Count is 3, so rows 0 to 2 read items 0 to
                // 8, and item 9 is never shown.
                obj = (MeltwaterFeed)FeedList[inewsIndex];
                strTitle = obj.Title;
                newsImage = obj.NewsImage;
                strAuthor = obj.Author;
                
                Uri.TryCreate(obj.ArticleURL, UriKind.Absolute, out uri);

                strPublishedDate = (obj.PublishedDate.ToString("G", CultureInfo.CreateSpecificCulture("en-us"))) + " | " + (uri != null ? uri.Host.Replace("www.", "") : string.Empty);

                /* Display image or title or description or Author or posted date.*/
                txtView = view.FindViewById<TextView>(Resource.Id.txt_tripleView_title_three);
                txtView.Text = strTitle;
                txtView.Tag = (Java.Lang.Object)obj.ArticleURL;
                txtView.Click -= MeltwaterFeedCell_Click;
                txtView.Click += MeltwaterFeedCell_Click;

                txtView = view.FindViewById<TextView>(Resource.Id.txt_tripleView_onlineNewsSource_three);
                txtView.Text = strAuthor;
                txtView.Tag = (Java.Lang.Object)obj.ArticleURL;
                txtView.Click -= MeltwaterFeedCell_Click;
                txtView.Click += MeltwaterFeedCell_Click;

                txtView = view.FindViewById<TextView>(Resource.Id.txt_tripleView_lastModifiedDate_three);
                txtView.Text = strPublishedDate;
                txtView.Tag = (Java.Lang.Object)obj.ArticleURL;
                txtView.Click -= MeltwaterFeedCell_Click;
                txtView.Click += MeltwaterFeedCell_Click;

                imgView = view.FindViewById<ImageView>(Resource.Id.imgView_newsImage_three);
                imgView.Tag = (Java.Lang.Object)obj.ArticleURL;
                imgView.Click -= MeltwaterFeedCell_Click;
                imgView.Click += MeltwaterFeedCell_Click;

                if (newsImage == null)
                {
                    imgView.SetImageResource(Resource.Drawable.newspaper);
                }
                else
                {
                    Bitmap bitmap = BitmapFactory.DecodeByteArray(newsImage, 0, newsImage.Length);
                    imgView.SetImageBitmap(bitmap);
                    imgView.Tag = (Java.Lang.Object)obj.ArticleURL;
                    imgView.Click -= MeltwaterFeedCell_Click;
                    imgView.Click += MeltwaterFeedCell_Click;
                }
                if (ZaldeLioConstants.MeltWaterVisitedItems.Contains(obj.ArticleURL))
                {
                    Set_SelectedCell(view.FindViewById<TextView>(Resource.Id.txt_tripleView_title_three), "");
                }
            }
           
            // The recycled or newly inflated view is returned so the list can hand it back as
            // convertView on a later call.
            return view;
        }

        /// <summary>
        /// Shared tap handler for every cell widget; the tapped view's Tag holds the article URL it
        /// opens.
        /// </summary>
        private void MeltwaterFeedCell_Click(Object sender, EventArgs e)
        {
            /* Load the web page using web view.*/
            string strURL = string.Empty;
           
            // A null sender leaves the handler doing nothing at all.
            if (sender != null)
            {
                // The Tag was set from the string ArticleURL and is converted back to a .NET
                // string here.
                strURL = (string)((View)sender).Tag;

                // Called before the repeated-tap check, so the tapped view is passed to
                // Set_SelectedCell on every tap, including ones that do not navigate.
                Set_SelectedCell((View)sender,strURL);

                // Repeated taps on the article that was opened last are ignored, so a double tap
                // cannot open two web pages. The stored URL is updated before logging and
                // navigation, so later taps compare against it; the news list clears it on return.
                if (strURL != ZaldeLioConstants.MeltwaterArticleURL)
                {
                    ZaldeLioConstants.MeltwaterArticleURL = strURL;

                    // Called only for a URL different from the stored one; the URL is passed
                    // twice, together with the GA screen and click-action constants.
                    GA.FBSetScreenEvent(GA.ZALSALINMeltwaterFeed, strURL, GA.EventActionClick, strURL);

                    // Any exception while building or starting the intent is swallowed. The stored
                    // URL has already been set above, so further taps on the same article stay
                    // ignored until it is cleared.
                    try
                    {
                        // The intent is built on the application context but started through the
                        // activity, so no new-task flag is needed.
                        Intent intent = new Intent(Android.App.Application.Context, typeof(WebViewActivity));
                        string msg = string.Empty;
                        // The web view activity receives the article URL under "URL" and the news
                        // module key under "Module".
                        intent.PutExtra("URL", ZaldeLioConstants.MeltwaterArticleURL);
                        intent.PutExtra("Module", ZaldeLioConstants.MeltwaterFeedNews);

                        context.StartActivity(intent);
                        // Called right after StartActivity so the slide-in and fade-out animations
                        // apply to this transition.
                        context.OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.fade_out);
                    }
                    catch (Exception)
                    { }
                }
            }
        }
    }
}
