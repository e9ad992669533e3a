/*
 * Filters the stored articles by a marker in their body, building two lists in step: article IDs
 * and titles. The titles feed the list view. On a tap, the row position is used as an index into
 * the ID list, and that ID is passed on to the detail screen.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// The Defense Acquisition Guidebook: the stored ACQuipedia articles whose body has a
    /// guidebook section. A tap opens the article in DetailViewActivity.
    /// </summary>
    [Activity(Label = "DAGListViewActivity", Theme = "@style/ZALSALINTheme", HardwareAccelerated = true)]
    public class DAGListViewActivity : Activity
    {
        /// <summary>
        /// IDs[i] is the article shown in row i, so this list must be filled in the same order as
        /// the titles.
        /// </summary>
        List<string> IDs = new List<string>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ListViewActivity);
            FindViewById<TextView>(Resource.Id.listViewTitle).Text = "Defense Acquisition Guidebook";

            List<string> titles = new List<string>();
            try
            {
                // The shared view model is created on first use only, and later screens reuse it.
                if (ZaldeLioConstants.acquipediaVM == null)
                {
                    ZaldeLioConstants.acquipediaVM = new AcquipediaViewModel(ZaldeLioConstants.DBPath);
                }
                foreach (Acquipedia item in ZaldeLioConstants.acquipediaVM.GetAllCurrentItems())
                {
                    // Articles with no body are skipped. The match is exact and case-sensitive, so
                    // only bodies containing this bold markup verbatim are listed.
                    if (item.RichtextPageBody != null && item.RichtextPageBody.Contains("<b>Defense Acquisition Guidebook</b>"))
                    {
                        // The ID and the title are added together, keeping both lists the same
                        // length.
                        IDs.Add(item.ArticleID);
                        titles.Add(item.Title);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure, whatever was collected so far is still shown, so the list may be
                // partial or empty.
                LogAppException.Add(ZaldeLioConstants.ACQuipedia, ex, "DAGListViewActivity - OnCreate");
            }

            ListView list = FindViewById<ListView>(Resource.Id.listViewItems);
            list.Adapter = new TitleListAdapter(this, titles);
            list.ItemClick += List_ItemClick;
        }

        private void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent intent = new Intent(this, typeof(DetailViewActivity));
            // The tapped position indexes IDs directly, which relies on the adapter keeping the
            // titles' order.
            intent.PutExtra("ID", IDs[e.Position]);
            intent.PutExtra("Module", ZaldeLioConstants.ACQuipedia);
            StartActivity(intent);
        }
    }
}
