using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// The news list. The first tab shows the stored news of every selected channel, each channel
    /// tab shows that channel in a NewsFragment, and the last tab shows the Defense Acquisition
    /// News feed.
    /// </summary>
    [Activity(Label = "NewsListActivity", Theme = "@style/ZALSALINTheme", HardwareAccelerated = true)]
    public class NewsListActivity : Android.Support.V4.App.FragmentActivity
    {
        ListView newsListView;
        RelativeLayout fragmentContainer;
        string LoadAsyncData;
        List<NewsFilterItem> selectedFilters;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            LoadAsyncData = Intent.GetStringExtra("LoadAsyncData") ?? "false";

            SetContentView(Resource.Layout.NewsListActivity);

            newsListView = FindViewById<ListView>(Resource.Id.newsListView);
            fragmentContainer = FindViewById<RelativeLayout>(Resource.Id.newsFragmentContainer);

            FindViewById<Button>(Resource.Id.newsSettingsButton).Click += delegate
            {
                // The settings screen starts a fresh news list when it closes.
                Intent settingsIntent = new Intent(this, typeof(NewsSettingsActivity));
                settingsIntent.PutExtra("CallFrom", "news");
                StartActivity(settingsIntent);
                Finish();
            };

            LinearLayout tabs = FindViewById<LinearLayout>(Resource.Id.newsTabs);
            selectedFilters = ZaldeLioConstants.GetSelectedNewsFilters();

            AddTab(tabs, "All News").Click += delegate { ShowAllNews(); };
            for (int i = 0; i < selectedFilters.Count; i++)
            {
                int page = i;
                AddTab(tabs, selectedFilters[i].Title).Click += delegate { ShowChannel(page, selectedFilters[page].ShortName); };
            }
            AddTab(tabs, ZaldeLioConstants.MeltwaterFeedNews).Click += delegate { ShowMeltwaterFeed(); };

            ShowAllNews();
            // Nothing stored yet, or the settings screen changed the channels: fetch, then show again.
            if (LoadAsyncData == "true" || newsListView.Adapter == null || newsListView.Adapter.Count == 0)
            {
                LoadNews();
            }
        }

        private async void LoadNews()
        {
            await AppDataSync.SyncNews();
            ShowAllNews();
        }

        /// <summary>
        /// Back from an article: the list is bound again so the visited article is shaded, and the
        /// last Defense Acquisition News article can be opened again.
        /// </summary>
        protected override void OnRestart()
        {
            base.OnRestart();
            ZaldeLioConstants.MeltwaterArticleURL = string.Empty;
            if (newsListView.Adapter is NewsListAdapter)
            {
                ShowAllNews();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            GA.FBSetScreenName(this, GA.ZALSALINNews);
        }

        private Button AddTab(LinearLayout tabs, string title)
        {
            Button tab = new Button(this);
            tab.Text = title;
            tabs.AddView(tab);
            return tab;
        }

        /// <summary>
        /// ListNews is cleared when a sync ends or the filters change, and is then read again from
        /// the local store.
        /// </summary>
        private void ShowAllNews()
        {
            try
            {
                if (ZaldeLioConstants.ListNews == null)
                {
                    if (ZaldeLioConstants.newsVM == null)
                    {
                        ZaldeLioConstants.newsVM = new NewsViewModel(ZaldeLioConstants.DBPath);
                    }
                    ZaldeLioConstants.ListNews = ZaldeLioConstants.newsVM.GetAllCurrentItems(selectedFilters);
                }
                newsListView.Adapter = new NewsListAdapter(this, ZaldeLioConstants.ListNews);
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.News, ex, "NewsListActivity - All news");
            }
            ShowList();
        }

        private void ShowChannel(int page, string shortName)
        {
            newsListView.Visibility = ViewStates.Invisible;
            fragmentContainer.Visibility = ViewStates.Visible;
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.newsFragmentContainer, NewsFragment.newInstance(page, shortName, LoadAsyncData))
                .Commit();
        }

        private void ShowMeltwaterFeed()
        {
            try
            {
                if (ZaldeLioConstants.ListMeltwaterFeed == null)
                {
                    if (ZaldeLioConstants.meltwaterFeedViewModel == null)
                    {
                        ZaldeLioConstants.meltwaterFeedViewModel = new MeltwaterFeedViewModel(ZaldeLioConstants.DBPath);
                    }
                    ZaldeLioConstants.ListMeltwaterFeed = ZaldeLioConstants.meltwaterFeedViewModel.GetAllCurrentItems();
                }
                newsListView.Adapter = new MeltwaterFeedListAdapter(this, ZaldeLioConstants.ListMeltwaterFeed, ZaldeLioConstants.MeltwaterFeedNews);
            }
            catch (Exception ex)
            {
                LogAppException.Add(ZaldeLioConstants.News, ex, "NewsListActivity - Defense Acquisition News");
            }
            ShowList();
        }

        private void ShowList()
        {
            fragmentContainer.Visibility = ViewStates.Invisible;
            newsListView.Visibility = ViewStates.Visible;
        }
    }
}
