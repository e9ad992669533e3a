/*
 * Reads the Info items from the shared store, sorts them by sequence number, and shows their
 * titles. The sorted list is kept, so a tapped row's position picks the same item, whose
 * RedirectURL goes to the web view screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// The stored Info items under the title the "Module" extra gives. A tap opens the item's
    /// page in WebViewActivity.
    /// </summary>
    [Activity(Label = "InfoActivity", Theme = "@style/ZALSALINTheme", HardwareAccelerated = true)]
    public class InfoActivity : Activity
    {
        /// <summary>
        /// Starts empty rather than null, so a failed load still gives the adapter an empty list.
        /// </summary>
        List<Info> InfoItems = new List<Info>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ListViewActivity);
            // The title comes from the extra under ZaldeLioConstants.Module. If the caller sets
            // none, the title is null.
            FindViewById<TextView>(Resource.Id.listViewTitle).Text = Intent.GetStringExtra(ZaldeLioConstants.Module);

            try
            {
                if (ZaldeLioConstants.InfoVM == null)
                {
                    ZaldeLioConstants.InfoVM = new InfoViewModel(ZaldeLioConstants.DBPath);
                }
                // OrderBy is stable, so items with equal sequence numbers keep the order the store
                // returned them in.
                InfoItems = ZaldeLioConstants.InfoVM.GetAllCurrentItems().OrderBy(item => item.SequenceNumber).ToList();
            }
            catch (Exception ex)
            {
                // If loading throws, InfoItems keeps its empty list and the screen shows no rows.
                LogAppException.Add(ZaldeLioConstants.Info, ex, "InfoActivity - OnCreate");
            }

            ListView list = FindViewById<ListView>(Resource.Id.listViewItems);
            // Titles are taken from InfoItems in its sorted order, so row i is InfoItems[i].
            list.Adapter = new TitleListAdapter(this, InfoItems.Select(item => item.Title).ToList());
            list.ItemClick += List_ItemClick;
        }

        private void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent intent = new Intent(this, typeof(WebViewActivity));
            // The web view screen reads the target address from the "URL" extra.
            intent.PutExtra("URL", InfoItems[e.Position].RedirectURL);
            StartActivity(intent);
        }
    }
}
