// Stands in for the Android support library's android.support.v7.widget (RecyclerView, CardView) as Xamarin exposes it.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.Widget
{
    public partial class RecyclerView : ViewGroup
    {
        Adapter adapter;
        bool changed;

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context) { }

        public bool HasFixedSize { get; set; }

        public void SetLayoutManager(LayoutManager layout) { }
        public void SetItemViewCacheSize(int size) { }

        public void SetAdapter(Adapter adapter)
        {
            this.adapter = adapter;
            RemoveAllViews();
            changed = true;
        }

        /// <summary>Creates and binds a holder per item; its ItemView is the row.</summary>
        internal override void Layout()
        {
            if (adapter != null && changed)
            {
                changed = false;
                // This stub creates and binds a holder for every item at once and never recycles
                // one. It does this even though SetLayoutManager is ignored. The real RecyclerView
                // lays out nothing without a layout manager and binds only visible rows, reusing
                // holders.
                for (int i = 0; i < adapter.ItemCount; i++)
                {
                    var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
                    holder.LayoutPosition = i;
                    adapter.OnBindViewHolder(holder, i);
                    AddView(holder.ItemView);
                }
            }
            base.Layout();
        }

        public abstract partial class Adapter : Java.Lang.Object
        {
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;
        }

        public abstract partial class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }

            public View ItemView { get; }
            public int LayoutPosition { get; internal set; }
        }

        public abstract partial class LayoutManager : Java.Lang.Object
        {
        }

        public new partial class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public partial class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context) { }
    }

    public partial class CardView : FrameLayout
    {
        public CardView(Context context) : base(context) { }

        public int CardBackgroundColor { get; private set; }

        public void SetCardBackgroundColor(int color) => CardBackgroundColor = color;
    }
}
