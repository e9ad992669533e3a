// Stands in for Android's android.widget as Xamarin.Android exposes it: views that keep their state and raise their events,
// lists that build their rows from their adapters.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    public partial class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context) { }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Text
        {
            get => text;
            set => text = value ?? "";
        }

        public float TextSize { get; set; } = 14;
        public GravityFlags Gravity { get; set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public int MinHeight { get; private set; }

        /// <summary>
        /// The color is ignored in this stub, unlike Android, which draws the text in it.
        /// </summary>
        public void SetTextColor(Color color) { }
        /// <summary>
        /// The typeface is ignored here, unlike Android.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style) { }
        public void SetWidth(int pixels) => Width = pixels;
        public void SetHeight(int pixels) => Height = pixels;
        public void SetMinHeight(int minHeight) => MinHeight = minHeight;

        /// <summary>Lines of 1.2 x the text size; a line holds as many characters as the width allows at half the text size each.</summary>
        internal override int ContentHeight()
        {
            float px = TextSize * Context.Resources.DisplayMetrics.Density;
            int perLine = Width > 0 ? Math.Max(1, (int)(Width / (px / 2))) : int.MaxValue;
            int lines = text.Split('\n').Sum(l => Math.Max(1, (l.Length + perLine - 1) / perLine));
            return Math.Max(MinHeight, Math.Max(Height, (int)(lines * px * 1.2f)));
        }
    }

    public partial class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public abstract partial class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton(Context context) : base(context) { }

        /// <summary>A change raises CheckedChange, whether the user or the code made it.</summary>
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs());
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        /// <summary>A tap toggles the button, then raises Click.</summary>
        public override bool PerformClick()
        {
            Checked = !Checked;
            return base.PerformClick();
        }

        public partial class CheckedChangeEventArgs : EventArgs
        {
        }
    }

    public partial class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
    }

    public partial class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>What the view shows: a resource id, a bitmap or a drawable (the last one set).</summary>
        public int ImageResource { get; private set; }
        public Bitmap ImageBitmap { get; private set; }
        public Drawable ImageDrawable { get; private set; }

        public void SetImageResource(int resId)
        {
            ImageResource = resId;
            ImageBitmap = null;
            ImageDrawable = null;
        }

        public void SetImageBitmap(Bitmap bm)
        {
            SetImageResource(0);
            ImageBitmap = bm;
        }

        public void SetImageDrawable(Drawable drawable)
        {
            SetImageResource(0);
            ImageDrawable = drawable;
        }

        /// <summary>
        /// Ignored in this stub, unlike Android, which scales the image by this type.
        /// </summary>
        public void SetScaleType(ScaleType scaleType) { }
        public void SetMaxWidth(int maxWidth) { }
        public void SetMaxHeight(int maxHeight) { }

        public sealed class ScaleType : Java.Lang.Object
        {
            ScaleType() { }

            public static ScaleType FitXy { get; } = new ScaleType();
        }
    }

    public partial class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
    }

    public partial class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
    }

    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
    }

    public partial class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }

        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public new partial class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int w, int h) : base(w, h) { }
        }
    }

    public interface IListAdapter
    {
        int Count { get; }
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        public BaseAdapter() { }

        protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Count { get; }
        public virtual int ViewTypeCount => 1;
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual int GetItemViewType(int position) => 0;
    }

    public abstract partial class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }

        public partial class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(int position) { Position = position; }

            public int Position { get; }
        }
    }

    public abstract partial class AbsListView : AdapterView
    {
        protected AbsListView(Context context) : base(context) { }

        public bool FastScrollEnabled { get; set; }

        public new partial class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int w, int h) : base(w, h) { }
        }
    }

    public partial class ListView : AbsListView
    {
        IListAdapter adapter;
        bool changed;

        public ListView(Context context) : base(context) { }

        public IListAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                RemoveAllViews();
                changed = true;
            }
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>The user taps the row at position.</summary>
        public bool PerformItemClick(View view, int position, long id)
        {
            // Only the position reaches handlers here; Xamarin's ItemClickEventArgs also carries
            // Parent, View and Id.
            var click = ItemClick;
            click?.Invoke(this, new ItemClickEventArgs(position));
            return click != null;
        }

        /// <summary>Builds a row per item of a new adapter.</summary>
        internal override void Layout()
        {
            if (changed && adapter != null)
            {
                changed = false;
                // Every item gets a row at once, always with a null convertView; Android's
                // ListView builds only the rows on screen and passes recycled views back in.
                for (int i = 0; i < adapter.Count; i++)
                    AddView(adapter.GetView(i, null, this));
            }
            base.Layout();
        }
    }
}
