// Stands in for Android's android.app (Activity, Application, Service, dialogs, notifications) as Xamarin.Android exposes it.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool HardwareAccelerated { get; set; }
        public bool NoHistory { get; set; }
        public bool MainLauncher { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
    }

    public partial class Activity : Context
    {
        public Activity()
        {
            ContentView = new FrameLayout(this);
        }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The window's content: the views of SetContentView.</summary>
        public FrameLayout ContentView { get; }
        public Intent Intent { get; set; }
        public bool IsFinishing { get; internal set; }
        internal bool Stopped;

        public LayoutInflater LayoutInflater => LayoutInflater.From(this);

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }
        protected internal virtual void OnStart() { }
        protected internal virtual void OnRestart() { }
        protected internal virtual void OnResume() { }
        public virtual void OnBackPressed() => Finish();

        public void SetContentView(int layoutResID)
        {
            ContentView.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, ContentView, true);
        }

        public T FindViewById<T>(int id) where T : View => ContentView.FindViewById<T>(id);

        public void Finish()
        {
            IsFinishing = true;
            AndroidHost.Post(() => AndroidHost.Finish(this));
        }

        /// <summary>The device shows no transition; the animation resources are checked to exist.</summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
            AppResources.Name(enterAnim, "Animation");
            AppResources.Name(exitAnim, "Animation");
        }

        public void RunOnUiThread(Action action) => AndroidHost.RunOnUiThread(action);
    }

    public partial class Application : Context
    {
        public static Context Context => AndroidHost.Application;
    }

    public abstract partial class Service : Context
    {
    }

    public partial class ActionBar : Java.Lang.Object
    {
    }

    public partial class Fragment : Java.Lang.Object
    {
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class Dialog : Java.Lang.Object
    {
        public Dialog(Context context) { Context = context; }

        public Context Context { get; }
        public bool IsShowing { get; private set; }

        public void Show()
        {
            IsShowing = true;
            // Show casts to AlertDialog, so only an AlertDialog can be shown in this stub, whereas
            // Android shows any Dialog.
            lock (AndroidHost.Dialogs)
                if (!AndroidHost.Dialogs.Contains((AlertDialog)this))
                    AndroidHost.Dialogs.Add((AlertDialog)this);
        }

        public void Dismiss() => IsShowing = false;
    }

    public partial class AlertDialog : Dialog
    {
        const int ButtonPositive = -1, ButtonNegative = -2;
        readonly List<(int Which, string Text, EventHandler<DialogClickEventArgs> Handler)> buttons = new List<(int, string, EventHandler<DialogClickEventArgs>)>();

        AlertDialog(Context context) : base(context) { }

        public string Title { get; private set; }
        public string Message { get; private set; }
        public IEnumerable<string> Buttons => buttons.ConvertAll(b => b.Text);

        public void SetTitle(string title) => Title = title;
        public void SetMessage(string message) => Message = message;
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(ButtonPositive, text, handler);
        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(ButtonNegative, text, handler);

        void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            buttons.RemoveAll(b => b.Which == which);
            buttons.Add((which, text, handler));
        }

        /// <summary>The user presses the button showing text: the dialog closes and the button's handler runs.</summary>
        public void Press(string text) => AndroidHost.Run(() =>
        {
            var button = buttons.Find(b => b.Text == text);
            if (!IsShowing || button.Text == null)
                throw new InvalidOperationException("no button " + text + " on a showing dialog");
            Dismiss();
            button.Handler?.Invoke(this, new DialogClickEventArgs(button.Which));
        });

        public partial class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context) { dialog = new AlertDialog(context); }

            public Builder SetTitle(string title) { dialog.SetTitle(title); return this; }
            public Builder SetMessage(string message) { dialog.SetMessage(message); return this; }

            public Builder SetPositiveButton(Java.Lang.ICharSequence text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.SetButton(ButtonPositive, text.ToString(), handler);
                return this;
            }

            /// <summary>
            /// Create hands back the same AlertDialog every time it is called, whereas Android's
            /// Builder makes a new dialog on each call.
            /// </summary>
            public AlertDialog Create() => dialog;

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 0x40000000,
    }

    public sealed partial class PendingIntent : Java.Lang.Object
    {
        readonly Context context;
        readonly Intent intent;
        readonly PendingIntentFlags flags;
        bool sent;

        PendingIntent(Context context, Intent intent, PendingIntentFlags flags)
        {
            this.context = context;
            this.intent = intent;
            this.flags = flags;
        }

        /// <summary>
        /// requestCode and the flags other than OneShot are ignored, and each call makes a new
        /// PendingIntent. Android hands back the existing one when the request code and an equal
        /// intent match.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, flags);

        /// <summary>Starts the activity; a OneShot intent is cancelled after its first use and then does nothing.</summary>
        internal void Send()
        {
            if (sent && (flags & PendingIntentFlags.OneShot) != 0)
                return;
            sent = true;
            context.StartActivity(intent);
        }
    }

    public enum NotificationImportance
    {
        High = 4,
    }

    public sealed partial class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            // Only the id is kept: the name and importance are dropped, so all channels act alike
            // here, whereas Android shows the name in settings and uses the importance to decide
            // how a notification alerts.
            Id = id;
        }

        public string Id { get; }
    }

    /// <summary>A posted notification as the status bar shows it.</summary>
    public sealed partial class Notification : Java.Lang.Object
    {
        internal Notification() { }

        public int Id { get; internal set; }
        public string ChannelId { get; internal set; }
        public int SmallIcon { get; internal set; }
        public Android.Graphics.Bitmap LargeIcon { get; internal set; }
        public string ContentTitle { get; internal set; }
        public string ContentText { get; internal set; }
        public bool AutoCancel { get; internal set; }
        public int Color { get; internal set; }
        public PendingIntent ContentIntent { get; internal set; }
    }

    public sealed partial class NotificationManager : Java.Lang.Object
    {
        readonly HashSet<string> channels = new HashSet<string>();

        internal NotificationManager() { }

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (channels) channels.Add(channel.Id);
        }

        /// <summary>Posts the notification; one with the same id is replaced. A channel that was never created drops it, as Android 8 does.</summary>
        public void Notify(int id, Notification notification)
        {
            lock (channels)
                if (!channels.Contains(notification.ChannelId ?? ""))
                    return;
            notification.Id = id;
            lock (AndroidHost.Notifications)
            {
                AndroidHost.Notifications.RemoveAll(n => n.Id == id);
                AndroidHost.Notifications.Add(notification);
            }
        }
    }
}
