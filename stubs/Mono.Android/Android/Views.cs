// Stands in for Android's android.view (View, ViewGroup, LayoutInflater) as Xamarin.Android exposes it.
// Views keep their state; LayoutInflater builds views from the app's Resources/layout/*.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    [Flags]
    public enum GravityFlags
    {
        Center = 17,
    }

    public enum DrawingCacheQuality
    {
        High = 1048576,
    }

    public interface IViewParent
    {
        IViewParent Parent { get; }
    }

    public partial class View : Java.Lang.Object
    {
        int minimumHeight;

        public View(Context context) { Context = context; }
        /// <summary>
        /// The attribute set is ignored in this stub, unlike Android, which applies its attributes
        /// to the new view.
        /// </summary>
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; }
        public int Id { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public ViewStates Visibility { get; set; }
        public IViewParent Parent { get; internal set; }
        public bool Clickable { get; set; }
        public bool Focusable { get; set; }
        public bool FocusableInTouchMode { get; set; }
        public bool DrawingCacheEnabled { get; set; }
        public DrawingCacheQuality DrawingCacheQuality { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public int BackgroundColor { get; private set; }
        public int MinimumHeight => minimumHeight;
        public int MeasuredHeight { get; private set; }

        /// <summary>True when this view and its parents are visible and it is in an activity's window.</summary>
        public bool IsShown
        {
            get
            {
                for (View view = this; ; view = (View)view.Parent)
                {
                    if (view.Visibility != ViewStates.Visible)
                        return false;
                    if (view.Parent == null)
                        return view.Context is Android.App.Activity activity && activity.ContentView == view;
                }
            }
        }

        public event EventHandler Click;

        /// <summary>The user taps the view.</summary>
        public virtual bool PerformClick()
        {
            var click = Click;
            click?.Invoke(this, EventArgs.Empty);
            return click != null;
        }

        /// <summary>
        /// Ignored in this stub, unlike Android, which moves the view to this x position.
        /// </summary>
        public void SetX(float x) { }
        public void SetY(float y) { }
        public void SetBackgroundColor(Color color) => BackgroundColor = color;
        public void SetBackgroundResource(int resid) { }
        public void SetMinimumWidth(int minWidth) { }
        public void SetMinimumHeight(int minHeight) => minimumHeight = minHeight;
        /// <summary>
        /// Padding is ignored in this stub, unlike Android, where it insets the view's content.
        /// </summary>
        public void SetPadding(int left, int top, int right, int bottom) { }

        /// <summary>The height is the minimum height, or for text the lines it holds.</summary>
        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => MeasuredHeight = Math.Max(minimumHeight, ContentHeight());

        internal virtual int ContentHeight() => 0;

        protected virtual void OnDraw(Canvas canvas) { }

        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        internal virtual View Find(int id) => Id == id ? this : null;

        /// <summary>The layout pass (lists build their rows).</summary>
        internal virtual void Layout() { }
    }

    public abstract partial class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new List<View>();

        protected ViewGroup(Context context) : base(context) { }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => children.Count;

        /// <summary>
        /// A negative index throws here, whereas Android gives null for any index out of range.
        /// </summary>
        public View GetChildAt(int index) => index < children.Count ? children[index] : null;

        public void AddView(View child)
        {
            // Here the error is an InvalidOperationException; in Xamarin.Android it arrives as
            // Java.Lang.IllegalStateException.
            if (child.Parent != null)
                throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            children.Add(child);
            child.Parent = this;
        }

        public void RemoveAllViews()
        {
            foreach (var child in children)
                child.Parent = null;
            children.Clear();
        }

        public void SetClipChildren(bool clipChildren) { }
        public void SetClipToPadding(bool clipToPadding) { }

        internal override View Find(int id) => base.Find(id) ?? children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);

        internal override void Layout()
        {
            foreach (var child in children.ToArray())
                child.Layout();
        }

        public partial class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; }
            public int Height { get; }
        }

        public partial class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public partial class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        LayoutInflater(Context context) { this.context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        /// <summary>Builds the views of Resources/layout/NAME.xml; attached to root, root is returned.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Build(XDocument.Load(AppResources.File(resource, "Layout")).Root);
            if (root == null || !attachToRoot)
                return view;
            root.AddView(view);
            return root;
        }

        View Build(XElement element)
        {
            if (element.Name.LocalName == "include")
                return Build(XDocument.Load(AppResources.File(AppResources.Id((string)element.Attribute("layout")), "Layout")).Root);
            // Only id, visibility, text, src and checked are read below; Android also applies
            // every other attribute, such as sizes and layout parameters.
            var view = (View)Activator.CreateInstance(ViewType(element), context);
            var android = AppResources.Android;
            var id = (string)element.Attribute(android + "id");
            if (id != null)
                view.Id = AppResources.Id(id);
            var visibility = (string)element.Attribute(android + "visibility");
            view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            var text = (string)element.Attribute(android + "text");
            if (view is TextView textView && text != null)
                textView.Text = text;
            var src = (string)element.Attribute(android + "src");
            if (view is ImageView imageView && src != null)
                imageView.SetImageResource(AppResources.Id(src));
            if (view is CompoundButton button && (string)element.Attribute(android + "checked") == "true")
                button.Checked = true;
            if (view is ViewGroup group)
                foreach (var child in element.Elements())
                    group.AddView(Build(child));
            return view;
        }

        static readonly string[] packages = { "Android.Widget.", "Android.Views.", "Android.Webkit.", "Android.Support.V7.Widget.", "Android.Gms.Maps." };

        /// <summary>The stand-in class for an element name (android.widget.X, a support class or an app view); unknown ones are frames or plain views.</summary>
        static Type ViewType(XElement element)
        {
            // An unknown element name falls back to FrameLayout or View here, where Android throws
            // an InflateException.
            var name = element.Name.LocalName.Split('.').Last();
            return packages.Select(p => typeof(View).Assembly.GetType(p + name)).FirstOrDefault(t => t != null && typeof(View).IsAssignableFrom(t))
                ?? Android.App.AndroidHost.App.GetTypes().FirstOrDefault(t => t.Name == name && typeof(View).IsAssignableFrom(t))
                ?? (element.HasElements ? typeof(FrameLayout) : typeof(View));
        }
    }
}
