/*
 * Displays a list of Resource entries as a grid: each list row holds several cells side by side,
 * and each cell shows a resource's title and icon. Count turns the flat list into a number of
 * rows. GetView fills a row's cells from consecutive list entries, starting at row position times
 * noOfCells. Each filled cell stores the resource's ID, title and redirect URL in its Tag as one
 * '#'-joined string. ResourceCell_Click later splits that string again and picks the screen or URL
 * to open.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using System.Collections.Generic;
using Android.Graphics;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;
using Android.Support.V4.Content;
using Android;
using System;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// Adapter that groups the resource list into rows of noOfCells cells; the list position
    /// Android passes in is a row number, not an index into ResourceList.
    /// </summary>
    public class ResourceListAdapter : BaseAdapter
    {

        /// <summary>
        /// Activity used to inflate row layouts and to start every screen opened from a cell tap.
        /// </summary>
        Activity context;

        /// <summary>
        /// Holds the caller's list by reference, so later changes the caller makes to it are what
        /// Count and GetView read.
        /// </summary>
        List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource> ResourceList;
        /// <summary>
        /// Cells per row, read by both Count and GetView; GetView has layouts for 3, 5 and 7, so
        /// the caller sets it to one of those before the list is drawn.
        /// </summary>
        public int noOfCells = 1;

        /// <summary>
        /// Stores the activity and list as given; nothing is copied or checked here.
        /// </summary>
        public ResourceListAdapter(Activity context, List<SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource> resourcelist) : base()
        {
            this.context = context;
            ResourceList = resourcelist;
        }

        /// <summary>
        /// The row position doubles as the row id, since rows have no identity of their own beyond
        /// their place in the grid.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Rows are not exposed as items; GetView reads ResourceList directly instead.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        /// <summary>
        /// Row count for the grid: with 7 resources and noOfCells = 3, 7 / 3 + 1 = 2 + 1 = 3 rows,
        /// the last holding only resource 6.
        /// </summary>
        public override int Count
        {
            get
            {
                if(ResourceList != null)
                {
                    // Integer division drops the partial row, so one is added back to cover the
                    // leftover entries.
                    if (noOfCells > 1)
                        return ResourceList.Count / noOfCells + 1;
                    return ResourceList.Count;
                }
                  
                // A null list shows as an empty grid rather than throwing.
                return 0;
            }
        }

        /// <summary>
        /// Builds or refills one row: each cell k in the row shows ResourceList[position *
        /// noOfCells + k], or is blanked when that index is past the end of the list.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            string strId = string.Empty;
            byte[] IconByte = null;
            int index = -1;
            var view = convertView; // re-use an existing view, if one is available

            TextView textView;

            // Three-cell layout; each of the three blocks below repeats the same fill-or-blank
            // steps for one cell.
            if (noOfCells == 3)
            {
                if (view == null) // otherwise create a new one
                {
                    // A new row is inflated only when Android has no recycled row to hand over;
                    // otherwise the recycled row's cells are overwritten below.
                    view = context.LayoutInflater.Inflate(Resource.Layout.resourcelist_3column_item, null);
                }

                // First cell of the row: for position 2 with three cells this reads index 6, and
                // the next two cells read 7 and 8.
                index = position * noOfCells;

                textView = view.FindViewById<TextView>(Resource.Id.cell1_Text);
                var resourceImageView = view.FindViewById<ImageView>(Resource.Id.cell1_Image);
                // Recycled rows still carry the handler from their previous use, so it is removed
                // first; without this a tap would open the target once per earlier binding.
                textView.Click -= ResourceCell_Click;
                resourceImageView.Click -= ResourceCell_Click;

                // Cells past the end of the list take the else branch, which is how the last,
                // partly filled row gets empty cells.
                if (ResourceList.Count > index)
                {
                    SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource _Resource = ResourceList[index];

                    IconByte = _Resource.IconByte;
                    textView.Text = _Resource.Title;
                    // Packs ID, title and redirect URL into the tag as "ID#Title#URL";
                    // ResourceCell_Click splits on '#' and reads the parts back in this order.
                    textView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    textView.Click += ResourceCell_Click;

                    // The icon bytes are decoded into a bitmap on every bind, including when a
                    // recycled row is refilled.
                    SetImage(_Resource, IconByte, resourceImageView);
                    resourceImageView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    resourceImageView.Click += ResourceCell_Click;
                }
                else
                {
                    // Blanks a cell with no resource; its handlers were already removed above, so
                    // tapping it does nothing.
                    textView.Text = "";
                    // Resource id 0 clears whatever image the recycled cell was still showing.
                    resourceImageView.SetImageResource(0);
                }



                // Second cell: index position * 3 + 1, e.g. 7 for row 2.
                index = position * noOfCells + 1;
                textView = view.FindViewById<TextView>(Resource.Id.cell2_Text);
                var resourceImageView2 = view.FindViewById<ImageView>(Resource.Id.cell2_Image);
                textView.Click -= ResourceCell_Click;
                resourceImageView2.Click -= ResourceCell_Click;

                if (ResourceList.Count > index)
                {
                    SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource _Resource = ResourceList[index];

                    IconByte = _Resource.IconByte;
                    textView.Text = _Resource.Title;
                    textView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    textView.Click += ResourceCell_Click;

                    SetImage(_Resource, IconByte, resourceImageView2);
                    resourceImageView2.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    resourceImageView2.Click += ResourceCell_Click;
                }
                else
                {
                    textView.Text = "";
                    resourceImageView2.SetImageResource(0);
                }

                // Third and last cell of a three-cell row: index position * 3 + 2, e.g. 8 for row
                // 2.
                index = position * noOfCells + 2;
                textView = view.FindViewById<TextView>(Resource.Id.cell3_Text);
                var resourceImageView3 = view.FindViewById<ImageView>(Resource.Id.cell3_Image);
                textView.Click -= ResourceCell_Click;
                resourceImageView3.Click -= ResourceCell_Click;

                if (ResourceList.Count > index)
                {
                    SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource _Resource = ResourceList[index];

                    IconByte = _Resource.IconByte;
                    textView.Text = _Resource.Title;
                    textView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    textView.Click += ResourceCell_Click;

                    SetImage(_Resource, IconByte, resourceImageView3);
                    resourceImageView3.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    resourceImageView3.Click += ResourceCell_Click;
                }
                else
                {
                    textView.Text = "";
                    resourceImageView3.SetImageResource(0);
                }


            }

            // Five-cell layout, filled the same way with its own view ids; for row 1 the five
            // cells read indices 5 through 9.
            if (noOfCells == 5)
            {
                if (view == null) // otherwise create a new one
                {
                    // Inflates the five-cell row layout when there is no recycled row.
                    view = context.LayoutInflater.Inflate(Resource.Layout.resourcelist_5column_item, null);
                }

                // First cell of a five-cell row: row 0 starts at index 0, row 1 at 5, row 2 at 10.
                index = position * noOfCells;

                textView = view.FindViewById<TextView>(Resource.Id.cell1_Text_5col);
                var resourceImageView = view.FindViewById<ImageView>(Resource.Id.cell1_Image_5col);
                textView.Click -= ResourceCell_Click;
                resourceImageView.Click -= ResourceCell_Click;

                if (ResourceList.Count > index)
                {
                    SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource _Resource = ResourceList[index];

                    IconByte = _Resource.IconByte;
                    textView.Text = _Resource.Title;
                    textView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    textView.Click += ResourceCell_Click;

                    SetImage(_Resource, IconByte, resourceImageView);
                    resourceImageView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    resourceImageView.Click += ResourceCell_Click;
                }
                else
                {
                    textView.Text = "";
                    resourceImageView.SetImageResource(0);
                }

                index = position * noOfCells + 1;
                textView = view.FindViewById<TextView>(Resource.Id.cell2_Text_5col);
                // The ImageView variable is reused for each cell here, so every block must look up
                // its own view before unhooking and filling it.
                resourceImageView = view.FindViewById<ImageView>(Resource.Id.cell2_Image_5col);
                textView.Click -= ResourceCell_Click;
                resourceImageView.Click -= ResourceCell_Click;

                if (ResourceList.Count > index)
                {
                    SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource _Resource = ResourceList[index];

                    IconByte = _Resource.IconByte;
                    textView.Text = _Resource.Title;
                    textView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    textView.Click += ResourceCell_Click;

                    SetImage(_Resource, IconByte, resourceImageView);
                    resourceImageView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    resourceImageView.Click += ResourceCell_Click;
                }
                else
                {
                    textView.Text = "";
                    resourceImageView.SetImageResource(0);
                }

                // Third cell of five: index position * 5 + 2, e.g. 7 for row 1.
                index = position * noOfCells + 2;
                textView = view.FindViewById<TextView>(Resource.Id.cell3_Text_5col);
                resourceImageView = view.FindViewById<ImageView>(Resource.Id.cell3_Image_5col);
                textView.Click -= ResourceCell_Click;
                resourceImageView.Click -= ResourceCell_Click;

                if (ResourceList.Count > index)
                {
                    SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource _Resource = ResourceList[index];

                    IconByte = _Resource.IconByte;
                    textView.Text = _Resource.Title;
                    textView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    textView.Click += ResourceCell_Click;

                    SetImage(_Resource, IconByte, resourceImageView);
                    resourceImageView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    resourceImageView.Click += ResourceCell_Click;
                }
                else
                {
                    textView.Text = "";
                    resourceImageView.SetImageResource(0);
                }

                // Fourth cell of five: index position * 5 + 3, e.g. 8 for row 1.
                index = position * noOfCells + 3;
                textView = view.FindViewById<TextView>(Resource.Id.cell4_Text_5col);
                resourceImageView = view.FindViewById<ImageView>(Resource.Id.cell4_Image_5col);
                textView.Click -= ResourceCell_Click;
                resourceImageView.Click -= ResourceCell_Click;

                if (ResourceList.Count > index)
                {
                    SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource _Resource = ResourceList[index];

                    IconByte = _Resource.IconByte;
                    textView.Text = _Resource.Title;
                    textView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    textView.Click += ResourceCell_Click;

                    SetImage(_Resource, IconByte, resourceImageView);
                    resourceImageView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    resourceImageView.Click += ResourceCell_Click;
                }
                else
                {
                    textView.Text = "";
                    resourceImageView.SetImageResource(0);
                }

                // Fifth and last cell: index position * 5 + 4, so row 1 ends at index 9 and row 2
                // starts at 10.
                index = position * noOfCells + 4;
                textView = view.FindViewById<TextView>(Resource.Id.cell5_Text_5col);
                resourceImageView = view.FindViewById<ImageView>(Resource.Id.cell5_Image_5col);
                textView.Click -= ResourceCell_Click;
                resourceImageView.Click -= ResourceCell_Click;

                if (ResourceList.Count > index)
                {
                    SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource _Resource = ResourceList[index];

                    IconByte = _Resource.IconByte;
                    textView.Text = _Resource.Title;
                    textView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    textView.Click += ResourceCell_Click;

                    SetImage(_Resource, IconByte, resourceImageView);
                    resourceImageView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    resourceImageView.Click += ResourceCell_Click;
                }
                else
                {
                    textView.Text = "";
                    resourceImageView.SetImageResource(0);
                }
            }
            // Seven-cell layout, the same pattern again; for row 3 the seven cells read indices 21
            // through 27.
            if (noOfCells == 7)
            {
                if (view == null) // otherwise create a new one
                {
                    // Inflates the seven-cell row layout when there is no recycled row.
                    view = context.LayoutInflater.Inflate(Resource.Layout.resourcelist_7column_item, null);
                }

                // First cell of a seven-cell row: index position * 7, e.g. 21 for row 3.
                index = position * noOfCells;

                textView = view.FindViewById<TextView>(Resource.Id.cell1_Text_7col);
                var resourceImageView = view.FindViewById<ImageView>(Resource.Id.cell1_Image_7col);
                textView.Click -= ResourceCell_Click;
                resourceImageView.Click -= ResourceCell_Click;

                if (ResourceList.Count > index)
                {
                    SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource _Resource = ResourceList[index];

                    IconByte = _Resource.IconByte;
                    textView.Text = _Resource.Title;
                    textView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    textView.Click += ResourceCell_Click;

                    SetImage(_Resource, IconByte, resourceImageView);
                    resourceImageView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    resourceImageView.Click += ResourceCell_Click;
                }
                else
                {
                    textView.Text = "";
                    resourceImageView.SetImageResource(0);
                }

                // Second cell of seven: index position * 7 + 1, e.g. 22 for row 3.
                index = position * noOfCells + 1;
                textView = view.FindViewById<TextView>(Resource.Id.cell2_Text_7col);
                resourceImageView = view.FindViewById<ImageView>(Resource.Id.cell2_Image_7col);
                textView.Click -= ResourceCell_Click;
                resourceImageView.Click -= ResourceCell_Click;

                if (ResourceList.Count > index)
                {
                    SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource _Resource = ResourceList[index];

                    IconByte = _Resource.IconByte;
                    textView.Text = _Resource.Title;
                    textView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    textView.Click += ResourceCell_Click;

                    SetImage(_Resource, IconByte, resourceImageView);
                    resourceImageView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    resourceImageView.Click += ResourceCell_Click;
                }
                else
                {
                    textView.Text = "";
                    resourceImageView.SetImageResource(0);
                }

                index = position * noOfCells + 2;
                textView = view.FindViewById<TextView>(Resource.Id.cell3_Text_7col);
                resourceImageView = view.FindViewById<ImageView>(Resource.Id.cell3_Image_7col);
                textView.Click -= ResourceCell_Click;
                resourceImageView.Click -= ResourceCell_Click;

                if (ResourceList.Count > index)
                {
                    SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource _Resource = ResourceList[index];

                    IconByte = _Resource.IconByte;
                    textView.Text = _Resource.Title;
                    textView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    textView.Click += ResourceCell_Click;

                    SetImage(_Resource, IconByte, resourceImageView);
                    resourceImageView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    resourceImageView.Click += ResourceCell_Click;
                }
                else
                {
                    textView.Text = "";
                    resourceImageView.SetImageResource(0);
                }

                // Fourth cell of seven: index position * 7 + 3, e.g. 24 for row 3.
                index = position * noOfCells + 3;
                textView = view.FindViewById<TextView>(Resource.Id.cell4_Text_7col);
                resourceImageView = view.FindViewById<ImageView>(Resource.Id.cell4_Image_7col);
                textView.Click -= ResourceCell_Click;
                resourceImageView.Click -= ResourceCell_Click;

                if (ResourceList.Count > index)
                {
                    SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource _Resource = ResourceList[index];

                    IconByte = _Resource.IconByte;
                    textView.Text = _Resource.Title;
                    textView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    textView.Click += ResourceCell_Click;

                    SetImage(_Resource, IconByte, resourceImageView);
                    resourceImageView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    resourceImageView.Click += ResourceCell_Click;
                }
                else
                {
                    textView.Text = "";
                    resourceImageView.SetImageResource(0);
                }

                index = position * noOfCells + 4;
                textView = view.FindViewById<TextView>(Resource.Id.cell5_Text_7col);
                resourceImageView = view.FindViewById<ImageView>(Resource.Id.cell5_Image_7col);
                textView.Click -= ResourceCell_Click;
                resourceImageView.Click -= ResourceCell_Click;

                if (ResourceList.Count > index)
                {
                    SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource _Resource = ResourceList[index];

                    IconByte = _Resource.IconByte;
                    textView.Text = _Resource.Title;
                    textView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    textView.Click += ResourceCell_Click;

                    SetImage(_Resource, IconByte, resourceImageView);
                    resourceImageView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    resourceImageView.Click += ResourceCell_Click;
                }
                else
                {
                    textView.Text = "";
                    resourceImageView.SetImageResource(0);
                }

                // Sixth cell of seven: index position * 7 + 5, e.g. 26 for row 3.
                index = position * noOfCells + 5;
                textView = view.FindViewById<TextView>(Resource.Id.cell6_Text_7col);
                resourceImageView = view.FindViewById<ImageView>(Resource.Id.cell6_Image_7col);
                textView.Click -= ResourceCell_Click;
                resourceImageView.Click -= ResourceCell_Click;

                if (ResourceList.Count > index)
                {
                    SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource _Resource = ResourceList[index];

                    IconByte = _Resource.IconByte;
                    textView.Text = _Resource.Title;
                    textView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    textView.Click += ResourceCell_Click;

                    SetImage(_Resource, IconByte, resourceImageView);
                    resourceImageView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    resourceImageView.Click += ResourceCell_Click;
                }
                else
                {
                    textView.Text = "";
                    resourceImageView.SetImageResource(0);
                }

                // Seventh and last cell: index position * 7 + 6, e.g. 27 for row 3; with 25
                // resources that index and the two before it are past the end, so those cells are
                // blanked.
                index = position * noOfCells + 6;
                textView = view.FindViewById<TextView>(Resource.Id.cell7_Text_7col);
                resourceImageView = view.FindViewById<ImageView>(Resource.Id.cell7_Image_7col);
                textView.Click -= ResourceCell_Click;
                resourceImageView.Click -= ResourceCell_Click;

                if (ResourceList.Count > index)
                {
                    SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource _Resource = ResourceList[index];

                    IconByte = _Resource.IconByte;
                    textView.Text = _Resource.Title;
                    textView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    textView.Click += ResourceCell_Click;

                    SetImage(_Resource, IconByte, resourceImageView);
                    resourceImageView.Tag = _Resource.ID.ToString() + "#" + _Resource.Title + "#" + _Resource.RedirectURL;
                    resourceImageView.Click += ResourceCell_Click;
                }
                else
                {
                    textView.Text = "";
                    resourceImageView.SetImageResource(0);
                }
            }

            // Returns the recycled or newly inflated row. When noOfCells matches none of the three
            // branches, this is whatever convertView was passed in.
            return view;
        }

        /// <summary>
        /// Shows a resource icon stored as encoded image bytes; the item parameter is not read
        /// here.
        /// </summary>
        private void SetImage(SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio.Resource item, byte[] IconByte, ImageView imageView)
        {
            // Decodes the whole array from offset 0; BitmapFactory returns null for bytes it
            // cannot decode, and setting a null bitmap leaves the view with no image.
            Bitmap bitmap = BitmapFactory.DecodeByteArray(IconByte, 0, IconByte.Length);
            imageView.SetImageBitmap(bitmap);
        }

        /// <summary>
        /// Shared tap handler for every cell's title and icon; it works only from the tapped view's
        /// Tag string, not from the list.
        /// </summary>
        private void ResourceCell_Click(object sender, EventArgs e)
        {
            string strId = string.Empty;

            if (sender != null)
            {
                string strRedirectURL = string.Empty;

                // The tag is the "ID#Title#URL" string set in GetView, so text and image taps on
                // the same cell behave the same.
                strId = ((View)sender).Tag.ToString();
                // Splitting gives ID, title and redirect URL at indices 0, 1 and 2, in the order
                // GetView joined them.
                string[] arrTags = strId.Split("#");
                string strTitle = string.Empty;
                if (arrTags.Length > 0)
                {
                    strId = arrTags[0];
                    strTitle = arrTags[1];
                    strRedirectURL = arrTags[2];
                }

                // Passes the tapped title to GA.FBSetScreenEvent on every tap, before any screen
                // is opened.
                GA.FBSetScreenEvent(GA.ZALSALINResource, strTitle, GA.EventActionClick, string.Empty);

               
                // Titles are compared in lower case, so "Acquipedia" and "ACQUIPEDIA" both open
                // the section index screen in its ACQuipedia module.
                if (strTitle.ToLower() == "acquipedia")
                {
                    // ClearTop on every intent here returns to an existing instance of the target
                    // activity in the task, dropping the activities above it, instead of stacking
                    // a new copy.
                    var intent = new Intent(context, typeof(SectionIndexListViewActivity));
                    intent.SetFlags(ActivityFlags.ClearTop);
                    intent.PutExtra(ZaldeLioConstants.Module, ZaldeLioConstants.ACQuipedia);
                    context.StartActivity(intent);
                }
                else if (strTitle.ToLower() == "glossary")
                {
                    // A "glossary" title opens the same section index activity, told apart only by
                    // the Module extra.
                    var intent = new Intent(context, typeof(SectionIndexListViewActivity));
                    intent.SetFlags(ActivityFlags.ClearTop);
                    intent.PutExtra(ZaldeLioConstants.Module, ZaldeLioConstants.Glossary);
                    context.StartActivity(intent);
                }
                else if (strTitle.ToLower() == "defense acquisition guidebook")
                {
                    // This screen gets no Module extra; the activity type alone selects it.
                    var intent = new Intent(context, typeof(DAGListViewActivity));
                    intent.SetFlags(ActivityFlags.ClearTop);
                    context.StartActivity(intent);
                }
                else if (strTitle.ToLower() == ZaldeLioConstants.ACQReg.ToLower())
                {
                    // Matches the ACQReg constant case-insensitively and passes the tapped title
                    // itself as the Module extra.
                    var intent = new Intent(context, typeof(InfoActivity));
                    intent.SetFlags(ActivityFlags.ClearTop);
                    intent.PutExtra(ZaldeLioConstants.Module, strTitle);
                    context.StartActivity(intent);
                }
                else
                {
                    if (strRedirectURL.ToString().ToLower().StartsWith("http://"))
                    {
                        // ActionView lets the system pick an app that handles the parsed URI.
                        var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(strRedirectURL.ToString()));
                        intent.SetFlags(ActivityFlags.ClearTop);
                        context.StartActivity(intent);
                    }
                    else
                    {
                        // The intent is built with the application context but started through the
                        // stored activity, so it launches in the activity's task; the URL goes in
                        // the "URL" extra.
                        Intent intent = new Intent(Android.App.Application.Context, typeof(WebViewActivity));
                        intent.SetFlags(ActivityFlags.ClearTop);
                        intent.PutExtra("URL", strRedirectURL);
                        context.StartActivity(intent);
                    }
                }
            }
        }
    }

}
