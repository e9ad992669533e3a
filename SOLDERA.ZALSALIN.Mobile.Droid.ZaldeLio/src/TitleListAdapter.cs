using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio
{
    /// <summary>
    /// A list of titles, one per row, for the index, info and maps screens. The screen keeps the
    /// items in the same order and handles the row taps.
    /// </summary>
    public class TitleListAdapter : BaseAdapter
    {
        Activity context;
        List<string> Titles;

        public TitleListAdapter(Activity context, List<string> titles) : base()
        {
            this.context = context;
            Titles = titles;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override int Count
        {
            get { return Titles.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.ListRow, null);
            }
            view.FindViewById<TextView>(Resource.Id.rowTitle).Text = Titles[position];
            return view;
        }
    }
}
