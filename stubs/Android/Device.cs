// Stand-in for an Android device running the app: its data folder, the application and activity
// lifecycle with the back stack, the UI thread's queue, dialogs, toasts, the other apps (a browser
// and a PDF viewer), the text screen and the commands of the README.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
    public class Device
    {
        public static Device Current { get; private set; }

        private readonly Assembly _app;
        private readonly string _dataDir;
        private readonly List<Activity> _stack = new List<Activity>();
        private readonly List<Dialog> _dialogs = new List<Dialog>();
        /// <summary>
        /// Posted actions run only when Start, Do or the wait command drains this queue, oldest
        /// first and including any posted during the drain; Android's main looper runs them
        /// whenever the UI thread is idle, without waiting for a command.
        /// </summary>
        private readonly ConcurrentQueue<Action> _queue = new ConcurrentQueue<Action>();
        private readonly List<string> _records = new List<string>();
        private Thread _uiThread;

        /// <summary>The app's assembly, its private data folder, and the folder holding its Resources/, Assets/ and manifest.</summary>
        public Device(Assembly app, string dataDir, string appDir = null)
        {
            _app = app;
            _dataDir = Path.GetFullPath(dataDir);
            Res.Load(app, appDir ?? AppContext.BaseDirectory);
        }

        public bool PdfViewerInstalled { get; set; } = true;
        public Activity Top => _stack.LastOrDefault();
        internal string ExternalDir => _dataDir + "-external";

        /// <summary>Starts the app's process: the [Application] class, then the launcher activity.</summary>
        public string Start()
        {
            Current = this;
            _uiThread = Thread.CurrentThread;
            // SpecialFolder.Personal is HOME's Documents folder, and only once that exists.
            Directory.CreateDirectory(Path.Combine(_dataDir, "Documents"));
            Environment.SetEnvironmentVariable("HOME", _dataDir);
            AuditApp.Android.AndroidPlaystoreAudit.Instance = new AuditApp.Android.AndroidPlaystoreAudit();
            var types = _app.GetTypes();
            var application = (Application)Activator.CreateInstance(types.First(t => t.GetCustomAttribute<ApplicationAttribute>() != null),
                IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Application.Context = application;
            application.OnCreate();
            var launcher = types.First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Post(() => Launch(new Intent(application, launcher)));
            Drain();
            return Screen();
        }

        /// <summary>Runs one command of the README's list and returns the screen after it.</summary>
        public string Do(string command)
        {
            _records.Clear();
            var words = command.Trim().Split(' ', 2);
            var rest = words.Length > 1 ? words[1] : "";
            var args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            switch (words[0])
            {
                case "tap": Tap(Find(rest)); break;
                case "item":
                    var list = Find(args[0]);
                    if (list is RecyclerView recycler) recycler.GetChildAt(int.Parse(args[1])).PerformClick();
                    else ((AdapterView)list).PerformItemClick(int.Parse(args[1]));
                    break;
                case "hold": ((AdapterView)Find(args[0])).PerformItemLongClick(int.Parse(args[1])); break;
                case "drag": ((ReorderListViewDroid.ReorderListView)Find(args[0])).Drag(int.Parse(args[1]), int.Parse(args[2])); break;
                case "type": ((EditText)Find(args[0])).Text = rest.Length > args[0].Length ? rest.Substring(args[0].Length + 1) : ""; break;
                case "menu":
                    var item = Top.Menu.Items.FirstOrDefault(i => string.Equals(i.TitleFormatted.ToString(), rest, StringComparison.OrdinalIgnoreCase))
                        ?? throw new InvalidOperationException($"no menu item '{rest}'");
                    Top.OnOptionsItemSelected(item);
                    break;
                case "up":
                    if (!Top.OnOptionsItemSelected(new Android.Views.MenuItem(Android.Resource.Id.Home, "up")) && (Top as AppCompatActivity)?.SupportActionBar?.HomeAsUp == true)
                        NavigateUp();
                    break;
                case "back": Back(); break;
                case "page": ((ViewPager)Find(args[0])).SetCurrentItem(int.Parse(args[1]), true); break;
                case "set": ((NumberPicker)Find(args[0])).Value = int.Parse(args[1]); break;
                case "dialog": (_dialogs.LastOrDefault() ?? throw new InvalidOperationException("no dialog")).Press(rest); break;
                case "wait":
                    var until = DateTime.UtcNow.AddSeconds(double.Parse(rest, CultureInfo.InvariantCulture));
                    while (DateTime.UtcNow < until)
                    {
                        Drain();
                        Thread.Sleep(20);
                    }
                    break;
                case "screen": break;
                default: throw new ArgumentException($"unknown command '{words[0]}'");
            }
            Drain();
            return Screen();
        }

        internal void Record(string line) => _records.Add(line);

        internal void Post(Action action) => _queue.Enqueue(action);

        internal void RunOnUiThread(Action action)
        {
            if (Thread.CurrentThread == _uiThread) action();
            else Post(action);
        }

        private void Drain()
        {
            while (_queue.TryDequeue(out var action)) action();
        }

        internal void ShowDialog(Dialog dialog)
        {
            if (!_dialogs.Contains(dialog)) _dialogs.Add(dialog);
        }

        internal void DismissDialog(Dialog dialog) => _dialogs.Remove(dialog);

        /// <summary>An explicit intent starts an activity of the app; others go to the device's other apps.</summary>
        internal void StartActivity(Intent intent)
        {
            if (intent.Component != null)
            {
                Post(() => Launch(intent));
                return;
            }
            // The browser and PDF viewer open no activity here: the call is only recorded, and the
            // app's top activity is neither paused nor covered, while on Android the other app
            // comes to the front and pauses it.
            var scheme = intent.Data?.Scheme;
            if (intent.Action == Intent.ActionView && (scheme == "http" || scheme == "https"))
            {
                Record("browser: " + intent.Data);
                return;
            }
            if (intent.Action == Intent.ActionView && scheme == "content" && intent.Type == "application/pdf" && PdfViewerInstalled)
            {
                if (!intent.Flags.HasFlag(ActivityFlags.GrantReadUriPermission))
                    Record($"pdf viewer: no permission to read {intent.Data}");
                else
                    Record($"pdf viewer: {intent.Data} ({File.ReadAllBytes(FileProvider.GetFile(intent.Data)).Length} bytes)");
                return;
            }
            throw new ActivityNotFoundException($"No Activity found to handle Intent {{ act={intent.Action} dat={intent.Data} typ={intent.Type} }}");
        }

        private void Launch(Intent intent)
        {
            var previous = Top;
            // Each launch creates a new instance on top of the stack; intent flags and launch
            // modes such as single-top or clear-top, which on Android can reuse or clear existing
            // activities, are not consulted.
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            activity.Title = Res.Resolve(intent.Component.GetCustomAttribute<ActivityAttribute>()?.Label);
            previous?.PerformPause();
            _stack.Add(activity);
            activity.PerformCreate();
            activity.PerformResume();
            if (previous != null && previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                Remove(previous);
        }

        internal void Finish(Activity activity) => Post(() =>
        {
            if (!_stack.Contains(activity)) return;
            var wasTop = activity == Top;
            if (activity.Resumed) activity.PerformPause();
            Remove(activity);
            if (wasTop) Top?.PerformResume();
        });

        /// <summary>Up, when the activity leaves it to Android: back to its declared parent.</summary>
        private void NavigateUp()
        {
            var parent = Top.GetType().GetCustomAttribute<ActivityAttribute>()?.ParentActivity;
            var index = _stack.FindLastIndex(a => a.GetType() == parent);
            foreach (var activity in _stack.Skip(index >= 0 ? index + 1 : _stack.Count - 1).Reverse().ToList())
                Finish(activity);
        }

        private void Remove(Activity activity)
        {
            _stack.Remove(activity);
            _dialogs.RemoveAll(d => d.Context == activity);
            activity.PerformDestroy();
        }

        private void Back()
        {
            var drawerLayout = Top == null ? null : Visible(Top.ContentView).OfType<DrawerLayout>().FirstOrDefault(d => d.IsDrawerOpen(d.Drawer));
            // Back drops the top dialog from the list without dismissing or cancelling it, so no
            // cancel or dismiss listener runs, and even a non-cancelable dialog goes; on Android
            // back cancels only a cancelable dialog, running those listeners.
            if (_dialogs.Count > 0) _dialogs.RemoveAt(_dialogs.Count - 1);
            else if (drawerLayout != null) drawerLayout.CloseDrawer(drawerLayout.Drawer);
            else Top?.OnBackPressed();
        }

        /// <summary>A click goes to the view or the nearest ancestor that takes it; a list row's to its list.</summary>
        private void Tap(View target)
        {
            for (var view = target; view != null; view = view.Parent)
            {
                if (view.HasClick)
                {
                    view.PerformClick();
                    return;
                }
                // Text with links always follows its first link, wherever the tap lands; on
                // Android the link under the touch is the one followed.
                if (view is TextView text && text.MovementMethod != null && text.TextFormatted is Android.Text.SpannableString s && s.Links.Count > 0)
                {
                    try { StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(s.Links[0]))); }
                    catch (ActivityNotFoundException) { Record("no app for " + s.Links[0]); }
                    return;
                }
                if (view.Parent is AdapterView list)
                {
                    list.PerformItemClick(list.Children.ToList().IndexOf(view));
                    return;
                }
            }
            throw new InvalidOperationException($"{Name(target)} takes no click");
        }

        /// <summary>The first view on screen whose id name or text is the given one.</summary>
        private View Find(string key)
        {
            // One pass lays the lists out once, so a found row is the one its list holds.
            var views = Roots().SelectMany(Visible).ToList();
            return views.FirstOrDefault(v => Name(v) == key)
                ?? views.FirstOrDefault(v => v is TextView t && string.Equals(t.Text.Trim(), key, StringComparison.OrdinalIgnoreCase))
                ?? throw new InvalidOperationException($"nothing on screen is '{key}'");
        }

        private IEnumerable<View> Roots()
        {
            if (_dialogs.Count > 0) return new[] { _dialogs.Last().ContentView }.Where(v => v != null);
            return Top?.ContentView == null ? Enumerable.Empty<View>() : new[] { Top.ContentView };
        }

        /// <summary>The views a user sees, an open drawer's first.</summary>
        private static IEnumerable<View> Visible(View view)
        {
            if (view.Visibility != ViewStates.Visible) yield break;
            yield return view;
            if (view is AdapterView list) list.Layout();
            var children = view.Children.ToList();
            if (view is DrawerLayout drawerLayout)
                children = drawerLayout.IsDrawerOpen(drawerLayout.Drawer) ? new List<View> { drawerLayout.Drawer, children[0] } : children.Take(1).ToList();
            foreach (var child in children)
                foreach (var v in Visible(child))
                    yield return v;
        }

        private static string Name(View view) => Res.Name(view.Id);

        /// <summary>The top activity with its title, menu and views, the dialog on it, and what happened since the last command.</summary>
        public string Screen()
        {
            var lines = new List<string>();
            if (Top == null) lines.Add("== (no activity: the app is closed)");
            else
            {
                lines.Add($"== {Top.GetType().Name}: {(Top as AppCompatActivity)?.SupportActionBar?.Title ?? Top.Title}");
                if (Top.Menu.Items.Count > 0) lines.Add("menu: " + string.Join(" | ", Top.Menu.Items.Select(i => i.TitleFormatted)));
                if (Top.ContentView != null) Render(Top.ContentView, 1, lines);
            }
            foreach (var dialog in _dialogs)
            {
                lines.Add($"dialog: {dialog.TitleText}" + (dialog.Message == null ? "" : " - " + dialog.Message));
                if (dialog.ContentView != null) Render(dialog.ContentView, 2, lines);
                lines.Add("  buttons: " + string.Join(" ", dialog.Buttons.Select(b => $"[{b.Text}]")));
            }
            lines.AddRange(_records);
            return string.Join("\n", lines);
        }

        private static void Render(View view, int depth, List<string> lines)
        {
            if (view.Visibility != ViewStates.Visible) return;
            var pad = new string(' ', depth * 2);
            var label = Name(view) == null ? "" : Name(view) + ": ";
            switch (view)
            {
                case Toolbar _:
                    return;
                case AdapterView list:
                    lines.Add(pad + label.TrimEnd());
                    RenderRows(list.Layout(), depth, lines);
                    return;
                case RecyclerView recycler:
                    lines.Add(pad + label.TrimEnd());
                    RenderRows(recycler.Children.ToList(), depth, lines);
                    return;
                case ViewPager pager when pager.Adapter != null:
                    var titles = Enumerable.Range(0, pager.Adapter.Count).Select(i => pager.Adapter.GetPageTitleFormatted(i)?.ToString()).ToList();
                    lines.Add($"{pad}{label}page {pager.CurrentItem + 1}/{pager.Adapter.Count}" + (titles.Any(t => t != null) ? " tabs: " + string.Join(" | ", titles) : ""));
                    if (pager.Page != null) Render(pager.Page, depth + 1, lines);
                    return;
                case DrawerLayout drawerLayout:
                    Render(drawerLayout.GetChildAt(0), depth, lines);
                    if (drawerLayout.IsDrawerOpen(drawerLayout.Drawer))
                    {
                        lines.Add(pad + "drawer:");
                        Render(drawerLayout.Drawer, depth + 1, lines);
                    }
                    return;
                case EditText edit:
                    lines.Add($"{pad}{label}[{edit.Text}]");
                    return;
                case Button button:
                    lines.Add($"{pad}{label}({button.Text})");
                    return;
                case TextView text when text.Text.Length == 0:
                case ImageView image when image.Drawable == null:
                    return;
                case TextView text:
                    var links = (text.TextFormatted as Android.Text.SpannableString)?.Links ?? new List<string>();
                    lines.Add(pad + label + text.Text.Replace("\n", " ") + string.Concat(links.Select(l => $" <{l}>")));
                    return;
                case ImageView image:
                    lines.Add($"{pad}{label}<{image.Drawable?.Name}>");
                    return;
                case NumberPicker picker:
                    lines.Add($"{pad}{label}{picker.Shown} ({picker.MinValue}..{picker.MaxValue})");
                    return;
                case ViewGroup group when group.ChildCount > 0 && group.Children.All(c => c.GetType() == typeof(View)):
                    // Page dots: each one's colour.
                    lines.Add(pad + label + string.Join(" ", group.Children.Select(c => (c.Background as GradientDrawable)?.Color.ToString() ?? "*")));
                    return;
            }
            foreach (var child in view.Children) Render(child, depth, lines);
        }

        private static void RenderRows(List<View> rows, int depth, List<string> lines)
        {
            for (var i = 0; i < rows.Count; i++)
            {
                var row = new List<string>();
                Render(rows[i], 0, row);
                lines.Add($"{new string(' ', depth * 2 + 2)}[{i}] {string.Join(" | ", row.Select(r => r.Trim()))}");
            }
        }
    }
}
