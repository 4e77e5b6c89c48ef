// Stand-in for Android.Content, Android.Content.Res, Android.Content.PM and Android.OS.
using System;
using System.Collections.Generic;
using System.IO;
using AndroidHost;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string VibratorService = "vibrator";

        public virtual Context ApplicationContext => Android.App.Application.Context;
        public virtual Res.AssetManager Assets { get; } = new Res.AssetManager();
        public virtual Res.Resources Resources { get; } = new Res.Resources();
        public virtual string PackageName => (string)AndroidHost.Res.Manifest.Attribute("package");

        public string GetString(int resId) => AndroidHost.Res.GetString(resId);

        public virtual void StartActivity(Intent intent) => Device.Current.StartActivity(intent);

        public virtual void StartActivity(Type type) => StartActivity(new Intent(this, type));

        /// <summary>
        /// The type argument is ignored, so every type gets the same folder, unlike Android, which
        /// returns a subfolder for a non-null type.
        /// </summary>
        public virtual Java.IO.File GetExternalFilesDir(string type)
        {
            var dir = Device.Current.ExternalDir;
            Directory.CreateDirectory(dir);
            return new Java.IO.File(dir);
        }

        /// <summary>
        /// Only the vibrator name gives a service in this stub; other names give null, whereas
        /// Android returns services for many of them.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name) =>
            name == VibratorService ? new OS.Vibrator() : null;
    }

    public class ContextWrapper : Context
    {
    }

    public enum ActivityFlags
    {
        GrantReadUriPermission = 1
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        private readonly Dictionary<string, string> _extras = new Dictionary<string, string>();

        internal Type Component { get; }
        public string Action { get; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; private set; }

        public Intent(Context packageContext, Type type) { Component = type; }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        public Intent PutExtra(string name, string value)
        {
            _extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => _extras.TryGetValue(name, out var v) ? v : null;

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }
    }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public interface IDialogInterface
    {
        void Dismiss();
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentProviderAttribute : Attribute
    {
        public ContentProviderAttribute(string[] authorities) { Authorities = authorities; }
        public string[] Authorities { get; }
        public bool Exported { get; set; }
        public bool GrantUriPermissions { get; set; }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Keyboard = 0x10, KeyboardHidden = 0x20, Orientation = 0x80, ScreenLayout = 0x100,
        UiMode = 0x200, ScreenSize = 0x400, SmallestScreenSize = 0x800
    }
}

namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object
    {
    }

    public class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
        public int GetDimensionPixelSize(int id) => AndroidHost.Res.GetDimensionPixelSize(id);
    }

    public class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(AndroidHost.Res.AppDir, "Assets", fileName));
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, int> _ints = new Dictionary<string, int>();

        public void PutInt(string key, int value) => _ints[key] = value;
        public int GetInt(string key) => _ints.TryGetValue(key, out var value) ? value : 0;
    }

    public class Vibrator : Java.Lang.Object
    {
        /// <summary>
        /// Records the duration instead of vibrating the device.
        /// </summary>
        public void Vibrate(long milliseconds) => Device.Current.Record($"vibrate: {milliseconds} ms");
    }
}
