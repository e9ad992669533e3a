/*
 * Shows one News article, ACQuipedia article, Glossary term or plain push message in a WebView,
 * with back, share and read-aloud buttons laid over the top of the layout. OnCreate reads the
 * intent extras and reparses push-notification title and body to pick the module. It then loads
 * the item from the shared view models (locally, over REST or from notification text) and builds
 * or reuses an HTML string in AllInOne before loading it. The loaded item, AllInOne and the share
 * fields stay in instance fields that the click handlers read later. Speech state lives in static
 * fields on ZaldeLioConstants, so each back handler stops the shared speaker and resets the play
 * icon before finishing.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Content;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;
using Android.Views;
using Android.Widget;
using System.IO;
using Android.Graphics;
using Android.Util;
using Android.Webkit;
using Android.Graphics.Drawables;
using System.Text.RegularExpressions;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// NoHistory keeps this activity out of the back stack, so once the user moves to another
    /// activity this screen is finished rather than resumed.
    /// </summary>
    [Activity(NoHistory = true, Label = "DetailViewActivity", HardwareAccelerated = true, Theme = "@style/ZALSALINTheme")]
    public class DetailViewActivity : Activity
    {
        /// <summary>
        /// Module is matched with Contains against the ZaldeLioConstants module names to choose
        /// both the loading branch in OnCreate and the speech branch in Ttsbutton_Click.
        /// </summary>
        string Module;
        AnimationDrawable _ttsDrawable;
        string ID;
        /// <summary>
        /// Tracks whether a read-aloud was started from this screen; Ttsbutton_Click uses it
        /// together with ZaldeLioConstants.SpeechSentences to decide between stopping and starting.
        /// </summary>
        bool IsPlaying;
        ImageButton ttsbutton;
        TextView author;
        /// <summary>
        /// Starts as an empty NewsItem, so Ttsbutton_Click's null check passes for every module;
        /// OnCreate replaces it with the looked-up news item, which can be null.
        /// </summary>
        NewsItem n = new NewsItem();
        string IsItNotification = string.Empty;
        /// <summary>
        /// Holds the HTML handed to the WebView; it is either built from templates with placeholder
        /// tokens or taken from the item's own AllInOne, and is then patched by string
        /// replacements.
        /// </summary>
        string AllInOne = string.Empty;
        Acquipedia ACQItem;
        Glossary GlItem;
        string ArticleTitle;
        /// <summary>
        /// Filled from the loaded item's PageUrl, or from the push title when no news item is
        /// found; Share_Click appends the share markers to it.
        /// </summary>
        string ShareURL = string.Empty;
        string ShareTitle = string.Empty;
        /// <summary>
        /// Set to the newest instance in OnCreate and returned by getInstance; nothing in this
        /// class clears it.
        /// </summary>
        static DetailViewActivity detailViewActivity;
        TextView pagetitle;

        /// <summary>
        /// Because OnCreate is async void, Android regains control at the first await; the
        /// remaining setup, including loading the WebView, resumes afterwards on the UI thread
        /// while still inside the outer try.
        /// </summary>
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            try
            {
                TextView pageTag = new TextView(this);
                pagetitle = new TextView(this);

                string Tag = string.Empty;
                ArticleTitle = string.Empty;

                List<NewsFilterItem> NewsChannel = new List<NewsFilterItem>();
                SetContentView(Resource.Layout.DetailView);
                // Module falls back to an empty string so the later ToLower and Contains calls
                // cannot fail on a missing extra.
                Module = Intent.GetStringExtra("Module");
                if (Module == null)
                {
                    Module = "";
                }
                string NewsType = string.Empty;
                NewsType = Intent.GetStringExtra("NewsType");
                string strTitle = Intent.GetStringExtra("title");
                string strBody = Intent.GetStringExtra("body");
                ID = Intent.GetStringExtra("ID");
                string imageUrl = Intent.GetStringExtra("imageUrl");
                string PostedBy = string.Empty;
                detailViewActivity = this;
                List<NewsItem> items = new List<NewsItem>();

                if (strTitle != null)
                {
                    // Push titles that mention news are treated as a News notification whose body
                    // carries the article text followed by a "- By" author suffix.
                    if (strTitle.Trim().ToLower().Contains("news/blogs") || strTitle.Trim().ToLower().Contains("news"))
                    {
                        try
                        {
                            if (Intent.HasExtra("body"))
                            {
                                // Splits the author off the body at the last "- By". For "Text -
                                // By Staff", pos is 5, PostedBy takes everything from index 10
                                // ("Staff") and strBody becomes "Text". If the marker is missing,
                                // pos is -1 and the second Substring gets a negative length and
                                // throws. The catch then logs it and Module is left unchanged.
                                int pos = strBody.LastIndexOf("- By");
                                PostedBy = strBody.Substring(pos + 5, strBody.Length - (pos + 5));
                                strBody = strBody.Substring(0, pos).Trim();
                                Module = "News";
                                // The channel name is whatever precedes "news/blogs" in the title.
                                // For "PMT News/Blogs" the match is at 4 and Substring(0, 3) gives
                                // "PMT", the minus one dropping the separating space. A title that
                                // starts with "news/blogs" (index 0) leaves NewsType unchanged.
                                if (strTitle.ToLower().LastIndexOf("news/blogs") > 0)
                                {
                                    NewsType = strTitle.Substring(0, strTitle.ToLower().LastIndexOf("news/blogs") - 1);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogAppException.Add(ZaldeLioConstants.News, ex, "DetailViewActivity - Parse New/Blogs Push Notification Reced");
                        }
                    }
                    else if (strTitle.Trim().ToLower().Contains("acquipedia") && Module.ToLower() != "news")
                    {
                        Module = ZaldeLioConstants.ACQuipedia;
                    }
                }

                ttsbutton = new ImageButton(this);
                // Buttons are placed in pixels from the right edge using density. At 1080 px wide
                // and density 3, the read-aloud button sits at x = 900 and Share below at 1080 -
                // 300 = 780, so Share is left of it.
                ttsbutton.SetX(Resources.DisplayMetrics.WidthPixels - 60 * Resources.DisplayMetrics.Density);
                ttsbutton.SetY(0 * Resources.DisplayMetrics.Density);
                ttsbutton.SetMaxHeight(30);
                ttsbutton.SetMaxWidth(30);
                ttsbutton.SetImageResource(Resource.Drawable.TL_R_TTS_Play);
                ttsbutton.SetBackgroundColor(Color.Transparent);
                ttsbutton.Click += Ttsbutton_Click;
                ttsbutton.Id = 12345678;

                ImageButton Share = new ImageButton(this);
                Share.SetX(Resources.DisplayMetrics.WidthPixels - 100 * Resources.DisplayMetrics.Density);
                Share.SetY(0 * Resources.DisplayMetrics.Density);
                Share.SetMaxHeight(30);
                Share.SetMaxWidth(30);
                Share.SetBackgroundColor(Color.Transparent);
                Share.SetImageResource(Resource.Drawable.TL_R_Share);
                Share.Click += Share_Click;

                #region Page Title Settings
                pagetitle.SetTextColor(Color.Black);

                pagetitle.SetX(0 * Resources.DisplayMetrics.Density);
                pagetitle.SetY(10 * Resources.DisplayMetrics.Density);
                pagetitle.SetWidth(Resources.DisplayMetrics.WidthPixels);
                pagetitle.TextSize = 15;
                pagetitle.Gravity = GravityFlags.Center;
                pagetitle.SetTypeface(null, TypefaceStyle.Bold);
                #endregion Page Title Settings
                ImageButton backbutton = new ImageButton(this);
                backbutton.SetX(0 * Resources.DisplayMetrics.Density);
                backbutton.SetY(0 * Resources.DisplayMetrics.Density);
                backbutton.SetMaxHeight(28);
                backbutton.SetMaxWidth(28);
                backbutton.SetBackgroundColor(Color.Transparent);
                backbutton.SetImageResource(Resource.Drawable.Back_ZALSALIN);
                backbutton.Click += Back_Click;

                ttsbutton.Visibility = ViewStates.Visible;
                Share.Visibility = ViewStates.Visible;

                // News branch: pick a page title from the channel, load the item by ID or from
                // notification text, then build the HTML with an embedded image and badge.
                if (Module.Contains(ZaldeLioConstants.News))
                {
                    #region News
                    if (NewsType.ToLower().Contains("zalsalin news"))
                    {
                        pagetitle.Text = "ZALSALIN News Article";
                    }
                    else if (NewsType != string.Empty)
                    {
                        pagetitle.Text = NewsType + " Blog";
                    }
                    else
                    {
                        pagetitle.Text = "News";
                    }

                    // With an ID the item comes from local storage by ID, title and channel.
                    // Without one, a push with title and channel resolves the channel filter and
                    // asks the view model to find the article that matches the notification body.
                    if (!String.IsNullOrEmpty(ID) && NewsType != "")
                    {
                        try
                        {
                            if (ZaldeLioConstants.newsVM == null)
                            {
                                ZaldeLioConstants.newsVM = new NewsViewModel(ZaldeLioConstants.DBPath);
                            }
                            n = ZaldeLioConstants.newsVM.GetItemByIDandTag(ID, strTitle, NewsType); ;
                        }
                        catch (Exception ex)
                        {
                            LogAppException.Add(ZaldeLioConstants.News, ex, "DetailViewActivity - OnCreate - Get News - GetItemByIDandTag");
                        }
                    }
                    else if (strTitle != "" && NewsType != "")
                    {
                        IsItNotification = "true";
                        if (ZaldeLioConstants.newsFiltersVM == null)
                        {
                            ZaldeLioConstants.newsFiltersVM = new NewsFiltersViewModel(ZaldeLioConstants.DBPath);
                        }
                        NewsChannel.Add(ZaldeLioConstants.newsFiltersVM.GetNewsFilterByChannelTitle(NewsType));
                        if (ZaldeLioConstants.newsVM == null)
                        {
                            ZaldeLioConstants.newsVM = new NewsViewModel(ZaldeLioConstants.DBPath);
                        }
                        n = await ZaldeLioConstants.newsVM.GetNotificationNews(strBody, NewsChannel);


                    }
                    // No item and no channel: only the push title is available, so it becomes both
                    // the share URL and the article title, and sharing is hidden.
                    if (n == null && NewsType == "")
                    {
                        ShareURL = strTitle;
                        ArticleTitle = strTitle;
                        IsItNotification = "true";
                        Share.Visibility = ViewStates.Invisible;
                    }
                    if (n != null)
                    {
                        ShareURL = n.PageUrl;
                        ShareTitle = n.Title;


                        GA.FBSetScreenEvent(GA.ZALSALINNews, Tag, GA.EventActionClick, ArticleTitle);
                        AllInOne = n.AllInOne;

                        // An item without a body triggers a second fetch through
                        // GetMissingNotificationNews. The channel filter is resolved here if the
                        // ID path skipped it, and the channel name is non-empty.
                        if (String.IsNullOrEmpty(n.PageBody))
                        {
                            Share.Visibility = ViewStates.Invisible;
                            n.AllInOne = "Content is not available at this time. Please try again later!";

                            if (ZaldeLioConstants.newsVM == null)
                            {
                                ZaldeLioConstants.newsVM = new NewsViewModel(ZaldeLioConstants.DBPath);
                            }
                            if (NewsChannel.Count == 0 && NewsType != "")
                            {
                                if (ZaldeLioConstants.newsFiltersVM == null)
                                {
                                    ZaldeLioConstants.newsFiltersVM = new NewsFiltersViewModel(ZaldeLioConstants.DBPath);
                                }
                                NewsChannel.Add(ZaldeLioConstants.newsFiltersVM.GetNewsFilterByChannelTitle(NewsType));
                            }
                            n = await ZaldeLioConstants.newsVM.GetMissingNotificationNews(strBody, NewsChannel);

                            if (!String.IsNullOrEmpty(n.PageBody))
                            {
                                AllInOne = n.AllInOne;
                            }
                            else
                            {
                                AllInOne = "Redirecting to ACADEMY.EXAMPLE!";
                                string url = NewsChannel[0].RESTURL.Substring(0, NewsChannel[0].RESTURL.IndexOf("_api"));
                                if (!url.ToLower().Contains("news"))
                                {
                                    url = url + "blog";
                                }
                                url = url + "?referrer=zaldelio";
                                try
                                {
                                    Intent intent = new Intent(Android.App.Application.Context, typeof(WebViewActivity));
                                    intent.PutExtra("URL", url);
                                    intent.PutExtra("GoHome", "true");
                                    StartActivity(intent);
                                }
                                catch (Exception)
                                {
                                }
                                Share.Visibility = ViewStates.Invisible;
                            }

                        }
                        else if (string.IsNullOrEmpty(n.AllInOne))
                        {
                            AllInOne = "<font face='Verdana' size='5'><b>" + n.Title + "</b></font></br></br>";
                            AllInOne += "<div style='position: relative; width: 100%;'>";
                            AllInOne += "<img align='center' width='[ImageWidth_Placeholder]' alt='" + n.Title + "' src='[IMAGE_PlaceHolder]'/><div style='position:absolute;top:-60px; right: 0; width:104px; height:104px; border-radius: 100%; background-color:rgba([BadgeColor])'><p style= 'width: 104px; margin: 16px 0 0 0; padding: 0; line-height: 60pt; verticle-align:center; text-align: center; font-family: Arial; font-size: 24pt; font-weight: bold; color: white;'>[BadgeText]</p></div></div></br></br>";
                            if (!string.IsNullOrEmpty(n.AuthorLine))
                            {
                                AllInOne += "<font face='Verdana' size='3'><b>Written By : " + n.AuthorLine + "  |  </b></font>";
                            }

                            AllInOne += "<font face='Verdana' size='3'><b> " + n.PublishDate + "</b></font></br></br><font face='Verdana' size='4'>" + n.PageBody + " </br></font>";

                        }
                        // A bundled placeholder image is encoded to PNG bytes so the later Base64
                        // step always has data to embed.
                        if (n.NewsImage == null)
                        {
                            n.NewsImage = DrawableByNameToByteArray(Resource.Drawable.IC_NewsDetailPlaceholder);
                        }
                        Share.Visibility = ViewStates.Visible;

                        // The order matters. The width token is filled first and SetBadge fills
                        // colour and text, while the style replacements that follow shrink the
                        // badge from 104 px to 34 px. The offset goes from -60 px to -17 px and
                        // the font from 24 pt to 8 pt. These Replace calls only take effect where
                        // AllInOne contains exactly the template text.
                        AllInOne = AllInOne.Replace("[ImageWidth_Placeholder]", "100%");
                        SetBadge();
                        AllInOne = AllInOne.Replace("<div style='position:absolute;top:-60px; right: 0; width:104px; height:104px; border-radius: 100%;", "<div style='position:absolute;top:-17px;right:0;width:34px;height:34px;border-radius:100%;");
                        AllInOne = AllInOne.Replace("<p style= 'width: 104px; margin: 16px 0 0 0; padding: 0; line-height: 60pt;", "<p style= 'width: 34px; margin: 13px 0 0 0; padding: 0; line-height: 7pt;");
                        AllInOne = AllInOne.Replace("font-size: 24pt; font-weight: bold;", "font-size: 8pt; font-weight: bold;");

                        // The image is embedded as a PNG data URI so the WebView shows it without
                        // fetching anything.
                        string base64 = Base64.EncodeToString(n.NewsImage, Base64Flags.Default);

                        string htmlString = "data:image/png;base64," + base64;

                        AllInOne = AllInOne.Replace("[IMAGE_PlaceHolder]", htmlString);

                    }
                    #endregion
                }
                else if (Module.Contains(ZaldeLioConstants.ACQuipedia))
                {
                    GA.FBSetScreenEvent(GA.ZALSALINResource, GA.ZALSALINAcquipedia, GA.EventActionClick, ArticleTitle);
                    ACQItem = new Acquipedia();
                    pagetitle.Text = ZaldeLioConstants.ACQuipedia + " Article";
                    try
                    {
                        if (ZaldeLioConstants.acquipediaVM == null)
                        {
                            ZaldeLioConstants.acquipediaVM = new AcquipediaViewModel(ZaldeLioConstants.DBPath);
                        }
                        // Local lookup first. A missing item, or one without a primary functional
                        // area, is refetched over REST unless airplane mode is on. Without an ID,
                        // a push title makes the view model match an article from the notification
                        // body.
                        if (ID != string.Empty && ID != null)
                        {
                            ACQItem = ZaldeLioConstants.acquipediaVM.GetItemByAID(ID);
                            if (ACQItem == null || string.IsNullOrEmpty(ACQItem.PrimaryFunctionalArea))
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
                            ACQItem = ZaldeLioConstants.acquipediaVM.GetNotificationArticle(strBody);
                        }

                        if (ACQItem != null)
                        {

                            if (string.IsNullOrEmpty(ACQItem.AllInOne))
                            {
                                AllInOne = "<font face='Verdana' size='5'><b>" + ACQItem.Title + "</b></font></br></br></br><font face='Verdana' size='3.5'><b>Primary Functional Area : " + ACQItem.PrimaryFunctionalArea + "</b></font></br></br></br><font face='Verdana' size='4'>" + ACQItem.RichtextPageBody + " </br></br></br></font>";
                            }
                            else
                            {
                                AllInOne = ACQItem.AllInOne;
                            }
                            // Items without a stored page URL get one built from the ACQuipedia
                            // base URL and the numeric ID, so sharing always has a link when an
                            // item was found.
                            if (string.IsNullOrEmpty(ACQItem.PageUrl))
                            {
                                ACQItem.PageUrl = Constants.ACQURL + ACQItem.ID.ToString();
                            }

                            ShareURL = ACQItem.PageUrl;
                            ShareTitle = ACQItem.Title;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogAppException.Add(ZaldeLioConstants.ACQuipedia, ex, "DetailViewActivity - OnCreate - Get ACQuipedia Article");
                    }
                }
                else if (Module.Contains(ZaldeLioConstants.Glossary))
                {
                    GA.FBSetScreenEvent(GA.ZALSALINResource, GA.ZALSALINGlossary, GA.EventActionClick, ArticleTitle);
                    pagetitle.Text = ZaldeLioConstants.Glossary + " Term";
                    GlItem = new Glossary();
                    if (ZaldeLioConstants.glossaryVM == null)
                    {
                        ZaldeLioConstants.glossaryVM = new GlossaryViewModel(ZaldeLioConstants.DBPath);
                    }
                    try
                    {

                        // Same local-then-REST fallback as ACQuipedia, keyed on an empty rich-text
                        // body. Without an ID, GlItem stays the fresh Glossary object, which is
                        // non-null, so HTML is still built from its properties.
                        if (ID != string.Empty && ID != null)
                        {
                            GlItem = ZaldeLioConstants.glossaryVM.GetItemByPID(ID);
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
                            if (string.IsNullOrEmpty(GlItem.AllInOne))
                            {
                                AllInOne = "<font face='Verdana' size='5'><b>" + GlItem.Title + "</b></font></br></br><font face='Verdana' size='4'>" + GlItem.RichtextPageBody + " </br></br></br></font>";
                            }
                            else
                            {
                                AllInOne = GlItem.AllInOne;
                            }
                            if (string.IsNullOrEmpty(GlItem.PageUrl))
                            {
                                GlItem.PageUrl = Constants.GlossaryURL + GlItem.ID.ToString();
                            }
                            ShareURL = GlItem.PageUrl;
                            ShareTitle = GlItem.Title;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogAppException.Add(ZaldeLioConstants.Glossary, ex, "DetailViewActivity - OnCreate - Get Glossary Term??????");
                    }
                }
                else
                {
                    // Other pushes, such as operating status or announcements, have no stored
                    // item. The body text is shown as a bold heading and read-aloud is hidden.
                    ArticleTitle = strBody;
                    AllInOne = "<font face='Verdana' size='5'><b>" + ArticleTitle + "</b></font></br></br>";
                    ttsbutton.Visibility = ViewStates.Invisible;
                    if (author != null)
                    {
                        author.Text = "";
                    }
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

                // The page is loaded with a null base URL, so root-relative links are rewritten to
                // absolute site links to keep them working.
                AllInOne = AllInOne.Replace("href=\"/", "href=\"https://www.academy.example/");
                RelativeLayout detailLayout = FindViewById<RelativeLayout>(Resource.Id.relativeLayout1);


                // Views added later are drawn above earlier ones in this RelativeLayout, so the
                // back button ends up on top.
                detailLayout.AddView(Share);
                detailLayout.AddView(pagetitle);
                detailLayout.AddView(ttsbutton);
                detailLayout.AddView(backbutton);

                Android.Webkit.WebView webview = FindViewById<Android.Webkit.WebView>(Resource.Id.zalsalinWebView);
                // JavaScript stays off in the article view. Pinch zoom is enabled without
                // on-screen zoom buttons, and the minimum height leaves 200 dp of the screen for
                // the header.
                webview.Settings.JavaScriptEnabled = false;
                webview.Settings.JavaScriptCanOpenWindowsAutomatically = true;
                webview.SetMinimumHeight((int)(Resources.DisplayMetrics.HeightPixels - 200 * Resources.DisplayMetrics.Density));
                webview.SetWebViewClient(new ZALSALINRichTextClient(this));
                webview.Settings.BuiltInZoomControls = true;
                webview.Settings.DisplayZoomControls = false;
                webview.LoadDataWithBaseURL(null, AllInOne, "text/html", "utf-8", null);

                // Stores this activity in a shared static field for code outside this class.
                ZaldeLioConstants.TTSActivityInstance = this;
            }
            catch (Exception ex)
            {
                // Any failure during setup is logged and the activity stays open with whatever
                // views and content were prepared before the exception.
                LogAppException.Add("NewsDetailView", ex, "DetailViewActivity - OnCreate");
            }
        }
        /// <summary>
        /// Fills the badge from the news tag. Known tags map to their own colour, and other tags
        /// use the red constant. For "zalsalin news" only the text token is cleared.
        /// </summary>
        private void SetBadge()
        {
            string strBadgeColor = string.Empty;

            if (n.Tag.ToLower() != "zalsalin news")
            {
                if (n.Tag.ToLower() == "con")
                {
                    strBadgeColor = ZaldeLioConstants.strCONBadgeColor;
                }
                else if (n.Tag.ToLower() == "pmt")
                {
                    strBadgeColor = ZaldeLioConstants.strPMTBadgeColor;
                }
                else if (n.Tag.ToLower() == "log")
                {
                    strBadgeColor = ZaldeLioConstants.strLOGBadgeColor;
                }
                else
                {
                    strBadgeColor = ZaldeLioConstants.strZALSALINRedColor;
                }
                AllInOne = AllInOne.Replace("[BadgeColor]", strBadgeColor);
                // The badge shows the tag with its stored casing, while the colour lookup compares
                // lowercased. A tag "PMT" gets strPMTBadgeColor and the text "PMT".
                AllInOne = AllInOne.Replace("[BadgeText]", n.Tag);
            }
            else
            {
                AllInOne = AllInOne.Replace("[BadgeText]", "");
            }
        }
        /// <summary>
        /// Turns a drawable resource into PNG bytes. The cast requires a BitmapDrawable, and the
        /// bitmap is copied as ARGB_8888 before compressing. PNG is lossless, so the quality value
        /// 100 has no effect on the output.
        /// </summary>
        public byte[] DrawableByNameToByteArray(int drawablefileName)
        {
            Context ctx = Application.Context;
            using (var drawable = ctx.GetDrawable(drawablefileName))
            using (Bitmap bmp = ((BitmapDrawable)drawable).Bitmap.Copy(Bitmap.Config.Argb8888, false))
            {
                var ms = new MemoryStream();
                bmp.Compress(Bitmap.CompressFormat.Png, 100, ms);
                // The stream already holds the compressed PNG, so recycling the copied bitmap
                // before ToArray loses nothing.
                bmp.Recycle();
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Mirrors Back_Click: stops the shared speaker, resets the play icon and leaves with the
        /// left-slide animation, which must be set right after Finish to apply.
        /// </summary>
        private void globalsettings_Click(object sender, EventArgs e)
        {
            if (ZaldeLioConstants.speaker != null)
            {
                ZaldeLioConstants.speaker.Stop();
                IsPlaying = false;
                ZaldeLioConstants.IsSpeechUtterancePaused = true;
                ttsbutton.SetImageResource(Resource.Drawable.TL_R_TTS_Play);
            }
            Finish();
            OverridePendingTransition(Resource.Animation.Left_In, Resource.Animation.Left_Out);
        }
        private void Share_Click(object sender, EventArgs e)
        {
            // The share markers must come before any fragment. "a#b" becomes
            // "a?shared=zaldelio&referrer=zaldelio#b", an existing query gets "&...", and otherwise
            // "?..." is appended.
            if (ShareURL.Contains("#"))
            {
                ShareURL = ShareURL.Replace("#", "?shared=zaldelio&referrer=zaldelio#");
            }
            else if (ShareURL.Contains("?"))
            {
                ShareURL = ShareURL + "&shared=zaldelio&referrer=zaldelio";
            }
            else
            {
                ShareURL = ShareURL + "?shared=zaldelio&referrer=zaldelio";
            }
            // Plain-text share through the system chooser. The text is "Take a look at this
            // activity in ZALSALIN : " followed by the title and the marked URL, and the subject
            // uses the visible page title.
            var intent = new Intent(Intent.ActionSend);
            intent.SetType("text/plain");

            string custmsg = "Take a look at this activity in ZALSALIN : " + ShareTitle + " " + ShareURL;
            intent.PutExtra(Intent.ExtraSubject, "ZALSALIN App shared " + pagetitle.Text);
            intent.PutExtra(Intent.ExtraText, custmsg);

            this.StartActivity(Intent.CreateChooser(intent, "Share URL"));
        }
        private void Back_Click(object sender, EventArgs e)
        {
            if (ZaldeLioConstants.speaker != null)
            {
                ZaldeLioConstants.speaker.Stop();
                IsPlaying = false;
                ZaldeLioConstants.IsSpeechUtterancePaused = true;
                ttsbutton.SetImageResource(Resource.Drawable.TL_R_TTS_Play);
            }
            Finish();
            OverridePendingTransition(Resource.Animation.Left_In, Resource.Animation.Left_Out);
        }
        /// <summary>
        /// Toggles read-aloud. A tap while playing stops the shared speaker and restores the play
        /// icon; otherwise it starts the animated icon and speaks text built from whichever item
        /// the module selected.
        /// </summary>
        private void Ttsbutton_Click(object sender, EventArgs e)
        {
            TextToSpeechImplementation pr = new TextToSpeechImplementation();
            if (n != null)
            {
                // Reading that ended by itself has cleared the sentences: the tap reads again.
                if (IsPlaying && ZaldeLioConstants.SpeechSentences != null)
                {
                    pr = null;
                    IsPlaying = false;
                    ZaldeLioConstants.speaker?.Stop();
                    ZaldeLioConstants.IsSpeechUtterancePaused = true;
                    ttsbutton.SetImageResource(Resource.Drawable.TL_R_TTS_Play);
                }
                else
                {
                    IsPlaying = true;
                    ZaldeLioConstants.IsSpeechUtterancePaused = false;
                    // The animated drawable is started explicitly; it keeps running until a stop
                    // path swaps the icon back to the static play image.
                    _ttsDrawable = (AnimationDrawable)Resources.GetDrawable(Resource.Drawable.TTSPlay_animated);
                    ttsbutton.SetImageDrawable(_ttsDrawable);
                    _ttsDrawable.Start();

                    if (Module.Contains(ZaldeLioConstants.News))
                    {
                        NewsItem n1 = n;
                        if (n.PageBody != "")
                        {
                            // The non-greedy pattern removes each tag separately, so "<b>Hi</b>
                            // there" becomes "Hi there". The brand name is replaced with spaced
                            // letters, and only lowercase "dod" is replaced because Replace is
                            // case-sensitive.
                            string strTitle = Regex.Replace(n1.Title, "<.*?>", string.Empty);
                            strTitle = strTitle.Replace("ZALSALIN", "D A U").Replace("dod", "D O D");

                            if (!string.IsNullOrEmpty(n1.AuthorLine))
                            {
                                strTitle = strTitle + Regex.Replace(" Written By " + n1.AuthorLine, "<.*?>", string.Empty).Replace("ZALSALIN", "D A U").Replace("dod", "D O D");
                            }

                            // Title, optional author line, date and body are joined without
                            // separators, except for the leading space before "Written By".
                            strTitle = strTitle + Regex.Replace(n1.PublishDate, "<.*?>", string.Empty)
                                + Regex.Replace(n1.PageBody, "<.*?>", string.Empty).Replace("ZALSALIN", "D A U").Replace("dod", "D O D");
                            ZaldeLioConstants.speaker = pr.Speak(strTitle);
                        }
                    }
                    else if (Module.Contains(ZaldeLioConstants.ACQuipedia))
                    {
                        if (ACQItem != null)
                        {
                            string strTTSBody = Regex.Replace(ACQItem.Title, "<.*?>", string.Empty);
                            strTTSBody = strTTSBody.Replace("ZALSALIN", "D A U").Replace("dod", "D O D");
                            strTTSBody = strTTSBody + Regex.Replace("Primary Functional Area: " + ACQItem.PrimaryFunctionalArea, " <.*?>", string.Empty).Replace("ZALSALIN", "D A U").Replace("dod", "D O D");
                            // TTSPageBody is appended without tag stripping. Afterwards tabs,
                            // dollar signs and parentheses are removed from the whole string
                            // before speaking.
                            strTTSBody = strTTSBody + ACQItem.TTSPageBody;
                            strTTSBody = strTTSBody.Replace("\t", "");
                            strTTSBody = strTTSBody.Replace("$", "");
                            strTTSBody = strTTSBody.Replace("(", "");
                            strTTSBody = strTTSBody.Replace(")", "");
                            ZaldeLioConstants.speaker = pr.Speak(strTTSBody);
                        }
                    }
                    else if (Module.Contains(ZaldeLioConstants.Glossary))
                    {
                        if (GlItem != null)
                        {
                            string strTTSBody = Regex.Replace(GlItem.Title, "<.*?>", string.Empty);
                            strTTSBody = strTTSBody.Replace("ZALSALIN", "D A U").Replace("dod", "D O D");
                            strTTSBody = strTTSBody + GlItem.TTSPageBody;

                            ZaldeLioConstants.speaker = pr.Speak(strTTSBody);
                        }
                    }
                    else
                    {
                        // Generic messages speak ArticleTitle, which OnCreate set from the push
                        // body.
                        string strtts = Regex.Replace(ArticleTitle, "<.*?>", string.Empty);
                        strtts = strtts.Replace("ZALSALIN", "D A U").Replace("dod", "D O D");
                        ZaldeLioConstants.speaker = pr.Speak(strtts);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the instance most recently stored by OnCreate, or null before any has been
        /// created.
        /// </summary>
        public static DetailViewActivity getInstance()
        {
            return detailViewActivity;
        }

        /// <summary>
        /// Replaces the default back handling: speech is stopped and the activity finishes itself
        /// with the left-slide animation instead of calling the base method.
        /// </summary>
        public override void OnBackPressed()
        {
            if (ZaldeLioConstants.speaker != null)
            {
                ZaldeLioConstants.speaker.Stop();
                IsPlaying = false;
                ZaldeLioConstants.IsSpeechUtterancePaused = true;
                ttsbutton.SetImageResource(Resource.Drawable.TL_R_TTS_Play);
            }
            Finish();
            OverridePendingTransition(Resource.Animation.Left_In, Resource.Animation.Left_Out);
        }

        /// <summary>
        /// Its signature suits a dialog button handler. It opens the public news page in
        /// WebViewActivity, without the GoHome extra that the redirect in OnCreate sets.
        /// </summary>
        private void OpenNewsInBrowser(object sender, DialogClickEventArgs e)
        {
            Intent intent = new Intent(Android.App.Application.Context, typeof(WebViewActivity));
            string url = string.Empty;
            url = "https://www.academy.example/news";
            intent.PutExtra("URL", url);
            StartActivity(intent);
        }
    }
}
