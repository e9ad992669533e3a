/*
 * Shows one article (news, an Acquipedia entry, a glossary term, or a plain notification message)
 * from the intent's extras, and can read it aloud. OnCreate works out the module and the item from
 * those extras, loading from the shared view models on ZaldeLioConstants and creating each one on
 * first use. It then fills the title, author and date rows, rewrites the body's site-relative
 * links to absolute ones, and loads the HTML into a WebView with JavaScript off. Speech goes
 * through the shared ZaldeLioConstants.speaker, which the TTS button, the back arrow and the Back
 * key all stop or start. A second activity shows a given URL in a WebView, and a WebViewClient
 * adds a referrer query to the site's own links.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Graphics.Drawables;
using Android.Graphics;
using System;
using Android.Views;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;
using Android.Webkit;
using System.Text.RegularExpressions;
using Android.Util;
using System.Net.Http;
using System.Collections.Generic;
using Android.Content;
using System.Threading;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// Article screen. It is opened with the extras Module, NewsType, title, body, ID and imageUrl.
    /// A push notification can supply only title and body, so the module and news type may be
    /// worked out from the title text.
    /// </summary>
    [Activity(Label = "NewsDetailViewActivity", HardwareAccelerated = true, Theme = "@style/ZALSALINTheme")]
    public class NewsDetailViewActivity : Activity
    {
        /// <summary>
        /// Picks the content branch in OnCreate and in the TTS handler. It is never null, because a
        /// missing extra becomes an empty string.
        /// </summary>
        private string Module;
        private AnimationDrawable _ttsDrawable;
        private string ID;
        /// <summary>
        /// Tracks only whether this screen started speech. The speaker object and the paused flag
        /// live in ZaldeLioConstants and are shared with other code.
        /// </summary>
        private bool IsPlaying;
        private ImageButton ttsbutton;
        private TextView author;

        private Acquipedia ACQItem;
        private Glossary GlItem;
        private string ArticleTitle;
        /// <summary>
        /// Starts as an empty item, not null, so n is null only when a news lookup returned null.
        /// The TTS handler does nothing at all while n is null, whatever the module.
        /// </summary>
        private NewsItem n = new NewsItem();
        private string IsItNotification = string.Empty;

        /// <summary>
        /// async void, so the first await hands control back to Android. The views are filled only
        /// once the awaited lookups finish, and exceptions after that point are still caught by the
        /// outer try.
        /// </summary>
        protected async override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            try
            {
                TextView pagetitle = new TextView(this);
                string Tag = string.Empty;
                string Imgurl = string.Empty;
                string ART_URL = string.Empty;
                string PageBody = String.Empty;
                string AuthorLine = String.Empty, PublishDate = String.Empty;
                ArticleTitle = String.Empty;

                List<NewsFilterItem> NewsChannel = new List<NewsFilterItem>();


                SetContentView(Resource.Layout.NewsDetailView);

                // The empty-string default keeps the later Contains calls from throwing when the
                // extra is absent.
                Module = Intent.GetStringExtra("Module") ?? "";

                string NewsType = string.Empty;
                NewsType = Intent.GetStringExtra("NewsType");

                string strTitle = Intent.GetStringExtra("title");
                string strBody = Intent.GetStringExtra("body");
                ID = Intent.GetStringExtra("ID");
                string strImgURL = Intent.GetStringExtra("imageUrl");
                string strAuthor = string.Empty;
                List<NewsItem> news = new List<NewsItem>();

                if (strTitle != null)
                {
                    // The second test also matches every title that contains "news/blogs", so any
                    // title mentioning "news" takes this branch.
                    if ((strTitle.Trim().ToLower().Contains("news/blogs") || (strTitle.Trim().ToLower().Contains("news"))))
                    {
                        #region Parsing New/Blogs Push Notification
                        try
                        {
                            if (Intent.HasExtra("body"))
                            {
                                int iAuthorIndex = 0;
                                // Splits "text - By author". For "Budget update - By Staff", the
                                // index is 14; the author starts at 14 + 5 = 19, past "- By ",
                                // giving "Staff", and the body becomes "Budget update". Without
                                // the marker the index is -1, so Substring(0, -1) throws. The
                                // catch logs it, and Module is left as it came in.
                                iAuthorIndex = strBody.LastIndexOf("- By");
                                strAuthor = strBody.Substring(iAuthorIndex + 5, strBody.Length - (iAuthorIndex + 5));
                                strBody = strBody.Substring(0, iAuthorIndex).Trim();
                                Module = "News";
                                // Only a prefix before "news/blogs" sets the type. For "Policy
                                // news/blogs" the index is 7, and Substring(0, 6) gives "Policy"
                                // without the space. A title that starts with "news/blogs" keeps
                                // the NewsType extra.
                                if (strTitle.ToLower().LastIndexOf("news/blogs") > 0)
                                {
                                    NewsType = strTitle.Substring(0, strTitle.ToLower().LastIndexOf("news/blogs") - 1);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            LogAppException.Add(ZaldeLioConstants.News, e, "NewsDetailViewActivity - Parse New/Blogs Push Notification Reced");
                        }
                        #endregion
                    }
                    else if (strTitle.Trim().ToLower().Contains("acquipedia"))
                    {
                        Module = ZaldeLioConstants.ACQuipedia;
                    }
                }


                ImageButton settings = new ImageButton(this);
                // Puts the back arrow 60dp in from the right edge. For example, 1080px wide at
                // density 3 gives x = 900px.
                settings.SetX(this.Resources.DisplayMetrics.WidthPixels - 60 * Resources.DisplayMetrics.Density);
                settings.SetY(0);
                settings.SetMaxHeight(32);
                settings.SetMaxWidth(32);
                settings.SetImageResource(Resource.Drawable.backarrow);
                settings.SetBackgroundColor(Color.ParseColor(ZaldeLioConstants.Color_ZALSALINRed));
                settings.Click += Settings_Click;

                ttsbutton = new ImageButton(this);
                // Sets the speaker button 100dp from the right edge and 100dp up from the bottom
                // of the display.
                ttsbutton.SetX(this.Resources.DisplayMetrics.WidthPixels - 100 * Resources.DisplayMetrics.Density);
                ttsbutton.SetY(this.Resources.DisplayMetrics.HeightPixels - 100 * Resources.DisplayMetrics.Density);
                ttsbutton.SetMaxHeight(50);
                ttsbutton.SetMaxWidth(50);
                ttsbutton.SetImageResource(Resource.Drawable.spkr);
                ttsbutton.SetBackgroundColor(Color.Transparent);
                ttsbutton.Click += Ttsbutton_Click;
                ttsbutton.Id = 12345678;
                // Puts this activity into shared static state, where other code can reach it. Each
                // new instance of this screen replaces it.
                ZaldeLioConstants.TTSActivityInstance = this;

                pagetitle.Text = "News";
                pagetitle.SetTextColor(Color.White);
                pagetitle.SetX(0);
                pagetitle.SetY(10 * Resources.DisplayMetrics.Density);
                pagetitle.SetWidth(this.Resources.DisplayMetrics.WidthPixels);
                pagetitle.TextSize = 20;
                pagetitle.Gravity = GravityFlags.Center;
                pagetitle.SetTypeface(null, TypefaceStyle.Bold);
                ttsbutton.Visibility = ViewStates.Visible;
                // Branch selection uses the module constants with case-sensitive Contains. The
                // display section further down uses lowercase literal strings instead.
                if (Module.Contains(ZaldeLioConstants.News))
                {
                    pagetitle.Text = ZaldeLioConstants.News;
                    #region
                    // With an ID, the item comes from the local store by ID, title and type. A
                    // null NewsType is not equal to "", so it also passes this test.
                    if (!string.IsNullOrEmpty(ID) && NewsType != "")
                    {
                        try
                        {
                            if (ZaldeLioConstants.newsVM == null)
                                ZaldeLioConstants.newsVM = new NewsViewModel(ZaldeLioConstants.DBPath);

                            n = ZaldeLioConstants.newsVM.GetItemByIDandTag(ID, strTitle, NewsType);
                        }
                        catch (Exception e)
                        {
                            LogAppException.Add(ZaldeLioConstants.News, e, "NewsDetailViewActivity - OnCreate - Get News - GetItemByIDandTag");
                        }
                    }
                    else if (strTitle != "" && NewsType != "")
                    {
                        IsItNotification = "true";
                        if (ZaldeLioConstants.newsFiltersVM == null)
                            ZaldeLioConstants.newsFiltersVM = new NewsFiltersViewModel(ZaldeLioConstants.DBPath);

                        NewsChannel.Add(ZaldeLioConstants.newsFiltersVM.GetNewsFilterByChannelTitle(NewsType));
                        if (ZaldeLioConstants.newsVM == null)
                            ZaldeLioConstants.newsVM = new NewsViewModel(ZaldeLioConstants.DBPath);

                        // Control returns to the framework here. The screen shows the empty layout
                        // until this lookup completes.
                        n = await ZaldeLioConstants.newsVM.GetNotificationNews(strBody, NewsChannel);

                    }
                    // n is null here only when a lookup returned null. That happens with an empty
                    // news type when the ID path ran; the title then comes from the notification,
                    // and the empty-item steps below are skipped.
                    if (n == null && NewsType == "")
                    {
                        ArticleTitle = strTitle;
                        IsItNotification = "true";
                    }

                    // If neither lookup ran, for example with no ID and an empty title, n is still
                    // the initial empty item. Its empty PageBody then leads into the retry below
                    // with an empty channel list.
                    if (n != null)
                    {
                        PageBody = n.PageBody;

                        if (string.IsNullOrEmpty(n.PageBody))
                        {
                            n.PageBody = "Content is not available at this time. Please try again later!";
                            if (ZaldeLioConstants.newsVM == null)
                                ZaldeLioConstants.newsVM = new NewsViewModel(ZaldeLioConstants.DBPath);

                            // If the retry returns null, an empty item takes its place so the
                            // fallback dialog below is shown.
                            n = (await ZaldeLioConstants.newsVM.GetMissingNotificationNews(strBody, NewsChannel)) ?? new NewsItem();
                            if (!string.IsNullOrEmpty(n.PageBody))
                            {
                                PageBody = n.PageBody;
                            }
                            else
                            {
                                PageBody = "Content is not available at this time. Please try again later!";
                                // The dialog does not close this screen. Pressing OK opens the
                                // news site in WebViewActivity on top of it.
                                Android.App.AlertDialog.Builder dialogueBox1 = new AlertDialog.Builder(this);
                                dialogueBox1.SetTitle("News");
                                dialogueBox1.SetMessage("Content is not available at this time. We are redirecting you to the ZALSALIN News!");
                                dialogueBox1.SetPositiveButton(Android.Text.Html.FromHtml("<font color='#00cc00'>Ok</font>"), OpenNewsInBrowser);
                                dialogueBox1.Create();
                                dialogueBox1.Show();
                            }
                        }
                        // Each field below prefers the stored item's value and falls back to what
                        // came with the notification: body text for the title, the parsed author,
                        // the imageUrl extra and the NewsType.
                        if (string.IsNullOrEmpty(n.Title))
                        {
                            ArticleTitle = strBody;
                        }
                        else
                        {
                            ArticleTitle = n.Title;
                        }

                        if (string.IsNullOrEmpty(n.AuthorLine))
                        {
                            AuthorLine = strAuthor;
                        }
                        else
                        {
                            AuthorLine = (string)n.AuthorLine;
                        }
                        if (string.IsNullOrEmpty(n.BannerImageURL))
                        {
                            Imgurl = strImgURL;
                        }
                        else
                        {
                            Imgurl = n.BannerImageURL;
                        }
                        if (string.IsNullOrEmpty(n.Tag))
                        {
                            Tag = NewsType;
                        }
                        else
                        {
                            Tag = n.Tag;
                        }
                        // PublishDate and SourceURL are copied as they are and may be null.
                        PublishDate = n.PublishDate;
                        ART_URL = n.SourceURL;
                    }
                    #endregion
                }
                else if (Module.Contains(ZaldeLioConstants.ACQuipedia))
                {
                    ACQItem = new Acquipedia();
                    pagetitle.Text = ZaldeLioConstants.ACQuipedia;
                    try
                    {
                        if (ZaldeLioConstants.acquipediaVM == null)
                            ZaldeLioConstants.acquipediaVM = new AcquipediaViewModel(ZaldeLioConstants.DBPath);
                        if (ID != string.Empty && ID != null)
                        {
                            // Looks in the local store first. An entry that is missing or has no
                            // functional area is fetched from the REST service, unless airplane
                            // mode is on. Only airplane mode is checked, not whether a connection
                            // exists.
                            ACQItem = ZaldeLioConstants.acquipediaVM.GetItemByAID(ID);
                            if ((ACQItem == null) || (string.IsNullOrEmpty(ACQItem.PrimaryFunctionalArea)))
                            {
                                if (!Reachability.IsAirplaneModeOn())
                                {
                                    ACQItem = ZaldeLioConstants.acquipediaVM.GetItemByAID_REST(ID);
                                }
                            }
                        }
                        else if (strTitle != string.Empty)
                        {
                            IsItNotification = "true";
                            //Acquipedia data will be in the body
                            ACQItem = ZaldeLioConstants.acquipediaVM.GetNotificationArticle(strBody);
                        }
                        // A null item leaves the title, author and body empty, and the page then
                        // shows a blank body.
                        if (ACQItem != null)
                        {
                            ArticleTitle = ACQItem.Title;
                            AuthorLine = ACQItem.PrimaryFunctionalArea;
                            PageBody = ACQItem.RichtextPageBody;
                        }
                    }
                    catch (Exception e)
                    {
                        LogAppException.Add(ZaldeLioConstants.ACQuipedia, e, "NewsDetailViewActivity - OnCreate - Get ACQuipedia Article");
                    }
                }
                else if (Module.Contains(ZaldeLioConstants.Glossary))
                {
                    pagetitle.Text = ZaldeLioConstants.Glossary;
                    // Unlike the Acquipedia branch, there is no notification path here. Without an
                    // ID, GlItem stays an empty Glossary, and nothing is shown or spoken beyond
                    // its empty fields.
                    GlItem = new Glossary();
                    if (ZaldeLioConstants.glossaryVM == null)
                        ZaldeLioConstants.glossaryVM = new GlossaryViewModel(ZaldeLioConstants.DBPath);
                    try
                    {
                        if (ID != string.Empty && ID != null)
                        {
                            GlItem = ZaldeLioConstants.glossaryVM.GetItemByPID(ID);
                            // Falls back to REST when the stored term is missing or has no body.
                            // The same airplane-mode check applies.
                            if (GlItem == null || string.IsNullOrEmpty(GlItem.RichtextPageBody))
                            {
                                if (!Reachability.IsAirplaneModeOn())
                                {
                                    GlItem = ZaldeLioConstants.glossaryVM.GetItemByPID_REST(ID);
                                }
                            }
                        }
                        if (GlItem != null)
                        {
                            ArticleTitle = GlItem.Title;
                            PageBody = GlItem.RichtextPageBody;
                        }
                    }
                    catch (Exception e)
                    {
                        LogAppException.Add(ZaldeLioConstants.Glossary, e, "NewsDetailViewActivity - OnCreate - Get Glossary Term??????");
                    }

                }
                else
                {
                    // For an unknown module the notification body becomes the title and speech is
                    // hidden. The page title is chosen further down.
                    ArticleTitle = strBody;
                    ttsbutton.Visibility = ViewStates.Invisible;
                }
                RelativeLayout title_layout = base.FindViewById<RelativeLayout>(Resource.Id.relativeLayout2);
                title_layout.AddView(settings);
                title_layout.AddView(pagetitle);
                title_layout.AddView(ttsbutton);
                TextView txttitle = base.FindViewById<TextView>(Resource.Id.txttitle);
                txttitle.Text = ArticleTitle;
                txttitle.TextSize = 17;
                txttitle.SetTypeface(null, TypefaceStyle.Bold);
                this.author = base.FindViewById<TextView>(Resource.Id.txtauthor);
                ImageView view = base.FindViewById<ImageView>(Resource.Id.imgbannerimage);
                this.author.TextSize = 12;
                // Matches on lowercase literal text, so module values that differ only in case
                // still choose the same branch.
                if (Module.ToLower().Contains("acquipedia"))
                {
                    // ACQItem is created before the lookup, but the lookup can set it to null. If
                    // it does, the functional area is skipped and the body is still loaded.
                    if (ACQItem != null && !string.IsNullOrEmpty(ACQItem.PrimaryFunctionalArea))
                    {
                        this.author.TextSize = 15;
                        this.author.Text = "Primary Functional Area : " + ACQItem.PrimaryFunctionalArea;
                        // Rewrites only quoted links that begin with /acquipedia. This runs before
                        // the general href rewrite below, so these links are already absolute when
                        // it runs.
                        PageBody = PageBody.Replace(@"""/acquipedia", @"""https://www.zalsalin.edu/acquipedia");

                        ART_URL = "https://www.zalsalin.edu/acquipedia";
                        // Width -1 fills the parent. The height casts the density to int first, so
                        // density 2.625 gives 75 × 2 = 150px rather than 196.
                        view.LayoutParameters = new Android.Widget.RelativeLayout.LayoutParams(-1, 75 * (int)this.Resources.DisplayMetrics.Density);
                    }
                    GA.FBSetScreenEvent(GA.ZALSALINResource, GA.ZALSALINAcquipedia, GA.EventActionClick, ArticleTitle);

                }
                else if (Module.ToLower().Contains("glossary"))
                {
                    author.Text = "";
                    if (PageBody != null)
                    {
                        PageBody = PageBody.Replace(@"""/glossary", @"""https://www.zalsalin.edu/glossary");
                    }
                    ART_URL = "https://www.zalsalin.edu/glossary";
                    view.LayoutParameters = new Android.Widget.RelativeLayout.LayoutParams(-1, 75 * (int)this.Resources.DisplayMetrics.Density);
                    // GlItem is null here if the REST fetch returned nothing, and then the shorter
                    // author row is used. Titles over 70 characters get a taller author row, on the
                    // assumption that they wrap.
                    if (GlItem != null && GlItem.Title != null && GlItem.Title.Length > 70)
                    {
                        // 50dp or 30dp, again with the density cast to int before multiplying.
                        author.LayoutParameters = new Android.Widget.RelativeLayout.LayoutParams(-1, 50 * (int)this.Resources.DisplayMetrics.Density);
                    }
                    else
                    {
                        author.LayoutParameters = new Android.Widget.RelativeLayout.LayoutParams(-1, 30 * (int)this.Resources.DisplayMetrics.Density);
                    }
                    GA.FBSetScreenEvent(GA.ZALSALINResource, GA.ZALSALINGlossary, GA.EventActionClick, ArticleTitle);

                }
                else if (Module.ToLower().Contains("news"))
                {

                    // Logs the screen view under the item's tag, or under NewsType when the item
                    // has no tag.
                    GA.FBSetScreenEvent(GA.ZALSALINNews, Tag, GA.EventActionClick, ArticleTitle);

                    view.Visibility = ViewStates.Visible;
                    if (n != null && n.NewsImage != null)
                    {
                        // The image comes from bytes held on the item. BitmapFactory returns null
                        // for bytes it cannot decode, which leaves the view without an image.
                        Bitmap image = BitmapFactory.DecodeByteArray(n.NewsImage, 0, n.NewsImage.Length);
                        view.SetImageBitmap(image);
                    }
                    else
                    {
                        view.SetImageResource(Resource.Drawable.defaultnews);
                    }

                    view.SetBackgroundColor(Color.White);
                    view.SetScaleType(ImageView.ScaleType.FitXy);
                    if (!string.IsNullOrEmpty(AuthorLine))
                    {
                        // The "Written By: " prefix stays in author.Text, and the TTS handler
                        // reads that text aloud as it is.
                        author.Text = "Written By: " + (string)AuthorLine;
                    }
                    else
                    {
                        author.Text = "";
                    }
                }
                else
                {
                    author.Text = "";
                    // The page title is chosen from the notification title when the module is none
                    // of the three.
                    if (strTitle.ToLower().Contains("operating status"))
                    {
                        pagetitle.Text = "Operating Status";
                    }
                    else if (strTitle.ToLower().Contains("announcement"))
                    {
                        pagetitle.Text = "Announcement";
                    }
                    else
                    {
                        pagetitle.Text = strTitle;
                    }
                }

                author.SetTextColor(Color.Black);
                author.SetTypeface(null, TypefaceStyle.Bold);


                TextView bannerTxttitle = base.FindViewById<TextView>(Resource.Id.readIner);
                // The date row is shown only for news, since the other branches never set
                // PublishDate.
                bannerTxttitle.Text = PublishDate;
                bannerTxttitle.SetTextColor(Color.Black);
                bannerTxttitle.TextSize = 12;
                bannerTxttitle.SetTypeface(null, TypefaceStyle.Bold);
                if (PageBody != null)
                {
                    // Bodies may arrive with the colon HTML-encoded in "https&#58;", which would
                    // leave links broken. It is decoded first so the rewrites below see plain
                    // URLs.
                    PageBody = PageBody.Replace("https&#58;", "https:");

                    string baseURL = "https://www.zalsalin.edu";
                    if (PageBody.Contains("href=\"/"))
                    {
                        try
                        {
                            PageBody = PageBody.Replace("href=\"/", "href=\"" + baseURL + "/");
                        }
                        catch (Exception)
                        { }
                    }
                    if (PageBody.Contains("src=" + @"""" + "/"))
                    {
                        try
                        {
                            // The same rewrite for image sources. The output is written as src ="
                            // with a space, which HTML accepts, so the src=" check no longer
                            // matches the rewritten tags.
                            PageBody = PageBody.Replace("src=" + @"""" + "/", "src =" + @"""" + baseURL + "/");
                        }
                        catch (Exception)
                        { }

                    }
                }
                // A page with no body also hides the date.
                if (string.IsNullOrEmpty(PageBody))
                    bannerTxttitle.Text = "";

                WebView webArtView = base.FindViewById<WebView>(Resource.Id.bodycontent);
                // The article view runs no scripts, while WebViewActivity enables them.
                webArtView.Settings.JavaScriptEnabled = false;


                // Leaves 200dp of the display height for the header, title, author and banner
                // rows.
                webArtView.SetMinimumHeight((int)(this.Resources.DisplayMetrics.HeightPixels - 200 * this.Resources.DisplayMetrics.Density));
                webArtView.SetWebViewClient(new ZALSALINRichTextClient(this));
                // The base URL is null, so relative paths would not resolve to the site; that is
                // why the body's links were made absolute above. Glossary text uses font size 4,
                // and all other text uses size 3.
                if (Module.ToLower().Contains("glossary"))
                    webArtView.LoadDataWithBaseURL(null, "<font face='Verdana' size='4'>" + PageBody + " </br></font>", "text/html", "utf-8", null);

                else
                    webArtView.LoadDataWithBaseURL(null, "<font face='Verdana' size='3'>" + PageBody + " </br></font>", "text/html", "utf-8", null);
            }
            catch (Exception ex)
            {
               // Any failure stops setup at that point. The parts of the screen already filled
               // stay visible, and the error is logged.
               LogAppException.Add("NewsDetailView", ex, "NewsDetailViewActivity - OnCreate");
            }

        }

        /// <summary>
        /// The back arrow's handler. It does the same as the Back key: speech is stopped and the
        /// icon reset before the screen closes, so reading does not go on after leaving.
        /// </summary>
        private void Settings_Click(object sender, EventArgs e)
        {
            if (ZaldeLioConstants.speaker != null)
            {
                ZaldeLioConstants.speaker.Stop();
                IsPlaying = false;
                ZaldeLioConstants.IsSpeechUtterancePaused = true;
                ttsbutton.SetImageResource(Resource.Drawable.spkr);
            }
            Finish();
            // Called after Finish, so it sets the animation for closing this screen.
            OverridePendingTransition(Resource.Animation.slide_out_right, Resource.Animation.slide_in_left);
        }

        /// <summary>
        /// Toggles reading. The first tap builds the text for the current module and starts speech;
        /// the next tap while speaking stops it.
        /// </summary>
        private void Ttsbutton_Click(object sender, EventArgs e)
        {
            // A new speech helper is made on every tap. The object that keeps talking is the one
            // Speak returns, which is stored in the shared speaker field.
            TextToSpeechImplementation textTospeechViewMdl = new TextToSpeechImplementation();
            if (n != null)
            {
                // Reading that ended by itself has cleared the sentences: the tap reads again.
                if (IsPlaying && ZaldeLioConstants.SpeechSentences != null)
                {
                    textTospeechViewMdl = null;
                    IsPlaying = false;
                    // The speaker is shared and may still be null if no speech was ever started in
                    // this process, so it is checked before stopping.
                    if (ZaldeLioConstants.speaker != null)
                        ZaldeLioConstants.speaker.Stop();
                    ZaldeLioConstants.IsSpeechUtterancePaused = true;
                    ttsbutton.SetImageResource(Resource.Drawable.spkr);
                }
                else
                {

                    IsPlaying = true;
                    ZaldeLioConstants.IsSpeechUtterancePaused = false;

                    // The resource must be an animation list, or the cast throws inside this click
                    // handler. The speaker icon stays animated until stop resets it to the plain
                    // icon.
                    _ttsDrawable = (AnimationDrawable)this.Resources.GetDrawable(Resource.Drawable.AnimatedSpeakerSound);
                    ttsbutton.SetImageDrawable(_ttsDrawable);   // Attach the Animation Drawable to the ImageView
                    _ttsDrawable.Start(); // Start the Animation

                    if (Module.Contains(ZaldeLioConstants.News))
                    {
                        NewsItem m = n as NewsItem;
                        // The speech text is title, author line, date and body with tags stripped.
                        // "ZALSALIN" and "dod" are spelled out letter by letter so the engine does
                        // not read them as words. The "dod" match is case-sensitive, so "DoD" is
                        // left unchanged.
                        if (n.PageBody != "")
                        {
                            // The parts are joined with no separators, so the title runs straight
                            // into "Written By: …" and then the date. Tags are stripped with a
                            // non-greedy pattern: "<b>Hi</b>" becomes "Hi".
                            string textMessage = Regex.Replace(m.Title ?? String.Empty, "<.*?>", String.Empty).Replace("ZALSALIN", "D A U").Replace("dod", "D O D") +
                            Regex.Replace(author.Text, "<.*?>", String.Empty).Replace("ZALSALIN", "D A U").Replace("dod", "D O D") +
                            Regex.Replace(m.PublishDate ?? String.Empty, "<.*?>", String.Empty) +
                            Regex.Replace(m.PageBody, "<.*?>", String.Empty).Replace("ZALSALIN", "D A U").Replace("dod", "D O D");

                            ZaldeLioConstants.speaker = textTospeechViewMdl.Speak(textMessage);
                        }
                    }
                    else if (Module.Contains(ZaldeLioConstants.ACQuipedia))
                    {
                        if (ACQItem != null)
                        {
                            // The author part is the "Primary Functional Area : …" row text.
                            // TTSPageBody is used without tag stripping, and only tabs, dollar
                            // signs and parentheses are removed afterwards: "Cost ($5M)" becomes
                            // "Cost 5M".
                            string textMessage = Regex.Replace(ACQItem.Title, "<.*?>", String.Empty).Replace("ZALSALIN", "D A U").Replace("dod", "D O D") +
                            Regex.Replace(author.Text, "<.*?>", String.Empty).Replace("ZALSALIN", "D A U").Replace("dod", "D O D") +
                              ACQItem.TTSPageBody;
                            textMessage = textMessage.Replace("\t", "");
                            textMessage = textMessage.Replace("$", "");
                            textMessage = textMessage.Replace("(", "");
                            textMessage = textMessage.Replace(")", "");
                            ZaldeLioConstants.speaker = textTospeechViewMdl.Speak(textMessage);
                        }
                    }
                    else if (Module.Contains(ZaldeLioConstants.Glossary))
                    {
                        if (GlItem != null)
                        {
                            // For glossary terms, only the title and the spoken body are read,
                            // with no author line.
                            string textMessage = Regex.Replace(GlItem.Title, "<.*?>", String.Empty).Replace("ZALSALIN", "D A U").Replace("dod", "D O D") +
                                GlItem.TTSPageBody;

                            ZaldeLioConstants.speaker = textTospeechViewMdl.Speak(textMessage);
                        }
                    }
                    else
                    {
                        // For other modules, ArticleTitle holds the notification body (set in
                        // OnCreate), and that is all that is read.
                        string textMessage = Regex.Replace(ArticleTitle, "<.*?>", String.Empty).Replace("ZALSALIN", "D A U").Replace("dod", "D O D");
                            

                        ZaldeLioConstants.speaker = textTospeechViewMdl.Speak(textMessage);
                    }
                }
            }

        }

        /// <summary>
        /// Does not call the base method. It finishes the activity itself so that speech stops
        /// first and the slide animation is used.
        /// </summary>
        public override void OnBackPressed()
        {
            if (ZaldeLioConstants.speaker != null)
            {
                ZaldeLioConstants.speaker.Stop();
                IsPlaying = false;
                ZaldeLioConstants.IsSpeechUtterancePaused = true;
                ttsbutton.SetImageResource(Resource.Drawable.spkr);
            }
            Finish();
            OverridePendingTransition(Resource.Animation.slide_out_right, Resource.Animation.slide_in_left);
        }

        ///<summary>
        ///This method opens the News page in a web view, as this App does not host the entire News page.
        ///</summary>
        private void OpenNewsInBrowser(object sender, DialogClickEventArgs e)
        {
            // Started from this activity, so the intent needs no new-task flag even though it is
            // built with the application context.
            Intent openBrowser = new Intent(Application.Context, typeof(WebViewActivity));
            string strValue = string.Empty;
            strValue = "https://www.zalsalin.edu/news";
            openBrowser.PutExtra("URL", strValue);
            this.StartActivity(openBrowser);
        }
    }


    /// <summary>
    /// Shows any URL passed in the URL extra inside a full-width WebView, with a back arrow. GoHome
    /// and Module extras change what the arrow does and whether a notice is shown.
    /// </summary>
    [Activity(Label = "WebViewActivity", HardwareAccelerated = true, Theme = "@style/ZALSALINTheme")]
    public class WebViewActivity : Activity
    {
        /// <summary>
        /// Notice shown over pages of the module compared below. The timer hides it.
        /// </summary>
        private TextView nonZALSALINContent;
        private System.Timers.Timer _timer;
       protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // With GoHome equal to "true", the arrow opens FlashBriefingActivity and leaves this
            // screen in the stack. Any other value just closes this screen.
            string strHomeNotify= Intent.GetStringExtra("GoHome");
            string strURL = Intent.GetStringExtra("URL");
            SetContentView(Resource.Layout.Webview);
            ImageButton setting = new ImageButton(this);
            setting.SetY(0);
            setting.SetMaxHeight(32);
            setting.SetMaxWidth(32);
            setting.SetBackgroundColor(Color.Transparent);
            if (strHomeNotify == "true")
            {
                setting.Click += delegate
                {
                    StartActivity(typeof(FlashBriefingActivity));
                };
            }
            else
            {
                setting.Click += delegate
                {
                    Finish();
                    OverridePendingTransition(Resource.Animation.slide_out_right, Resource.Animation.slide_in_left);
                };
            }
            
            setting.SetX(this.Resources.DisplayMetrics.WidthPixels - 60 * Resources.DisplayMetrics.Density);
            setting.SetImageResource(Resource.Drawable.backarrow);
            try
            {
                WebView webview = new WebView(this);
                // Scripts are on here, and the page is fitted to the view width through overview
                // mode and a wide viewport.
                webview.Settings.JavaScriptEnabled = true;
                webview.Settings.LoadWithOverviewMode = true;
                webview.Settings.UseWideViewPort = true;
                webview.SetX(10);
                webview.SetY(150);
                // The size is in pixels: screen width in dp times density, for example 360 × 3 =
                // 1080. The height has 150px taken off, to match the Y offset of 150.
                webview.LayoutParameters = new Android.Views.ViewGroup.LayoutParams(System.Convert.ToInt32(this.Resources.Configuration.ScreenWidthDp * this.Resources.DisplayMetrics.Density), System.Convert.ToInt32(this.Resources.Configuration.ScreenHeightDp * this.Resources.DisplayMetrics.Density) - 150);
                webview.SetMinimumHeight((int)(this.Resources.DisplayMetrics.HeightPixels - 200 * this.Resources.DisplayMetrics.Density));
                webview.LoadUrl(strURL);

                // Both tests can match the same URL. The client attached last, for go.usa.gov,
                // then replaces the mail-to client.
                if (strURL.ToLower().Contains("feedback"))
                { webview.SetWebViewClient(new MailToWebView(this,"")); }
                if (strURL.ToLower().Contains("go.usa.gov"))
                {
                    webview.SetWebViewClient(new WebViewActivityClient(this));
                }
                // A null URL throws before this point (at the latest at ToLower), so neither the
                // arrow nor the web view is added. The catch below logs it.
                RelativeLayout relative = base.FindViewById<RelativeLayout>(Resource.Id.relativeLayout1);
                relative.AddView(setting);
                relative.AddView(webview);
                String strModuleName = Intent.GetStringExtra("Module");
                // Only this module gets the notice and the timer, so _timer and nonZALSALINContent
                // stay null for all other URLs.
                if(strModuleName== ZaldeLioConstants.MeltwaterFeedNews)
                {
         
                    this.nonZALSALINContent = new TextView(this);
                    this.nonZALSALINContent.Text = "You are viewing non-ZALSALIN content";
                    this.nonZALSALINContent.SetTextColor(Color.Black);
                    this.nonZALSALINContent.SetX(0);
                    this.nonZALSALINContent.SetY(70);
                    this.nonZALSALINContent.SetWidth(this.Resources.DisplayMetrics.WidthPixels);
                    this.nonZALSALINContent.TextSize = 12;
                    this.nonZALSALINContent.Gravity = GravityFlags.Center;                
                    relative.AddView(this.nonZALSALINContent);

                    // The timer is set up while disabled and started only after its handler is
                    // attached. It fires on a thread-pool thread 5000 ms later.
                    this._timer = new System.Timers.Timer();
                    this._timer.Enabled = false;
                    this._timer.Interval = 5000;
                    this._timer.Elapsed += this.RefreshViewData;
                    this._timer.Enabled = true;
                  
                }
            }
            catch (Exception e)
            {
                LogAppException.Add(ZaldeLioConstants.Home, e, "WebViewActivity - Common used by many modules");
            }

        }

        /// <summary>
        /// Hides the notice once. The timer repeats by default, so it is disabled first, and the
        /// view change is sent to the UI thread because views cannot be changed from the timer
        /// thread.
        /// </summary>
        private void RefreshViewData(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                
                this._timer.Enabled = false;
                this.RunOnUiThread(() =>
                {
                    nonZALSALINContent.Visibility = ViewStates.Invisible;
                });
              
            }
            catch (Exception)
            {
              
            }
        }
    }

    /// <summary>
    /// Attached only for go.usa.gov pages. It tags navigations to the site's own pages with a
    /// referrer query.
    /// </summary>
    public class WebViewActivityClient : WebViewClient
    {

        Context context;

        public WebViewActivityClient(Context current)
        {
            this.context = current;
        }

        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            try
            {
                string strNewURL = request.Url.ToString();
                if (strNewURL.StartsWith("https://www.zalsalin.edu"))
                {
                    strNewURL = strNewURL + "?referrer=zaldelio";
                }

                view.LoadUrl(strNewURL);
                return false;
            }
            catch (Exception e)
            {
                LogAppException.Add(ZaldeLioConstants.News, e, "WebViewActivityClient - Handle RedirectURL ShouldOverrideUrlLoading");
            }
            return false;
        }

    }
}
