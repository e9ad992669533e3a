// Stands in for the Android device runtime: the app's process, its main (UI) looper thread, its data directory,
// and what the system shows outside the app (other apps' intents, dialogs, notifications, speech, analytics).
// The device program and the tests drive the app through this class.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Util;

namespace Android.App
{
    public static class AndroidHost
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static readonly SynchronizationContext uiContext = new LooperContext();
        static readonly SynchronizationContext workerContext = new WorkerContext();
        static readonly List<Activity> stack = new List<Activity>();
        static Thread uiThread;
        static int pending;
        static int operations;
        // Pool threads the host process itself keeps busy (a test runner's), counted when the app starts.
        static int hostBusy;

        public static Assembly App { get; private set; }
        public static string AppDir { get; private set; }
        public static string DataDir { get; private set; }
        public static string FilesDir => Path.Combine(DataDir, "files");
        public static string PackageName { get; private set; }
        public static string VersionName { get; private set; }
        /// <summary>The device's screen; the device sets it before Start.</summary>
        public static DisplayMetrics Display { get; } = new DisplayMetrics();
        /// <summary>How long the speech engine takes to speak one utterance.</summary>
        internal static readonly TimeSpan SpeechTime = TimeSpan.FromMilliseconds(50);

        public static readonly List<Intent> Intents = new List<Intent>();
        public static readonly List<AlertDialog> Dialogs = new List<AlertDialog>();
        public static readonly List<Notification> Notifications = new List<Notification>();
        public static readonly List<(string Text, string UtteranceId)> Speech = new List<(string, string)>();
        public static readonly List<(string Name, Android.OS.Bundle Parameters)> AnalyticsEvents = new List<(string, Android.OS.Bundle)>();
        public static readonly List<Exception> Crashes = new List<Exception>();

        internal static Application Application;
        internal static Resources Resources;
        internal static AssetManager Assets;
        internal static ContentResolver ContentResolver;
        internal static NotificationManager NotificationManager;
        internal static ISharedPreferences DefaultPreferences;
        internal static Type ResourceClass;

        public static bool IsUiThread => Thread.CurrentThread == uiThread;

        /// <summary>The resumed activity on top of the back stack, or null when no activity is open.</summary>
        public static Activity CurrentActivity => Run(() => stack.LastOrDefault());

        public static IReadOnlyList<Activity> Activities => Run(() => stack.ToArray());

        /// <summary>Starts the app's process: dataDir holds its files dir (Environment.SpecialFolder.Personal) and shared_prefs;
        /// the app's Resources/, Assets/ and Properties/AndroidManifest.xml are read beside the app assembly. Opens the launcher activity.</summary>
        public static void Start(string dataDir, Assembly app)
        {
            if (uiThread == null)
            {
                ThreadPool.GetMaxThreads(out int max, out _);
                ThreadPool.GetAvailableThreads(out int available, out _);
                hostBusy = max - available;
                uiThread = new Thread(Loop) { IsBackground = true, Name = "main" };
                uiThread.Start();
            }
            Run(() =>
            {
                foreach (var activity in stack.ToArray())
                    Destroy(activity);
            });
            lock (Intents) Intents.Clear();
            lock (Dialogs) Dialogs.Clear();
            lock (Notifications) Notifications.Clear();
            lock (Speech) Speech.Clear();
            lock (AnalyticsEvents) AnalyticsEvents.Clear();
            lock (Crashes) Crashes.Clear();

            App = app;
            AppDir = Path.GetDirectoryName(app.Location);
            DataDir = Path.GetFullPath(dataDir);
            Directory.CreateDirectory(FilesDir);
            // Environment.SpecialFolder.Personal is the files dir, as on Android (.NET on Linux reads it from XDG_DOCUMENTS_DIR).
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", FilesDir);
            ResourceClass = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Id") != null);

            var manifest = Path.Combine(AppDir, "Properties", "AndroidManifest.xml");
            XNamespace android = "http://schemas.android.com/apk/res/android";
            var root = File.Exists(manifest) ? XDocument.Load(manifest).Root : null;
            PackageName = (string)root?.Attribute("package") ?? app.GetName().Name;
            VersionName = (string)root?.Attribute(android + "versionName");

            Application = new Application();
            Resources = new Resources();
            Assets = new AssetManager(Path.Combine(AppDir, "Assets"));
            ContentResolver = new ContentResolver();
            NotificationManager = new NotificationManager();
            DefaultPreferences = new SharedPreferences(Path.Combine(DataDir, "shared_prefs", PackageName + "_preferences.xml"));

            var launcher = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("no activity has [Activity(MainLauncher = true)]");
            Post(() => Launch(new Intent(Application, launcher)));
        }

