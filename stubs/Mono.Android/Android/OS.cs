// Stands in for Android's android.net, android.os, android.util, android.provider, android.preference and android.text
// as Xamarin.Android exposes them, and gives Android.Media and Android.Support.V4.Content (only imported by the app) a type each.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;

namespace Android.Net
{
    public sealed partial class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text) { this.text = text; }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => text;
    }
}

namespace Android.OS
{
    public sealed partial class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void PutInt(string key, int value) => values[key] = value;
        public void PutString(string key, string value) => values[key] = value;
        public int GetInt(string key) => values.TryGetValue(key, out var value) && value is int i ? i : 0;
        public string GetString(string key) => values.TryGetValue(key, out var value) ? value as string : null;
    }
}

namespace Android.Util
{
    /// <summary>Logcat is the trace output (System.Diagnostics.Trace listeners).</summary>
    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            System.Diagnostics.Trace.WriteLine("D/" + tag + ": " + msg);
            // This stub always returns 0, while Android returns the number of bytes written to the
            // log.
            return 0;
        }
    }

    [Flags]
    public enum Base64Flags
    {
        Default = 0,
    }

    public static class Base64
    {
        /// <summary>Default: lines of 76 characters, each ended by '\n'.</summary>
        public static string EncodeToString(byte[] input, Base64Flags flags)
        {
            var text = Convert.ToBase64String(input);
            var result = new StringBuilder();
            for (int i = 0; i < text.Length; i += 76)
                result.Append(text, i, Math.Min(76, text.Length - i)).Append('\n');
            return result.ToString();
        }
    }

    public interface IAttributeSet
    {
    }

    public partial class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; }
        public int DensityDpi { get; set; }
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
    }
}

namespace Android.Provider
{
    public sealed partial class Settings : Java.Lang.Object
    {
        public static class Global
        {
            public const string AirplaneModeOn = "airplane_mode_on";

            public static int GetInt(ContentResolver cr, string name, int def)
            {
                lock (cr.Global) return cr.Global.TryGetValue(name, out int value) ? value : def;
            }
        }
    }
}

namespace Android.Preferences
{
    public sealed partial class PreferenceManager : Java.Lang.Object
    {
        PreferenceManager() { }

        /// <summary>
        /// The context is ignored: every call gives the same host preferences, while Android picks
        /// the file by the context's package name.
        /// </summary>
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) => AndroidHost.DefaultPreferences;
    }
}

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence
    {
    }

    public static class Html
    {
        /// <summary>The text of the HTML: tags dropped (br and p end lines), entities decoded.</summary>
        public static ISpanned FromHtml(string source)
        {
            var text = Regex.Replace(source, @"<\s*(br|/p)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            return new SpannedString(WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", "")));
        }

        sealed class SpannedString : Java.Lang.Object, ISpanned
        {
            readonly string text;

            public SpannedString(string text) { this.text = text; }

            public override string ToString() => text;
        }
    }
}

namespace Android.Media
{
    public sealed partial class AudioManager : Java.Lang.Object
    {
        AudioManager() { }
    }
}

namespace Android.Support.V4.Content
{
    public partial class ContextCompat : Java.Lang.Object
    {
        ContextCompat() { }
    }
}
