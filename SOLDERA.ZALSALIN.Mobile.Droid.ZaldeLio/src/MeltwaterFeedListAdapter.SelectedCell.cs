using System;
using Android.Graphics;
using Android.Views;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    public partial class MeltwaterFeedListAdapter
    {
        /// <summary>
        /// Marks the article as visited and shades the cell grey, RGB 221,221,221, as
        /// NewsListAdapter does. GetView passes an empty URL for an article already visited, so
        /// only the shading happens then.
        /// </summary>
        private void Set_SelectedCell(View view, string url)
        {
            if (!string.IsNullOrEmpty(url) && !ZaldeLioConstants.MeltWaterVisitedItems.Contains(url))
            {
                ZaldeLioConstants.MeltWaterVisitedItems.Add(url);
            }
            // A view without such a parent chain is left unshaded.
            try
            {
                ((View)view.Parent.Parent).SetBackgroundColor(Color.Rgb(221, 221, 221));
                ((View)view.Parent).SetBackgroundColor(Color.Rgb(221, 221, 221));
            }
            catch (Exception)
            { }
        }
    }
}