        /// <summary>Airplane mode as Settings.Global.AirplaneModeOn shows it.</summary>
        public static bool AirplaneMode
        {
            get => Android.Provider.Settings.Global.GetInt(ContentResolver, Android.Provider.Settings.Global.AirplaneModeOn, 0) != 0;
            set => ContentResolver.Global[Android.Provider.Settings.Global.AirplaneModeOn] = value ? 1 : 0;
        }

        /// <summary>Runs action on the UI thread and waits for it; its exception is thrown here.</summary>
        public static void Run(Action action) => Run<object>(() => { action(); return null; });

        public static T Run<T>(Func<T> func)
        {
            if (IsUiThread || uiThread == null)
                return func();
            T result = default(T);
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { result = func(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            error?.Throw();
            return result;
        }

        /// <summary>Queues action for the UI thread.</summary>
        public static void Post(Action action)
        {
            Interlocked.Increment(ref pending);
            queue.Add(action);
        }

        /// <summary>Waits until the UI queue, the app's async void methods, the background work the platform started and the
        /// thread pool have been quiet for 100 ms. False when timeout passes first.</summary>
        public static bool WaitIdle(TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            int self = Thread.CurrentThread.IsThreadPoolThread ? 1 : 0;
            for (int quiet = 0; quiet < 5;)
            {
                if (DateTime.UtcNow > end)
                    return false;
                Thread.Sleep(20);
                ThreadPool.GetMaxThreads(out int max, out _);
                ThreadPool.GetAvailableThreads(out int available, out _);
                bool idle = Volatile.Read(ref pending) == 0 && Volatile.Read(ref operations) == 0
                    && ThreadPool.PendingWorkItemCount == 0 && max - available <= Math.Max(self, hostBusy);
                quiet = idle ? quiet + 1 : 0;
            }
            return true;
        }

        /// <summary>The back key: closes a showing dialog, else calls the current activity's OnBackPressed.</summary>
        public static void Back() => Run(() =>
        {
            AlertDialog dialog;
            lock (Dialogs) dialog = Dialogs.LastOrDefault(d => d.IsShowing);
            if (dialog != null)
                dialog.Dismiss();
            else
                stack.LastOrDefault()?.OnBackPressed();
        });

        /// <summary>The user opens a notification: its PendingIntent is sent, and an auto-cancel notification goes away.</summary>
        public static void OpenNotification(Notification notification) => Run(() =>
        {
            if (notification.AutoCancel)
                lock (Notifications) Notifications.Remove(notification);
            notification.ContentIntent?.Send();
        });

        /// <summary>Firebase delivers a data message to the app's service filtering com.google.firebase.MESSAGING_EVENT.</summary>
        public static void DeliverMessage(string from, IDictionary<string, string> data)
        {
            var service = (Firebase.Messaging.FirebaseMessagingService)CreateService("com.google.firebase.MESSAGING_EVENT");
            Background(() => service.OnMessageReceived(new Firebase.Messaging.RemoteMessage(from, data)));
        }

        /// <summary>Firebase makes a new install token and tells the service filtering com.google.firebase.INSTANCE_ID_EVENT.</summary>
        public static void RefreshToken()
        {
            File.Delete(Firebase.Iid.FirebaseInstanceId.TokenFile);
            var service = (Firebase.Iid.FirebaseInstanceIdService)CreateService("com.google.firebase.INSTANCE_ID_EVENT");
            Background(() => service.OnTokenRefresh());
        }

        static Service CreateService(string action)
        {
            var type = App.GetTypes().First(t => t.GetCustomAttribute<ServiceAttribute>() != null
                && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(action)));
            // The service is only constructed here. Android calls a service's OnCreate before
            // handing it work, but this stub calls no lifecycle method on it before
            // OnMessageReceived or OnTokenRefresh.
            return (Service)Activator.CreateInstance(type);
        }

        internal static void Record<T>(List<T> list, T item)
        {
            lock (list) list.Add(item);
        }

        internal static void RunOnUiThread(Action action)
        {
            if (IsUiThread)
                action();
            else
                Post(action);
        }

        /// <summary>Runs action on a pool thread whose SynchronizationContext counts the async work it starts.</summary>
        internal static void Background(Action action)
        {
            Interlocked.Increment(ref pending);
            ThreadPool.QueueUserWorkItem(_ =>
            {
                SynchronizationContext.SetSynchronizationContext(workerContext);
                // An exception from background work is recorded in Crashes and the thread returns
                // to the pool. On Android, an uncaught exception on any app thread ends the
                // process.
                try { action(); }
                catch (Exception e) { Crash(e); }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(null);
                    Interlocked.Decrement(ref pending);
                }
            });
        }

