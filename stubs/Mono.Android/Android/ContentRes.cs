// Stands in for Android's android.content.res and android.content.pm (Resources, AssetManager, PackageManager) as Xamarin.Android exposes them.
// Resources are the app's Resources/ folder beside its assembly; ids are the fields of the app's generated Resource class.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
    public sealed partial class AssetManager : Java.Lang.Object
    {
        readonly string dir;

        internal AssetManager(string dir) { this.dir = dir; }

        public AssetManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Stream Open(string fileName) => File.OpenRead(System.IO.Path.Combine(dir, fileName));
    }

    public sealed partial class Resources : Java.Lang.Object
    {
        internal Resources() { }

        public DisplayMetrics DisplayMetrics => AndroidHost.Display;

        public Configuration Configuration => new Configuration
        {
            ScreenWidthDp = (int)(DisplayMetrics.WidthPixels / DisplayMetrics.Density),
            ScreenHeightDp = (int)(DisplayMetrics.HeightPixels / DisplayMetrics.Density),
        };

        /// <summary>An &lt;animation-list&gt; gives an AnimationDrawable, an image file a BitmapDrawable.</summary>
        public Drawable GetDrawable(int id)
        {
            var file = AppResources.File(id, "Drawable", "Mipmap", "Animation");
            if (!file.EndsWith(".xml"))
                return new BitmapDrawable(BitmapFactory.DecodeFile(file));
            var root = XDocument.Load(file).Root;
            if (root.Name.LocalName == "animation-list")
                return new AnimationDrawable();
            return new Drawable();
        }

        public sealed class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    public sealed partial class Configuration : Java.Lang.Object
    {
        public int ScreenWidthDp { get; internal set; }
        public int ScreenHeightDp { get; internal set; }
    }

    /// <summary>Finds the app's resources: ids by reflection on its Resource class (nested Id, Layout, Drawable, Mipmap, Animation),
    /// files in Resources/layout, drawable*, mipmap*, anim beside the app assembly.</summary>
    static class AppResources
    {
        internal static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

        static string Folder(string kind) => kind == "Animation" ? "anim" : kind.ToLowerInvariant();

        /// <summary>The name of id among the fields of the given Resource classes, with the class it was found in.</summary>
        internal static (string Kind, string Name) Name(int id, params string[] kinds)
        {
            foreach (var kind in kinds)
            {
                var field = AndroidHost.ResourceClass.GetNestedType(kind)?.GetFields(BindingFlags.Public | BindingFlags.Static)
                    .FirstOrDefault(f => f.FieldType == typeof(int) && (int)f.GetValue(null) == id);
                if (field != null)
                    return (kind, field.Name);
            }
            throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + " is no " + string.Join("/", kinds));
        }

        /// <summary>The id a reference such as @+id/title, @id/title, @drawable/x or @mipmap/x names.</summary>
        internal static int Id(string reference)
        {
            var parts = reference.TrimStart('@', '+').Split('/');
            var kind = parts[0] == "anim" ? "Animation" : char.ToUpperInvariant(parts[0][0]) + parts[0].Substring(1);
            var field = AndroidHost.ResourceClass.GetNestedType(kind)?.GetField(parts[1], BindingFlags.Public | BindingFlags.Static)
                ?? throw new Resources.NotFoundException("the Resource class has no " + kind + "." + parts[1]);
            return (int)field.GetValue(null);
        }

        internal static string File(int id, params string[] kinds)
        {
            var (kind, name) = Name(id, kinds);
            var folder = Folder(kind);
            return Directory.GetDirectories(System.IO.Path.Combine(AndroidHost.AppDir, "Resources"))
                .Where(d => System.IO.Path.GetFileName(d).Split('-')[0] == folder)
                .SelectMany(d => Directory.GetFiles(d, name + ".*")).FirstOrDefault()
                ?? throw new Resources.NotFoundException("no file for " + kind + "." + name);
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum PackageInfoFlags
    {
    }

    public partial class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != AndroidHost.PackageName)
                throw new NameNotFoundException(packageName);
            return new PackageInfo { PackageName = packageName, VersionName = AndroidHost.VersionName };
        }

        public sealed class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }

    public partial class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
    }
}
