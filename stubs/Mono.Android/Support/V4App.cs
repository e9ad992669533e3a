// Stands in for the Android support library's android.support.v4.app (Fragment, FragmentActivity, NotificationCompat) as Xamarin exposes it.
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V4.App
{
    public partial class Fragment : Java.Lang.Object
    {
        public Bundle Arguments { get; set; }
        public FragmentActivity Activity { get; internal set; }
        public Context Context => Activity;
        public View View { get; internal set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
    }

    public partial class FragmentActivity : Activity
    {
        public FragmentActivity() { }

        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentManager SupportFragmentManager => new FragmentManager(this);
    }

    public partial class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity activity;

        internal FragmentManager(FragmentActivity activity) { this.activity = activity; }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(activity);
    }

    public partial class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentActivity activity;
        Action action;

        internal FragmentTransaction(FragmentActivity activity) { this.activity = activity; }

        /// <summary>The fragment's view replaces what the container holds.</summary>
        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            action = () =>
            {
                var container = activity.FindViewById<ViewGroup>(containerViewId);
                fragment.Activity = activity;
                // Only OnCreate and OnCreateView run here, both with a null bundle. The support
                // library would also call OnAttach, OnActivityCreated, OnStart and OnResume.
                fragment.OnCreate(null);
                fragment.View = fragment.OnCreateView(activity.LayoutInflater, container, null);
                container.RemoveAllViews();
                if (fragment.View != null)
                    container.AddView(fragment.View);
            };
            return this;
        }

        /// <summary>Runs on the UI thread after the current work, as Android does.</summary>
        public int Commit()
        {
            AndroidHost.Post(action);
            // This stub always returns 0. The support library returns the back stack entry id, or
            // a negative number when the transaction was not added to the back stack.
            return 0;
        }
    }

    public partial class NotificationCompat : Java.Lang.Object
    {
        public partial class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(Context context, string channelId) { notification.ChannelId = channelId; }

            public Builder SetSmallIcon(int icon) { notification.SmallIcon = icon; return this; }
            public Builder SetLargeIcon(Bitmap icon) { notification.LargeIcon = icon; return this; }
            public Builder SetContentTitle(string title) { notification.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { notification.ContentText = text; return this; }
            public Builder SetAutoCancel(bool autoCancel) { notification.AutoCancel = autoCancel; return this; }
            public Builder SetColor(int argb) { notification.Color = argb; return this; }
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }

            public Notification Build() => notification;
        }
    }
}
