// Stand-in for Android's resource system: ids, values and files of the running app's Resources/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace AndroidHost
{
    internal static class Res
    {
        internal static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
        internal static string AppDir = AppContext.BaseDirectory;
        internal static Assembly AppAssembly;
        private static readonly Dictionary<int, (string Type, string Name)> _names = new Dictionary<int, (string, string)>();
        private static readonly Dictionary<(string, string), int> _ids = new Dictionary<(string, string), int>();
        private static Dictionary<string, XElement> _values;

        /// <summary>Reads the ids of the app's generated Resource class and the framework's.</summary>
        internal static void Load(Assembly app, string appDir)
        {
            AppDir = appDir;
            AppAssembly = app;
            _values = null;
            _names.Clear();
            _ids.Clear();
            var resource = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedTypes().Any());
            foreach (var nested in resource.GetNestedTypes())
                foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    Add(nested.Name, f.Name, (int)f.GetValue(null));
            Add("Id", "home", Android.Resource.Id.Home);
            foreach (var p in Java.Lang.Class.InternalIds) Add("Id", p.Key, p.Value);
        }

        private static void Add(string type, string name, int id)
        {
            _names[id] = (type, name);
            _ids[(type, name)] = id;
        }

        internal static string Name(int id) => _names.TryGetValue(id, out var n) ? n.Name : null;

        internal static int Id(string type, string name)
        {
            name = name.Replace('.', '_');
            if (!_ids.TryGetValue((type, name), out var id))
                throw new KeyNotFoundException($"Resource.{type}.{name}");
            return id;
        }

        private static XElement Value(int id)
        {
            if (_values == null)
            {
                _values = new Dictionary<string, XElement>();
                // Only Resources/values is read; qualified folders like values-night, chosen on
                // Android by device configuration, are ignored.
                foreach (var file in Directory.GetFiles(Path.Combine(AppDir, "Resources", "values"), "*.xml"))
                    foreach (var e in XDocument.Load(file).Root.Elements())
                        _values[e.Name.LocalName + "/" + (string)e.Attribute("name")] = e;
            }
            var (type, name) = _names[id];
            var tag = type == "String" ? "string" : type == "Color" ? "color" : "dimen";
            return _values[tag + "/" + name];
        }

        /// <summary>
        /// Only \', \" and \n are unescaped and whitespace stays as written, where Android also
        /// collapses whitespace runs and reads escapes like \t.
        /// </summary>
        internal static string GetString(int id) =>
            Value(id).Value.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");

        internal static int GetColor(int id) => Android.Graphics.Color.ParseColor(Resolve(Value(id).Value.Trim())).ToArgb();

        internal static int GetDimensionPixelSize(int id)
        {
            var text = Value(id).Value.Trim();
            var number = float.Parse(new string(text.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray()), System.Globalization.CultureInfo.InvariantCulture);
            // Any unit but px counts as dp at density 2, sp, pt and mm too, and the result is
            // truncated where Android rounds: 1.3dp gives 2 here, 3 on Android.
            return (int)(text.EndsWith("px") ? number : number * Android.Util.DisplayMetrics.DefaultDensity);
        }

        /// <summary>Turns "@string/x" (or "@color/x") into its value; other text stays.</summary>
        internal static string Resolve(string value)
        {
            if (value == null || !value.StartsWith("@") || value.StartsWith("@+")) return value;
            var parts = value.Substring(1).Split('/');
            var type = parts[0] == "string" ? "String" : parts[0] == "color" ? "Color" : null;
            if (type == null) return value;
            var id = Id(type, parts[1]);
            return type == "String" ? GetString(id) : Value(id).Value.Trim();
        }

        /// <summary>"@drawable/x" or "@+id/x" to the id of x.</summary>
        internal static int Ref(string value)
        {
            var parts = value.TrimStart('@', '+').Split('/');
            var type = parts[0] == "id" ? "Id" : char.ToUpperInvariant(parts[0][0]) + parts[0].Substring(1);
            return Id(type, parts[1]);
        }

        /// <summary>The file of a layout, menu, drawable, mipmap or xml resource.</summary>
        internal static string File(int id)
        {
            var (type, name) = _names[id];
            var folder = type.ToLowerInvariant();
            return Directory.GetDirectories(Path.Combine(AppDir, "Resources"))
                .Where(d => Path.GetFileName(d) == folder || Path.GetFileName(d).StartsWith(folder + "-"))
                .SelectMany(Directory.GetFiles)
                .FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Replace('.', '_') == name);
        }

        internal static XElement Xml(int id) => XDocument.Load(File(id)).Root;

        internal static XElement Manifest => XDocument.Load(Path.Combine(AppDir, "AndroidManifest.xml")).Root;
    }
}