        static void Crash(Exception e)
        {
            Record(Crashes, e);
            System.Diagnostics.Trace.WriteLine("E/AndroidRuntime: " + e);
        }

        static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(uiContext);
            foreach (var action in queue.GetConsumingEnumerable())
            {
                // An exception thrown by a queued action is recorded in Crashes and the loop goes
                // on with the next action. On Android, an uncaught exception on the main thread
                // ends the app's process instead.
                try
                {
                    action();
                    // The layout pass: lists build their rows from their adapters.
                    if (queue.Count == 0)
                        stack.LastOrDefault()?.ContentView.Layout();
                }
                catch (Exception e) { Crash(e); }
                Interlocked.Decrement(ref pending);
            }
        }

        internal static void StartActivity(Intent intent)
        {
            // An intent with no activity type is only recorded in Intents. Android instead
            // resolves such an implicit intent to a matching app, or throws
            // ActivityNotFoundException when no app matches.
            if (intent.ActivityType == null)
                Record(Intents, intent);
            else
                Post(() => Launch(intent));
        }

        static void Launch(Intent intent)
        {
            if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                int index = stack.FindLastIndex(a => a.GetType() == intent.ActivityType);
                if (index >= 0)
                    foreach (var activity in stack.Skip(index).ToArray())
                        Destroy(activity);
            }
            var top = stack.LastOrDefault();
            var created = (Activity)Activator.CreateInstance(intent.ActivityType);
            created.Intent = intent;
            stack.Add(created);
            created.OnCreate(null);
            if (!created.IsFinishing)
            {
                created.OnStart();
                created.OnResume();
            }
            // The covered activity is only marked Stopped. Android calls OnPause and OnStop on an
            // activity another one covers, but this stub calls neither.
            if (top != null)
            {
                top.Stopped = true;
                if (top.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                    Destroy(top);
            }
        }

        internal static void Finish(Activity activity)
        {
            bool wasTop = stack.LastOrDefault() == activity;
            Destroy(activity);
            var top = stack.LastOrDefault();
            if (wasTop && top != null && top.Stopped)
            {
                top.Stopped = false;
                top.OnRestart();
                top.OnStart();
                top.OnResume();
            }
        }

        /// <summary>
        /// Removing an activity only marks it finishing and drops it from the back stack. Android
        /// calls OnPause, OnStop and OnDestroy on an activity that finishes, but this stub calls
        /// none of them.
        /// </summary>
        static void Destroy(Activity activity)
        {
            stack.Remove(activity);
            activity.IsFinishing = true;
        }

        sealed class LooperContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => AndroidHost.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => Run(() => d(state));
            public override void OperationStarted() => Interlocked.Increment(ref operations);
            public override void OperationCompleted() => Interlocked.Decrement(ref operations);
            public override SynchronizationContext CreateCopy() => this;
        }

        sealed class WorkerContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => Background(() => d(state));
            public override void OperationStarted() => Interlocked.Increment(ref operations);
            public override void OperationCompleted() => Interlocked.Decrement(ref operations);
            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
