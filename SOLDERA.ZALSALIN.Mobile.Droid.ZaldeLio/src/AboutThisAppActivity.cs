/*
 * Shows an about page. A title and close button are built in code, the app's version name is
 * shown, and the first stored about-app record's HTML is loaded into a WebView with JavaScript
 * off. A speaker button toggles reading that content aloud through text-to-speech. The speaker
 * object and the pause flag are static fields on ZaldeLioConstants, so closing the page or
 * pressing back stops whatever speech is stored there before the activity finishes.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    [Activity(Label = "AboutThisAppActivity", Theme = "@style/ZALSALINTheme", HardwareAccelerated = true)]
    public class AboutThisAppActivity : Activity
    {
        /// <summary>
        /// Replaced in OnCreate by the stored record, or an empty one; TtsButton_Click reads its
        /// Content.
        /// </summary>
        private AboutApp aboutApp = new AboutApp();
        AnimationDrawable _ttsDrawable;
        /// <summary>
        /// True from the tap that starts speech until a tap, close or back stops it; it picks which
        /// branch the next tap takes.
        /// </summary>
        bool IsPlaying;
        ImageButton ttsButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.AboutThisAppActivity);

            #region Custom ActionBar

            TextView textViewTitle = new TextView(this);
            textViewTitle.Text = "About this App";

            textViewTitle.SetTextColor(Color.Black);
            // Offsets are given in dp and scaled by density, e.g. 15 dp at density 2 gives 30 px.
            textViewTitle.SetY(15 * this.Resources.DisplayMetrics.Density);
            textViewTitle.SetWidth(this.Resources.DisplayMetrics.WidthPixels);
            textViewTitle.TextSize = 20;
            textViewTitle.Gravity = GravityFlags.Center;
            textViewTitle.SetTypeface(null, TypefaceStyle.Bold);

            ImageButton imageButtonExit = new ImageButton(this);
            // Places the button 60 dp left of the right edge, e.g. 1080 px wide at density 3 gives
            // 1080 - 180 = 900 px.
            imageButtonExit.SetX(this.Resources.DisplayMetrics.WidthPixels - (60 * this.Resources.DisplayMetrics.Density));
            imageButtonExit.SetY(0);
            imageButtonExit.SetMaxHeight(32);
            imageButtonExit.SetMaxWidth(32);
            imageButtonExit.SetBackgroundColor(Color.Transparent);
            imageButtonExit.SetImageResource(Resource.Drawable.close);
            imageButtonExit.Click += CloseButton_Click;

            RelativeLayout relativeLayoutAboutThisApp = this.FindViewById<RelativeLayout>(Resource.Id.relativeLayoutAboutThisApp);
            relativeLayoutAboutThisApp.AddView(textViewTitle);
            relativeLayoutAboutThisApp.AddView(imageButtonExit);

            #endregion

            TextView textViewVersion = FindViewById<TextView>(Resource.Id.textViewVersion);
            // Flag 0 asks the package manager for basic package info only, which includes the
            // version name.
            textViewVersion.Text = this.PackageManager.GetPackageInfo(this.PackageName, 0).VersionName;

            List<AboutApp> _aboutApp = new List<AboutApp>();
            // The view model is created once and kept in the shared static field, so later visits
            // reuse it.
            if(ZaldeLioConstants.aboutAppVM == null)
            {
                ZaldeLioConstants.aboutAppVM = new AboutAppViewModel(ZaldeLioConstants.DBPath);
            }
            _aboutApp = ZaldeLioConstants.aboutAppVM.GetAllCurrentItems();
            // Only the first stored item is shown; with none stored the page stays empty.
            aboutApp = _aboutApp.Count > 0 ? _aboutApp[0] : new AboutApp() { Content = "" };

            WebView webviewAboutThisApp = FindViewById<WebView>(Resource.Id.webviewAboutApp);
             webviewAboutThisApp.Settings.JavaScriptEnabled = false;

            // Screen height minus 200 dp, e.g. 1920 px at density 2 gives 1920 - 400 = 1520 px.
            webviewAboutThisApp.SetMinimumHeight((int)(this.Resources.DisplayMetrics.HeightPixels - 200 * this.Resources.DisplayMetrics.Density));
            // Newlines become spaces and each opening "<p " gets a line break in front of it,
            // which adds space between paragraphs.
            webviewAboutThisApp.LoadDataWithBaseURL(null, aboutApp.Content.Replace('\n', ' ').Replace("<p ", "<br/><p "), "text/html", "UTF-8", null);

            ttsButton = new ImageButton(this);
            // The speaker button sits 100 dp in from both the right and the bottom edge.
            ttsButton.SetX(this.Resources.DisplayMetrics.WidthPixels - (100 * this.Resources.DisplayMetrics.Density));
            ttsButton.SetY(this.Resources.DisplayMetrics.HeightPixels - (100 * this.Resources.DisplayMetrics.Density));
            ttsButton.SetMaxHeight(50);
            ttsButton.SetMaxWidth(50);
            ttsButton.SetImageResource(Resource.Drawable.speaker);
            ttsButton.SetBackgroundColor(Color.Transparent);
            ttsButton.Click += TtsButton_Click;
            ttsButton.Id = 123456789;

            RelativeLayout abouttAppContent = FindViewById<RelativeLayout>(Resource.Id.abouttAppContent);
            abouttAppContent.AddView(ttsButton);

            #region TTS Management
            ZaldeLioConstants.TTSActivityInstanceAboutApp = this;
            #endregion
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, so coming back to the page reports the screen again.
            GA.FBSetScreenName(this, GA.ZALSALINAboutApp);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            #region Close TTS
            // The speaker is a shared static field and may come from another screen. If nothing
            // has spoken yet it is null and the page just finishes.
            if(ZaldeLioConstants.speaker != null)
            {
                ZaldeLioConstants.speaker.Stop();
                IsPlaying = false;
                ZaldeLioConstants.IsSpeechUtterancePaused = true;
                ttsButton.SetImageResource(Resource.Drawable.speaker);
            }
            #endregion

            Finish();
        }

        private void TtsButton_Click(object sender, EventArgs e)
        {
            // A new instance is made on each tap, but only the start branch uses it.
            TextToSpeechImplementation tsi = new TextToSpeechImplementation();

            if (aboutApp != null)
            {
                // Reading that ended by itself has cleared the sentences: the tap reads again.
                if (IsPlaying == true && ZaldeLioConstants.SpeechSentences != null)
                {
                    tsi = null;
                    IsPlaying = false;
                    ZaldeLioConstants.IsSpeechUtterancePaused = true;
                    ZaldeLioConstants.speaker.Stop();
                    ttsButton.SetImageResource(Resource.Drawable.speaker);
                }
                else
                {
                    IsPlaying = true;
                    ZaldeLioConstants.IsSpeechUtterancePaused = false;
                    // While reading, the animated drawable replaces the speaker icon. Each stop
                    // path puts the static image back.
                    _ttsDrawable = (AnimationDrawable)Resources.GetDrawable(Resource.Animation.tts);
                    ttsButton.SetImageDrawable(_ttsDrawable);
                    _ttsDrawable.Start();

                    // Remove HTML tags
                    if (aboutApp != null && aboutApp.Content != null)
                    {
                        // The non-greedy pattern strips each tag on its own, e.g. "<p>Hi</p>"
                        // gives "Hi". Entities such as "&amp;" stay in the text.
                        string speech = System.Text.RegularExpressions.Regex.Replace(aboutApp.Content, "<.*?>", String.Empty);
                        // These replacements make the engine read the letters one by one instead
                        // of as a word.
                        speech = speech.Replace("ZALSALIN", "D A U");
                        speech = speech.Replace("dod", "D O D");
                        // Stored in the shared field so that close, back and the next tap can stop
                        // it.
                        ZaldeLioConstants.speaker = tsi.Speak(speech);
                    }
                }
            }
        }

        /// <summary>
        /// Does the same stop-and-reset as the close button, then finishes without calling the base
        /// handler.
        /// </summary>
        public override void OnBackPressed()
        {
            #region Close TTS
            if (ZaldeLioConstants.speaker != null)
            {
                ZaldeLioConstants.speaker.Stop();
                IsPlaying = false;
                ZaldeLioConstants.IsSpeechUtterancePaused = true;
                ttsButton.SetImageResource(Resource.Drawable.speaker);
            }
            #endregion
            Finish();
        }
    }
}
