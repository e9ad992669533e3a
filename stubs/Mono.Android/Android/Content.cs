// Stands in for Android's android.content (Context, Intent, SharedPreferences, ContentResolver) as Xamarin.Android exposes it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";

        protected Context() { }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Resources Resources => AndroidHost.Resources;
        public AssetManager Assets => AndroidHost.Assets;
        public ContentResolver ContentResolver => AndroidHost.ContentResolver;
        public PackageManager PackageManager { get; } = new PackageManager();
        public string PackageName => AndroidHost.PackageName;

        public void StartActivity(Intent intent) => AndroidHost.StartActivity(intent);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
        public Drawable GetDrawable(int id) => Resources.GetDrawable(id);

        /// <summary>
        /// Any name other than NotificationService gives null in this stub, while Android returns
        /// the matching system service for its other names, such as "audio" or "location".
        /// </summary>
        public Java.Lang.Object GetSystemService(string name) => name == NotificationService ? AndroidHost.NotificationManager : null;
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x4000000,
    }

    public partial class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        /// <summary>
        /// The context is ignored in this stub, while Android takes the package from it to build
        /// the component the intent names.
        /// </summary>
        public Intent(Context packageContext, System.Type type) { ActivityType = type; }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) : this(action) { Data = uri; }

        /// <summary>The activity class an explicit intent names.</summary>
        public System.Type ActivityType { get; }
        public string Action { get; }
        public Android.Net.Uri Data { get; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public IReadOnlyDictionary<string, object> Extras => extras;

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.extras[ExtraIntent] = target;
            chooser.extras[ExtraTitle] = title;
            return chooser;
        }

        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, string[] value) { extras[name] = value; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? value as string : null;
        public bool HasExtra(string name) => extras.ContainsKey(name);
    }

    public partial class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }

        public int Which { get; }
    }

    public partial class ContentResolver : Java.Lang.Object
    {
        /// <summary>The Settings.Global table.</summary>
        internal readonly Dictionary<string, int> Global = new Dictionary<string, int>();

        internal ContentResolver() { }
    }

    public interface ISharedPreferences
    {
        ISharedPreferencesEditor Edit();
        string GetString(string key, string defValue);
        float GetFloat(string key, float defValue);
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        void Apply();
    }

    /// <summary>A preferences file in Android's XML form (shared_prefs/NAME.xml).</summary>
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        readonly string path;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal SharedPreferences(string path)
        {
            this.path = path;
            if (!File.Exists(path))
                return;
            // Only float elements get a typed value; every other element, such as int or boolean,
            // is read as its text content, unlike Android, which restores each stored type.
            foreach (var e in XDocument.Load(path).Root.Elements())
                values[(string)e.Attribute("name")] = e.Name == "float" ? float.Parse((string)e.Attribute("value"), CultureInfo.InvariantCulture) : (object)e.Value;
        }

        public ISharedPreferencesEditor Edit() => new Editor(this);

        public string GetString(string key, string defValue)
        {
            lock (values) return values.TryGetValue(key, out var value) ? (string)value : defValue;
        }

        public float GetFloat(string key, float defValue)
        {
            lock (values) return values.TryGetValue(key, out var value) ? (float)value : defValue;
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences preferences;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();

            public Editor(SharedPreferences preferences) { this.preferences = preferences; }

            public ISharedPreferencesEditor PutString(string key, string value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutFloat(string key, float value) { changes[key] = value; return this; }

            public void Apply()
            {
                var values = preferences.values;
                lock (values)
                {
                    foreach (var change in changes)
                    {
                        if (change.Value == null)
                            values.Remove(change.Key);
                        else
                            values[change.Key] = change.Value;
                    }
                    // This stub writes the whole file here, still holding the lock, before Apply
                    // returns; Android's apply updates memory at once but writes the file in the
                    // background.
                    Directory.CreateDirectory(Path.GetDirectoryName(preferences.path));
                    new XDocument(new XElement("map", values.Select(v => v.Value is float f
                        ? new XElement("float", new XAttribute("name", v.Key), new XAttribute("value", f.ToString(CultureInfo.InvariantCulture)))
                        : new XElement("string", new XAttribute("name", v.Key), v.Value)))).Save(preferences.path);
                }
            }
        }
    }
}
