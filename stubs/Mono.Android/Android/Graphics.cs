// Stands in for Android's android.graphics and android.graphics.drawable as Xamarin.Android exposes them.
// A Bitmap holds the encoded image bytes it was decoded from; only their header is read (size and format).
using System;
using System.Globalization;
using System.IO;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb) { this.argb = argb; }

        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Transparent => new Color(0);
        public static Color Red => new Color(unchecked((int)0xFFFF0000));
        public static Color Green => new Color(unchecked((int)0xFF00FF00));
        public static Color Yellow => new Color(unchecked((int)0xFFFFFF00));

        public static Color Rgb(int red, int green, int blue) => new Color(unchecked((int)0xFF000000) | (red & 0xFF) << 16 | (green & 0xFF) << 8 | blue & 0xFF);

        /// <summary>#RRGGBB or #AARRGGBB, as android.graphics.Color.parseColor reads them.</summary>
        public static Color ParseColor(string colorString)
        {
            if (colorString.StartsWith("#") && (colorString.Length == 7 || colorString.Length == 9)
                && uint.TryParse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint value))
                return new Color(unchecked((int)(colorString.Length == 7 ? value | 0xFF000000 : value)));
            // Android's parseColor also accepts color names such as "red" or "gray"; this stub
            // throws for any name.
            throw new ArgumentException("Unknown color");
        }

        public static implicit operator int(Color color) => color.argb;

        public override string ToString() => "#" + argb.ToString("X8");
    }

    public sealed partial class Bitmap : Java.Lang.Object
    {
        byte[] data;

        internal Bitmap(byte[] data, CompressFormat format, int width, int height)
        {
            this.data = data;
            Format = format;
            Width = width;
            Height = height;
        }

        internal CompressFormat Format { get; }
        public int Width { get; }
        public int Height { get; }
        public bool IsRecycled => data == null;

        /// <summary>Writes the image in format; this stand-in keeps the encoded bytes and cannot re-encode, so another format gives false.</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            if (IsRecycled)
                throw new InvalidOperationException("Can't compress a recycled bitmap");
            if (format != Format)
                return false;
            stream.Write(data, 0, data.Length);
            return true;
        }

        public void Recycle() => data = null;

        public Bitmap Copy(Config config, bool isMutable)
        {
            if (IsRecycled)
                throw new InvalidOperationException("Can't copy a recycled bitmap");
            // Config and isMutable are ignored: the copy keeps the same bytes and format, while
            // Android converts the pixels to the requested config.
            return new Bitmap(data, Format, Width, Height);
        }

        public sealed class Config : Java.Lang.Object
        {
            Config() { }

            public static Config Argb8888 { get; } = new Config();
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            CompressFormat() { }

            public static CompressFormat Jpeg { get; } = new CompressFormat();
            public static CompressFormat Png { get; } = new CompressFormat();
        }
    }

    public static class BitmapFactory
    {
        /// <summary>The image in data[offset..offset+length], or null when the bytes are no PNG, JPEG or GIF image.</summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            var b = new byte[length];
            Array.Copy(data, offset, b, 0, length);
            if (length > 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
                return new Bitmap(b, Bitmap.CompressFormat.Png, Big(b, 16), Big(b, 20));
            if (length > 10 && b[0] == 'G' && b[1] == 'I' && b[2] == 'F')
                return new Bitmap(b, null, b[6] | b[7] << 8, b[8] | b[9] << 8);
            if (length > 4 && b[0] == 0xFF && b[1] == 0xD8)
            {
                // Walk the JPEG segments to the frame header (SOFn) that holds the size.
                for (int i = 2; i + 9 < length && b[i] == 0xFF;)
                {
                    int marker = b[i + 1];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                        return new Bitmap(b, Bitmap.CompressFormat.Jpeg, b[i + 7] << 8 | b[i + 8], b[i + 5] << 8 | b[i + 6]);
                    i += 2 + (b[i + 2] << 8 | b[i + 3]);
                }
            }
            // WebP and BMP also give null here, though Android's BitmapFactory decodes them.
            return null;
        }

        internal static Bitmap DecodeFile(string pathName)
        {
            var data = File.ReadAllBytes(pathName);
            return DecodeByteArray(data, 0, data.Length);
        }

        static int Big(byte[] b, int i) => b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3];
    }

    public partial class Paint : Java.Lang.Object
    {
        public Color Color { get; set; }
        public float StrokeWidth { get; set; }

        /// <summary>
        /// The style is ignored in this stub, while Android's Paint keeps it for later drawing.
        /// </summary>
        public void SetStyle(Style style) { }

        public sealed class Style : Java.Lang.Object
        {
            Style() { }

            public static Style Stroke { get; } = new Style();
        }
    }

    /// <summary>Nothing here shows drawing: the host never calls OnDraw.</summary>
    public partial class Canvas : Java.Lang.Object
    {
        public void DrawRect(float left, float top, float right, float bottom, Paint paint) { }
    }

    public partial class Typeface : Java.Lang.Object
    {
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
    }
}

namespace Android.Graphics.Drawables
{
    public partial class Drawable : Java.Lang.Object
    {
        internal Drawable() { }
    }

    public partial class BitmapDrawable : Drawable
    {
        internal BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }

        public Bitmap Bitmap { get; }
    }

    public partial class AnimationDrawable : Drawable
    {
        internal AnimationDrawable() { }

        public void Start() { }
    }
}
