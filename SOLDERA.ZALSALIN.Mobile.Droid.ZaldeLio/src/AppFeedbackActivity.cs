/*
 * Shows a feedback page. It adds a close button that slides the page out, then picks stored
 * feedback HTML by record count and loads it into a WebView with JavaScript on. The WebView's
 * client is a MailToWebView that gets the app version string. Failures while building the page are
 * logged, and an analytics failure is ignored.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    [Activity(Label = "AppFeedbackActivity", Theme = "@style/ZALSALINTheme", HardwareAccelerated = true)]
    public class AppFeedbackActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            string url = Intent.GetStringExtra("URL");

            SetContentView(Resource.Layout.AppFeedbackActivity);

            ImageButton imageButtonExit = new ImageButton(this);
            imageButtonExit.SetY(0);
            imageButtonExit.SetMaxHeight(32);
            imageButtonExit.SetMaxWidth(32);
            imageButtonExit.SetBackgroundColor(Color.Transparent);
            // OverridePendingTransition is called right after Finish, so the slide animation
            // applies to this page closing.
            imageButtonExit.Click += delegate
            {
                Finish();
                OverridePendingTransition(Resource.Animation.slide_in_left, Resource.Animation.slide_out_right);
            };
            imageButtonExit.SetX(this.Resources.DisplayMetrics.WidthPixels - (60 * this.Resources.DisplayMetrics.Density));
            imageButtonExit.SetImageResource(Resource.Drawable.close);

            try
            {
                #region Asserts
                AppFeedback af = new AppFeedback();
                List<AppFeedback> _appFeedback = new List<AppFeedback>();
                if (ZaldeLioConstants.appFeedbackVM == null)
                {
                    ZaldeLioConstants.appFeedbackVM = new AppFeedbackViewModel(ZaldeLioConstants.DBPath);
                }
                // Read Database
                _appFeedback = ZaldeLioConstants.appFeedbackVM.GetAllCurrentItems();

                string html = string.Empty;
                // With exactly one record, font sizes of 250% and 300% are cut to 150% and the iOS
                // title is swapped for the Android one.
                if (_appFeedback != null && _appFeedback.Count == 1)
                {
                    af = _appFeedback[0];
                    if (af != null)
                    {
                        html = af.Content.Replace("250%", "150%").Replace("300%", "150%").Replace("ZALSALIN App (iOS) Feedback", "ZALSALIN_App_(Android)_Feedback");
                    }
                }
                else if (_appFeedback != null && _appFeedback.Count > 1)
                {
                    af = _appFeedback[1];
                    if (af != null)
                    {
                        html = af.Content;
                    }
                }

                WebView webview = new WebView(this);
                webview.Settings.JavaScriptEnabled = true;

                // These offsets are raw pixels, not scaled by density, so the page starts 150 px
                // down below the close button.
                webview.SetX(10);
                webview.SetY(150);

                webview.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

                webview.SetMinimumHeight((int)(this.Resources.DisplayMetrics.HeightPixels - 200 * this.Resources.DisplayMetrics.Density));
                if (!string.IsNullOrEmpty(html))
                {
                    // Applies the same newline and paragraph-break preprocessing as the about
                    // page, loaded as UTF-8 with no base URL.
                    webview.LoadData(html.Replace('\n', ' ').Replace("<p ", "<br/><p "),
                                      "text/html; charset=utf-8", "utf-8");
                }

                // For example, version "1.2.3" becomes " v1.2.3", with a leading space and "v".
                string currentAppVersion = " v" + this.PackageManager.GetPackageInfo(this.PackageName, 0).VersionName;
                webview.SetWebViewClient(new MailToWebView(this, currentAppVersion));
                RelativeLayout relativeLayoutSubmitFeedbackContent = FindViewById<RelativeLayout>(Resource.Id.relativeLayoutSubmitFeedbackContent);
                // Both views are added only at the end of the try block, so an earlier exception
                // leaves the layout without the close button or the WebView.
                relativeLayoutSubmitFeedbackContent.AddView(imageButtonExit);
                relativeLayoutSubmitFeedbackContent.AddView(webview);

                #endregion
            }
            catch (Exception exp)
            {
                // Every failure in the block is logged under the Home constant with the same fixed
                // message, whichever step failed.
                LogAppException.Add(ZaldeLioConstants.Home, exp, "WebViewActivity - Common used by many modules");
            }
            // Kept in its own try so an analytics error cannot stop the page from opening.
            try
            {
                GA.FBSetScreenName(this, GA.ZALSALINSubmitFeedback);
            }
            catch
            {
            }
        }
    }
}
