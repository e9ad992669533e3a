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
    /// The A-Z index of ACQuipedia or the Glossary, as the "Module" extra says. A tap opens the
    /// article in DetailViewActivity.
    /// </summary>
    [Activity(Label = "SectionIndexListViewActivity", Theme = "@style/ZALSALINTheme", HardwareAccelerated = true)]
    public class SectionIndexListViewActivity : Activity
    {
        string Module;
        List<string> IDs = new List<string>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Module = Intent.GetStringExtra(ZaldeLioConstants.Module) ?? ZaldeLioConstants.ACQuipedia;

            SetContentView(Resource.Layout.ListViewActivity);
            FindViewById<TextView>(Resource.Id.listViewTitle).Text = Module;

            List<string> titles = new List<string>();
            try
            {
                // Both index views are ordered by title, ignoring case.
                if (Module == ZaldeLioConstants.Glossary)
                {
                    if (ZaldeLioConstants.glossaryVM == null)
                    {
                        ZaldeLioConstants.glossaryVM = new GlossaryViewModel(ZaldeLioConstants.DBPath);
                    }
                    foreach (Glossary item in ZaldeLioConstants.glossaryVM.GetAllCurrentItemsIndexView())
                    {
                        IDs.Add(item.PageID);
                        titles.Add(item.Title);
                    }
                }
                else
                {
                    if (ZaldeLioConstants.acquipediaVM == null)
                    {
                        ZaldeLioConstants.acquipediaVM = new AcquipediaViewModel(ZaldeLioConstants.DBPath);
                    }
                    foreach (Acquipedia item in ZaldeLioConstants.acquipediaVM.GetAllCurrentItemsIndexView())
                    {
                        IDs.Add(item.ArticleID);
                        titles.Add(item.Title);
                    }
                }
            }
            catch (Exception ex)
            {
                LogAppException.Add(Module, ex, "SectionIndexListViewActivity - OnCreate");
            }

            ListView list = FindViewById<ListView>(Resource.Id.listViewItems);
            list.Adapter = new TitleListAdapter(this, titles);
            list.ItemClick += List_ItemClick;
        }

        private void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent intent = new Intent(this, typeof(DetailViewActivity));
            intent.PutExtra("ID", IDs[e.Position]);
            intent.PutExtra("Module", Module);
            StartActivity(intent);
        }
    }
}
