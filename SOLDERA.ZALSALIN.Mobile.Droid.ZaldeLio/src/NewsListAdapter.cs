/*
 * Feeds a ListView of news articles, grouping one, two or three consecutive articles into each row
 * according to noOfCells. Count turns the article count into a row count. GetView maps a row
 * position back to list indices, inflates the single, double or triple cell layout when no view is
 * recycled, and fills each slot's title, plain-text summary from PageBodyFormat, date, image and
 * badge. Every clickable view carries a '#'-joined tag of ID, title, tag and page URL, which
 * NewsCell_Click splits to open DetailViewActivity and to record the URL in the shared
 * ZaldeLioConstants.NewsVisitedItems set. GetView reads that same set to grey out articles already
 * opened, so the marking shows once the list next draws the row.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using SOLDERA.ZALSALIN.Mobile.BRIVOBEX.ZaldeLio;
using System;
using System.Collections.Generic;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// The ListView sees rows, not articles: each row holds noOfCells articles, and a row's ID
    /// comes from its position alone.
    /// </summary>
    public class NewsListAdapter : BaseAdapter
    {
        /// <summary>
        /// Used both to inflate the cell layouts and to start the detail activity from the click
        /// handler.
        /// </summary>
        Activity context;
        /// <summary>
        /// Read afresh by Count and GetView on each call. Article i sits in row i / noOfCells, slot
        /// i % noOfCells; at three per row, article 7 is row 2, slot 1.
        /// </summary>
        public List<NewsItem> NewsList;
        /// <summary>
        /// Articles per row. GetView fills rows only for 1, 2 and 3; any other value leaves the row
        /// unfilled and returns convertView as given.
        /// </summary>
        public int noOfCells = 1;

        public NewsListAdapter(Activity context, List<NewsItem> newslist)
        {
            this.context = context;
            NewsList = newslist;
        }

        /// <summary>
        /// The row index doubles as the ID, so an ID names the same articles only while NewsList
        /// and noOfCells stay the same.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        /// <summary>
        /// No per-row object is exposed; GetView reads NewsList directly instead.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        /// <summary>
        /// Reports rows, rounding up. For example, 7 articles at 3 per row give (7 + 2) / 3 = 3
        /// rows, and a null list gives 0 rows.
        /// </summary>
        public override int Count
        {
            get
            {
                if (NewsList != null)
                {
                    // Zero or negative is treated as one article per row, which also avoids a
                    // division by zero below. A last row that is not full still counts.
                    if (noOfCells <= 1)
                        return NewsList.Count;
                    else
                        return (NewsList.Count + noOfCells - 1) / noOfCells;
                }

                return 0;
            }
        }

        /// <summary>
        /// Fills one row. For row p with n cells per row, the slots show NewsList[p*n], [p*n+1] and
        /// so on. A recycled convertView is filled as it stands, because only a null view leads to
        /// inflation, so it must come from the layout of the current branch.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            String chapter = String.Empty;
            byte[] byteArray = null;
            String body = String.Empty;
            int index = -1;
            string color = string.Empty;
            View view = convertView;
            if (noOfCells == 1)
            {
                // Any exception in this block, such as an index past the end of NewsList, ends the
                // filling, and the view is returned as far as it got.
                try
                {
                    // With one article per row, the row position is the list index itself.
                    index = position;
                    NewsItem item = NewsList[index];
                    byteArray = item.NewsImage;
                    body = PageBodyFormat(item.PageBody);
                    if (view == null) // no view to re-use, create new
                        view = context.LayoutInflater.Inflate(Resource.Layout.CellNewsSingleCellWithImage, null);
                    var titleTextView = view.FindViewById<TextView>(Resource.Id.titleTextView);
                    titleTextView.Text = item.Title;
                    // NewsCell_Click splits this string on '#' and reads ID, title, type and URL
                    // back by position, so the field order here must stay as it is.
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    // Removing the handler before adding it keeps a recycled view from gaining one
                    // more handler, and so one more activity launch per tap, each time it is bound
                    // again.
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;
                    titleTextView = view.FindViewById<TextView>(Resource.Id.detailTextView);
                    titleTextView.Text = body;
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;
                    titleTextView = view.FindViewById<TextView>(Resource.Id.publishDateTextView);
                    titleTextView.Text = item.PublishDate;
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;
                    ImageView imageView = view.FindViewById<ImageView>(Resource.Id.newsImageView);
                    // A recycled view still holds the previous article's picture, so the
                    // placeholder has to be set when there are no bytes. Bytes that cannot be
                    // decoded make DecodeByteArray return null, which clears the image.
                    if (byteArray == null)
                        imageView.SetImageResource(Resource.Drawable.noimages);
                    else
                    {
                        var bitmap = BitmapFactory.DecodeByteArray(byteArray, 0, byteArray.Length);
                        imageView.SetImageBitmap(bitmap);
                    }
                    imageView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    imageView.Click -= NewsCell_Click;
                    imageView.Click += NewsCell_Click;

                    CardView cardView = view.FindViewById<CardView>(Resource.Id.ncardView);
                    // Visited state is keyed by PageUrl, the same value NewsCell_Click adds to the
                    // set.
                    if (ZaldeLioConstants.NewsVisitedItems.Contains(item.PageUrl))
                    {
                        Set_SelectedCell(item, cardView, view.FindViewById<TextView>(Resource.Id.titleTextView));
                    }
                    else
                    {
                        // A reused row may still be grey from the read article it showed before.
                        View titleParent = (View)view.FindViewById<TextView>(Resource.Id.titleTextView).Parent;
                        ((View)titleParent.Parent).SetBackgroundColor(Color.Transparent);
                        titleParent.SetBackgroundColor(Color.Transparent);
                    }

                    // The same local is reused for the badge text view. SetBadge shows or hides
                    // the card around it and colours it.
                    titleTextView = view.FindViewById<TextView>(Resource.Id.badgeTextView);
                    SetBadge(item.Tag, cardView, titleTextView);
                }
                catch
                {
                }
            }
            else if (noOfCells == 2)
            {
                try
                {
                    // First slot of the row: at two per row, row 3 starts at article 6.
                    index = position * noOfCells;
                    NewsItem item = NewsList[index];
                    byteArray = item.NewsImage;
                    body = PageBodyFormat(item.PageBody);

                    if (view == null) // no view to re-use, create new
                        view = context.LayoutInflater.Inflate(Resource.Layout.CellNewsDoubleCellWithImage, null);
                    // Slot numbers in the view IDs run on across layouts: the double layout uses 1
                    // and 2, and the triple layout uses 3, 4 and 5.
                    var titleTextView = view.FindViewById<TextView>(Resource.Id.title1TextView);
                    titleTextView.Text = item.Title;
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;
                    titleTextView = view.FindViewById<TextView>(Resource.Id.detail1TextView);
                    titleTextView.Text = body;
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;
                    titleTextView = view.FindViewById<TextView>(Resource.Id.publishDate1TextView);
                    titleTextView.Text = item.PublishDate;
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;

                    ImageView imageView = view.FindViewById<ImageView>(Resource.Id.news1ImageView);
                    if (byteArray == null)
                        imageView.SetImageResource(Resource.Drawable.noimages);
                    else
                    {
                        var bitmap = BitmapFactory.DecodeByteArray(byteArray, 0, byteArray.Length);
                        imageView.SetImageBitmap(bitmap);
                    }
                    // This tag carries PageUrl a second time as a fifth field; NewsCell_Click
                    // reads only the first four parts, so a tap here acts like any other.
                    imageView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl + "#" + item.PageUrl;
                    imageView.Click -= NewsCell_Click;
                    imageView.Click += NewsCell_Click;
                    CardView cardView = view.FindViewById<CardView>(Resource.Id.nimageCardView);
                    if (ZaldeLioConstants.NewsVisitedItems.Contains(item.PageUrl))
                    {
                        Set_SelectedCell(item, cardView, view.FindViewById<TextView>(Resource.Id.titleTextView));
                    }
                    titleTextView = view.FindViewById<TextView>(Resource.Id.badge1TextView);
                    SetBadge(item.Tag, cardView, titleTextView);

                    // Second slot at p*2+1. With an odd number of articles, the last row has no
                    // second article, so this lookup throws and the catch below ends the row after
                    // the first one.
                    index = position * noOfCells + 1;
                    item = NewsList[index];
                    byteArray = item.NewsImage;
                    body = PageBodyFormat(item.PageBody);
                    titleTextView = view.FindViewById<TextView>(Resource.Id.title2TextView);
                    titleTextView.Text = item.Title;
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;
                    titleTextView = view.FindViewById<TextView>(Resource.Id.detail2TextView);
                    titleTextView.Text = body;
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;
                    titleTextView = view.FindViewById<TextView>(Resource.Id.publishDate2TextView);
                    titleTextView.Text = item.PublishDate;
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;
                    ImageView imageView1 = view.FindViewById<ImageView>(Resource.Id.news2ImageView);
                    if (byteArray == null)
                        imageView1.SetImageResource(Resource.Drawable.noimages);
                    else
                    {
                        var bitmap = BitmapFactory.DecodeByteArray(byteArray, 0, byteArray.Length);
                        imageView1.SetImageBitmap(bitmap);
                    }
                    imageView1.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    imageView1.Click -= NewsCell_Click;
                    imageView1.Click += NewsCell_Click;
                    cardView = view.FindViewById<CardView>(Resource.Id.nimage1CardView);
                    if (ZaldeLioConstants.NewsVisitedItems.Contains(item.PageUrl))
                    {
                        Set_SelectedCell(item, cardView, view.FindViewById<TextView>(Resource.Id.titleTextView));
                    }
                    titleTextView = view.FindViewById<TextView>(Resource.Id.badge2TextView);
                    SetBadge(item.Tag, cardView, titleTextView);
                }
                catch
                {
                }
            }
            else if (noOfCells == 3)
            {
                try
                {
                    // Three per row: row p covers articles 3p, 3p+1 and 3p+2, so row 1 shows
                    // articles 3, 4 and 5.
                    index = position * noOfCells;
                    NewsItem item = NewsList[index];
                    byteArray = item.NewsImage;
                    body = PageBodyFormat(item.PageBody);

                    if (view == null) // no view to re-use, create new
                        view = context.LayoutInflater.Inflate(Resource.Layout.CellNewsTripleCellWithImage, null);
                    var titleTextView = view.FindViewById<TextView>(Resource.Id.title3TextView);
                    titleTextView.Text = item.Title;
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;
                    titleTextView = view.FindViewById<TextView>(Resource.Id.detail3TextView);
                    titleTextView.Text = body;
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;
                    titleTextView = view.FindViewById<TextView>(Resource.Id.publishDate3TextView);
                    titleTextView.Text = item.PublishDate;
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;

                    ImageView imageView = view.FindViewById<ImageView>(Resource.Id.news3ImageView);
                    if (byteArray == null)
                        imageView.SetImageResource(Resource.Drawable.noimages);
                    else
                    {
                        var bitmap = BitmapFactory.DecodeByteArray(byteArray, 0, byteArray.Length);
                        imageView.SetImageBitmap(bitmap);
                    }
                    imageView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    imageView.Click -= NewsCell_Click;
                    imageView.Click += NewsCell_Click;
                    CardView cardView = view.FindViewById<CardView>(Resource.Id.nimage2CardView);
                    if (ZaldeLioConstants.NewsVisitedItems.Contains(item.PageUrl))
                    {
                        Set_SelectedCell(item, cardView, view.FindViewById<TextView>(Resource.Id.titleTextView));
                    }
                    titleTextView = view.FindViewById<TextView>(Resource.Id.badge3TextView);
                    SetBadge(item.Tag, cardView, titleTextView);

                    index = position * noOfCells + 1;
                    item = NewsList[index];
                    byteArray = item.NewsImage;
                    body = PageBodyFormat(item.PageBody);
                    titleTextView = view.FindViewById<TextView>(Resource.Id.title4TextView);
                    titleTextView.Text = item.Title;
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;
                    titleTextView = view.FindViewById<TextView>(Resource.Id.detail4TextView);
                    titleTextView.Text = body;
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;
                    titleTextView = view.FindViewById<TextView>(Resource.Id.publishDate4TextView);
                    titleTextView.Text = item.PublishDate;
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;
                    ImageView imageView1 = view.FindViewById<ImageView>(Resource.Id.news4ImageView);
                    if (byteArray == null)
                        imageView1.SetImageResource(Resource.Drawable.noimages);
                    else
                    {
                        var bitmap = BitmapFactory.DecodeByteArray(byteArray, 0, byteArray.Length);
                        imageView1.SetImageBitmap(bitmap);
                    }
                    imageView1.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    imageView1.Click -= NewsCell_Click;
                    imageView1.Click += NewsCell_Click;
                    cardView = view.FindViewById<CardView>(Resource.Id.nimage3CardView);
                    if (ZaldeLioConstants.NewsVisitedItems.Contains(item.PageUrl))
                    {
                        Set_SelectedCell(item, cardView, view.FindViewById<TextView>(Resource.Id.titleTextView));
                    }
                    titleTextView = view.FindViewById<TextView>(Resource.Id.badge4TextView);
                    SetBadge(item.Tag, cardView, titleTextView);

                    // Third slot. With 8 articles, row 2 covers indices 6 to 8, but only 6 and 7
                    // exist, so looking up 8 throws and the row ends after two articles.
                    index = position * noOfCells + 2;
                    item = NewsList[index];
                    byteArray = item.NewsImage;
                    body = PageBodyFormat(item.PageBody);
                    titleTextView = view.FindViewById<TextView>(Resource.Id.title5TextView);
                    titleTextView.Text = item.Title;
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;
                    titleTextView = view.FindViewById<TextView>(Resource.Id.detail5TextView);
                    titleTextView.Text = body;
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;
                    titleTextView = view.FindViewById<TextView>(Resource.Id.publishDate5TextView);
                    titleTextView.Text = item.PublishDate;
                    titleTextView.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    titleTextView.Click -= NewsCell_Click;
                    titleTextView.Click += NewsCell_Click;
                    ImageView imageView2 = view.FindViewById<ImageView>(Resource.Id.news5ImageView);
                    if (byteArray == null)
                        imageView2.SetImageResource(Resource.Drawable.noimages);
                    else
                    {
                        var bitmap = BitmapFactory.DecodeByteArray(byteArray, 0, byteArray.Length);
                        imageView2.SetImageBitmap(bitmap);
                    }
                    imageView2.Tag = item.ID + "#" + item.Title + "#" + item.Tag + "#" + item.PageUrl;
                    imageView2.Click -= NewsCell_Click;
                    imageView2.Click += NewsCell_Click;
                    cardView = view.FindViewById<CardView>(Resource.Id.nimage4CardView);
                    if (ZaldeLioConstants.NewsVisitedItems.Contains(item.PageUrl))
                    {
                        Set_SelectedCell(item, cardView, view.FindViewById<TextView>(Resource.Id.titleTextView));
                    }
                    titleTextView = view.FindViewById<TextView>(Resource.Id.badge5TextView);
                    SetBadge(item.Tag, cardView, titleTextView);
                }
                catch
                {
                }
            }
            // The view is null only if nothing was recycled and either the failure came before
            // inflation or noOfCells is not 1, 2 or 3.
            return view;
        }

        /// <summary>
        /// Turns the HTML page body into one line of plain text for the summary; a null body gives
        /// an empty summary.
        /// </summary>
        private String PageBodyFormat(String PageBody)
        {
            PageBody = PageBody ?? String.Empty;
            // Newlines are flattened first because '.' in the tag pattern does not match a
            // newline; without this, a tag split across lines would survive the strip.
            PageBody = PageBody.Replace("\n", " ");
            // The lazy '.*?' stops at the first '>', so '<b>x</b>' loses each tag separately and
            // keeps 'x'. A greedy pattern would also delete the text between tags.
            PageBody = System.Text.RegularExpressions.Regex.Replace(PageBody, "<.*?>", String.Empty);
            PageBody = PageBody.Replace("&#160;", " ");
            // '&amp;' is decoded last, so "&amp;#160;" ends up as the literal text "&#160;" rather
            // than a space.
            PageBody = PageBody.Replace("&amp;", "&");
            // Worked example: '<p>A&amp;B&#160;C</p>\n' becomes 'A&B C ', with the trailing space
            // coming from the newline.
            return PageBody;
        }

        /// <summary>
        /// Opens the detail screen for the tapped article and records its URL as visited.
        /// </summary>
        private void NewsCell_Click(object sender, EventArgs e)
        {
            string Id = String.Empty;
            if (sender != null)
            {
                string Type = String.Empty;
                string pageURL = String.Empty;
                Id = ((View)sender).Tag.ToString();
                String[] splitData = Id.Split('#');
                String title = string.Empty;
                // The tag set in GetView has at least four '#'-separated fields, and they are read
                // back here by position.
                if (splitData.Length > 0)
                {
                    Id = splitData[0];
                    title = splitData[1];
                    Type = splitData[2];
                    pageURL = splitData[3];
                }

                // Recording the URL affects only later GetView calls; the tapped row turns grey
                // when the list next draws it. The Contains check keeps each URL in the set once.
                if (!string.IsNullOrEmpty(pageURL) && !ZaldeLioConstants.NewsVisitedItems.Contains(pageURL))
                {
                    ZaldeLioConstants.NewsVisitedItems.Add(pageURL);
                }
                Intent intent = new Intent(context, typeof(DetailViewActivity));
                // With ClearTop, if a DetailViewActivity is already in the task, the activities
                // above it are cleared instead of another copy being stacked on top.
                intent.SetFlags(ActivityFlags.ClearTop);
                // The page URL itself is not passed on. The detail screen gets the ID, the news
                // module constant, the article tag as NewsType, and the title.
                intent.PutExtra("ID", Id);
                intent.PutExtra("Module", ZaldeLioConstants.News);
                intent.PutExtra("NewsType", Type);
                intent.PutExtra("title", title);
                context.StartActivity(intent);
            }
        }

        /// <summary>
        /// Tag must not be null; a null throws on ToLower here, and the catch in GetView ends
        /// filling the row.
        /// </summary>
        private void SetBadge(string Tag, CardView cardView, TextView textView)
        {
            // The site's own 'zalsalin news' tag, compared case-insensitively, gets no badge.
            // Invisible rather than Gone keeps the badge's space in the layout, and the badge text
            // is left unchanged in that case.
            if (Tag.ToLower() != "zalsalin news")
            {
                cardView.Visibility = ViewStates.Visible;
                textView.Text = Tag;
            }
            else
                cardView.Visibility = ViewStates.Invisible;

            // A colour is set even for a hidden badge. 'con', 'pmt' and 'log' each have their own
            // constant; any other tag, for example 'Events', gets the red parsed from
            // Color_ZALSALINRed.
            if (Tag.ToLower() == "con")
                cardView.SetCardBackgroundColor(ZaldeLioConstants.CONBadgeColor);
            else if (Tag.ToLower() == "pmt")
                cardView.SetCardBackgroundColor(ZaldeLioConstants.PMTBadgeColor);
            else if (Tag.ToLower() == "log")
                cardView.SetCardBackgroundColor(ZaldeLioConstants.LOGBadgeColor);
            else
                cardView.SetCardBackgroundColor(Color.ParseColor(ZaldeLioConstants.Color_ZALSALINRed));
        }

        /// <summary>
        /// Marks a read article by painting the given view's parent and grandparent light grey, RGB
        /// 221, 221, 221.
        /// </summary>
        private void Set_SelectedCell(NewsItem item, CardView cv, View view)
        {
            // If the view is null or lacks two levels of parents, the cast or call throws, and the
            // catch leaves the colours as they were.
            try
            {
                ((View)view.Parent.Parent).SetBackgroundColor(Color.Rgb(221, 221, 221));
                ((View)view.Parent).SetBackgroundColor(Color.Rgb(221, 221, 221));
            }
            catch (Exception ex)
            { }
        }
    }
}
