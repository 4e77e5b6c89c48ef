// Stand-in for Android.Graphics, Android.Graphics.Drawables, Android.Text, Android.Net and Android.Util.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using AndroidHost;

namespace Android.Graphics
{
    public struct Color
    {
        private readonly int _argb;
        public Color(int argb) { _argb = argb; }

        public static Color Transparent => new Color(0);

        public static Color ParseColor(string colorString)
        {
            var hex = colorString.TrimStart('#');
            // Unlike Color.parseColor, which rejects three hex digits and takes text without # as
            // a colour name, this reads no names, drops any #, and doubles each #RGB digit: #f0a
            // gives ffff00aa.
            if (hex.Length == 3) hex = string.Concat(hex.Select(c => new string(c, 2)));
            var value = Convert.ToUInt32(hex, 16);
            return new Color((int)(hex.Length == 6 ? value | 0xff000000 : value));
        }

        public int ToArgb() => _argb;

        public override string ToString() => "#" + ((uint)_argb).ToString("x8");
    }

    public class Rect : Java.Lang.Object
    {
        public int Left, Top, Right, Bottom;
        public int Width() => Right - Left;
        public int Height() => Bottom - Top;
    }

    public class PorterDuff
    {
        public enum Mode { SrcAtop = 9 }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        /// <summary>The resource or asset the drawable came from, as the screen shows it.</summary>
        internal string Name;

        public static Drawable CreateFromStream(Stream stream, string srcName)
        {
            stream.CopyTo(Stream.Null);
            return new Drawable { Name = srcName ?? Path.GetFileName((stream as FileStream)?.Name) };
        }

        internal static Drawable FromResource(int id)
        {
            var file = Res.File(id);
            if (file != null && file.EndsWith(".xml") && Res.Xml(id).Name.LocalName == "shape")
                return new GradientDrawable { Name = Res.Name(id) };
            return new Drawable { Name = Res.Name(id) };
        }

        /// <summary>
        /// Does nothing here; on Android the filter tints how the drawable is drawn.
        /// </summary>
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { }
    }

    public class GradientDrawable : Drawable
    {
        internal Color Color;

        public void SetColor(int argb) => Color = new Color(argb);
    }
}

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence
    {
    }

    public class SpannableString : Java.Lang.Object, ISpanned
    {
        private readonly string _text;
        internal readonly List<string> Links = new List<string>();

        public SpannableString(string text) { _text = text; }

        public override string ToString() => _text;
    }

    public static class Html
    {
        /// <summary>Plain text of the HTML with each anchor's address kept as a link.</summary>
        public static ISpanned FromHtml(string source)
        {
            var links = Regex.Matches(source, @"<a\s[^>]*href\s*=\s*['""]([^'""]*)['""]", RegexOptions.IgnoreCase).Select(m => m.Groups[1].Value);
            var text = Regex.Replace(source, @"<br\s*/?>|</p>", "\n", RegexOptions.IgnoreCase);
            text = System.Net.WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]+>", "")).Trim();
            var spanned = new SpannableString(text);
            spanned.Links.AddRange(links);
            return spanned;
        }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod
    {
    }

    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string _uri;
        private Uri(string uri) { _uri = uri; }

        public static Uri Parse(string uriString) => new Uri(uriString);

        /// <summary>
        /// Text with no colon gives the whole string as Scheme, where Android's Uri.getScheme gives
        /// null for a relative reference.
        /// </summary>
        public string Scheme => _uri.Split(':')[0];

        public override string ToString() => _uri;
    }
}

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1 }

    public class DisplayMetrics : Java.Lang.Object
    {
        internal const float DefaultDensity = 2f;
        public float Density { get; } = DefaultDensity;
    }

    public class TypedValue : Java.Lang.Object
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) =>
            unit == ComplexUnitType.Dip ? value * metrics.Density : value;
    }
}
