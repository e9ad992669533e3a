// Stands in for the phone and its user: runs the app on the Android stand-in against the ListServer stand-in (through
// ZALDELIO_SERVER), shows the screen as text and does what the user does. The device program and the app tests use it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Android.App;
using Android.Gms.Maps;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Device
{
    public sealed class Phone : IDisposable
    {
        public static readonly Assembly App = typeof(SOLDERA.ZALSALIN.Mobile.Droid.ZaldeLio.ZaldeLioConstants).Assembly;
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);
        static readonly Dictionary<int, string> idNames = Names("Id");
        static readonly Dictionary<int, string> imageNames = Names("Drawable", "Mipmap");
        // The app keeps its database path from its first start: one data folder per process.
        static string defaultDataDir;

        public ListServer.ListServer Server { get; }
        public string DataDir { get; }

        Phone(ListServer.ListServer server, string dataDir)
        {
            Server = server;
            DataDir = dataDir;
        }

        /// <summary>Starts the servers' stand-in and the app in dataDir (by default a temp folder made once per process),
        /// and waits until the app is idle.</summary>
        public static Phone Start(string dataDir = null)
        {
            if (dataDir == null)
                dataDir = defaultDataDir ?? (defaultDataDir = Directory.CreateTempSubdirectory("zaldelio-phone-").FullName);
            Directory.CreateDirectory(dataDir);
            // The app keeps absolute server URLs in its preferences: a later start in the same folder serves on the same port.
            string portFile = Path.Combine(dataDir, "server-port");
            var server = ListServer.ListServer.Start(port: File.Exists(portFile) ? int.Parse(File.ReadAllText(portFile)) : 0);
            File.WriteAllText(portFile, new Uri(server.Root).Port.ToString());
            Environment.SetEnvironmentVariable("ZALDELIO_SERVER", server.Root);
            var phone = new Phone(server, dataDir);
            AndroidHost.Display.WidthPixels = 1080;
            AndroidHost.Display.HeightPixels = 1920;
            AndroidHost.Display.Density = 2.625f;
            AndroidHost.Display.DensityDpi = 420;
            AndroidHost.Start(dataDir, App);
            phone.Wait();
            return phone;
        }

        public void Dispose() => Server.Dispose();

        /// <summary>Waits until the UI thread and the background work are quiet.</summary>
        public void Wait()
        {
            if (!AndroidHost.WaitIdle(Timeout))
                throw new TimeoutException("the app is still busy after " + Timeout.TotalSeconds + " s");
        }

        /// <summary>The current activity's shown views, one a line indented by depth, and a showing dialog.</summary>
        public string Screen() => AndroidHost.Run(() =>
        {
            var text = new StringBuilder();
            var activity = AndroidHost.CurrentActivity;
            if (activity == null)
                text.AppendLine("(no activity)");
            else
            {
                text.AppendLine("== " + activity.GetType().Name);
                Render(activity.ContentView, 0, null, text);
            }
            var dialog = ShowingDialog();
            if (dialog != null)
                text.AppendLine("== dialog \"" + dialog.Title + "\": " + dialog.Message + " [" + string.Join("] [", dialog.Buttons) + "]");
            return text.ToString();
        });

        /// <summary>Taps the first shown view whose id name, text or image name is target (else whose text contains it); a view that
        /// takes no taps passes it to its parents (a list row to its list).</summary>
        public void Tap(string target) => Act(() =>
        {
            View view = Find(target);
            for (View child = null; view != null; child = view, view = view.Parent as View)
            {
                if (view is ListView list && child != null)
                {
                    int position = IndexOf(list, child);
                    if (list.PerformItemClick(child, position, position))
                        return;
                }
                else if (view.PerformClick())
                    return;
            }
            throw new InvalidOperationException("nothing on the screen takes a tap on " + target);
        });

        /// <summary>Taps row n (from 0) of the first shown list.</summary>
        public void TapRow(int n) => Act(() =>
        {
            var list = Shown(AndroidHost.CurrentActivity.ContentView).FirstOrDefault(v => v is ListView || v is RecyclerView) as ViewGroup
                ?? throw new InvalidOperationException("no list on the screen");
            var row = list.GetChildAt(n) ?? throw new InvalidOperationException("the list has " + list.ChildCount + " rows");
            // A row without an item click handler passes the tap to the first view in it that takes one.
            if (!(list is ListView listView && listView.PerformItemClick(row, n, n))
                && !Shown(row).Any(v => !(v is CompoundButton) && v.PerformClick()))
                throw new InvalidOperationException("row " + n + " takes no tap");
        });

        /// <summary>Toggles the switch with id name or text target, or the switch beside that text.</summary>
        public void Toggle(string target) => Act(() =>
        {
            // The switch itself, or the one beside the text (a settings row).
            View view = Find(target);
            var button = view as CompoundButton ?? Shown(view.Parent as View).OfType<CompoundButton>().FirstOrDefault()
                ?? throw new InvalidOperationException(target + " is not a switch");
            button.PerformClick();
        });

        /// <summary>Follows a link (e.g. a mailto: in the page) in the first shown web view.</summary>
        public void FollowLink(string url)
        {
            var web = AndroidHost.Run(() => Shown(AndroidHost.CurrentActivity?.ContentView).OfType<WebView>().FirstOrDefault())
                ?? throw new InvalidOperationException("no web view on the screen");
            web.FollowLink(url);
            Wait();
        }

        /// <summary>Taps the map marker with that title on the first shown map.</summary>
        public void TapMarker(string title)
        {
            var map = AndroidHost.Run(() => Shown(AndroidHost.CurrentActivity?.ContentView).OfType<MapView>().FirstOrDefault())?.Map
                ?? throw new InvalidOperationException("no map on the screen");
            map.TapMarker(AndroidHost.Run(() => map.Markers.Find(m => m.Title == title)) ?? throw new InvalidOperationException("no marker " + title));
            Wait();
        }

        /// <summary>Presses the button of the showing dialog.</summary>
        public void Press(string button)
        {
            var dialog = AndroidHost.Run(ShowingDialog) ?? throw new InvalidOperationException("no dialog is showing");
            dialog.Press(button);
            Wait();
        }

        public void Back() => Act(AndroidHost.Back);

        /// <summary>Firebase delivers a data message (keys title, body, imageUrl, ...).</summary>
        public void Push(IDictionary<string, string> data) => Act(() => AndroidHost.DeliverMessage("device", data));

        public void RefreshToken() => Act(AndroidHost.RefreshToken);

        /// <summary>Opens notification n (from 0) of the status bar.</summary>
        public void OpenNotification(int n)
        {
            Notification notification;
            lock (AndroidHost.Notifications)
                notification = AndroidHost.Notifications.ElementAtOrDefault(n) ?? throw new InvalidOperationException("no notification " + n);
            AndroidHost.OpenNotification(notification);
            Wait();
        }

        /// <summary>Airplane mode: the setting the app reads, and no network (the server refuses every request).</summary>
        public void Airplane(bool on)
        {
            AndroidHost.AirplaneMode = on;
            Server.Offline = on;
            Wait();
        }

        void Act(Action action)
        {
            AndroidHost.Run(action);
            Wait();
        }

        static AlertDialog ShowingDialog()
        {
            lock (AndroidHost.Dialogs)
                return AndroidHost.Dialogs.LastOrDefault(d => d.IsShowing);
        }

        View Find(string target)
        {
            var views = Shown(AndroidHost.CurrentActivity?.ContentView).ToList();
            return views.FirstOrDefault(v => IdName(v.Id) == target || (v as TextView)?.Text == target
                    || v is ImageView image && image.ImageResource != 0 && ImageName(image.ImageResource) == target)
                ?? views.FirstOrDefault(v => (v as TextView)?.Text?.IndexOf(target, StringComparison.OrdinalIgnoreCase) >= 0)
                ?? throw new InvalidOperationException("no shown view " + target);
        }

        static IEnumerable<View> Shown(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
                yield break;
            yield return view;
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    foreach (var child in Shown(group.GetChildAt(i)))
                        yield return child;
        }

        static int IndexOf(ViewGroup group, View child)
        {
            for (int i = 0; i < group.ChildCount; i++)
                if (group.GetChildAt(i) == child)
                    return i;
            return -1;
        }

        static void Render(View view, int depth, string row, StringBuilder text)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            var line = new StringBuilder(new string(' ', depth * 2));
            if (row != null)
                line.Append(row + " ");
            if (view.Id != 0)
                line.Append(IdName(view.Id) + " ");
            line.Append(view.GetType().Name);
            switch (view)
            {
                case CompoundButton button:
                    line.Append(button.Checked ? " [on]" : " [off]");
                    break;
                case ImageView image:
                    if (image.ImageResource != 0)
                        line.Append(" image " + ImageName(image.ImageResource));
                    else if (image.ImageBitmap != null)
                        line.Append(" bitmap " + image.ImageBitmap.Width + "x" + image.ImageBitmap.Height);
                    else if (image.ImageDrawable != null)
                        line.Append(" " + image.ImageDrawable.GetType().Name);
                    break;
                case WebView web:
                    if (web.Data == null || !web.Url.StartsWith("data:"))
                        line.Append(" url " + Trim(web.Url, 100));
                    if (web.Data != null)
                    {
                        line.Append(" content \"" + Trim(Regex.Replace(web.Data, "<[^>]*>", " "), 200) + "\"");
                        foreach (Match link in Regex.Matches(web.Data, "href=[\"']([^\"']*)"))
                            line.Append(" link " + link.Groups[1].Value);
                    }
                    break;
                case CardView card:
                    line.Append(" colour #" + card.CardBackgroundColor.ToString("X8"));
                    break;
            }
            if (view.BackgroundColor != 0)
                line.Append(" background #" + view.BackgroundColor.ToString("X8"));
            if (view is TextView textView && !string.IsNullOrEmpty(textView.Text))
                line.Append(" \"" + Trim(textView.Text, 200) + "\"");
            text.AppendLine(line.ToString());
            if (view is MapView mapView)
            {
                foreach (var marker in mapView.Map.Markers)
                    text.AppendLine(new string(' ', depth * 2 + 2) + "marker \"" + marker.Title + "\" " + marker.Snippet);
                if (mapView.Map.InfoWindow != null)
                    Render(mapView.Map.InfoWindow, depth + 1, "info window", text);
            }
            if (view is ViewGroup group)
            {
                bool list = view is ListView || view is RecyclerView;
                for (int i = 0; i < group.ChildCount; i++)
                    Render(group.GetChildAt(i), depth + 1, list ? "#" + i : null, text);
            }
        }

        static string Trim(string s, int max)
        {
            s = Regex.Replace(s ?? "", @"\s+", " ").Trim();
            return s.Length <= max ? s : s.Substring(0, max) + "...";
        }

        /// <summary>The drawable or mipmap name of an image resource id.</summary>
        public static string ImageName(int id) => imageNames.TryGetValue(id, out string name) ? name : id.ToString();

        static string IdName(int id) => idNames.TryGetValue(id, out string name) ? name : id.ToString();

        static Dictionary<int, string> Names(params string[] classes)
        {
            var names = new Dictionary<int, string>();
            var resource = App.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Id") != null);
            foreach (string name in classes)
                foreach (var field in resource.GetNestedType(name)?.GetFields(BindingFlags.Public | BindingFlags.Static) ?? new FieldInfo[0])
                    if (field.FieldType == typeof(int))
                        names.TryAdd((int)field.GetValue(null), field.Name);
            return names;
        }
    }
}
