// Stand-in for the Android support libraries (Android.Support.V4.*, Android.Support.V7.*).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using AndroidHost;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
        private FragmentManager _supportFragmentManager;

        public FragmentManager SupportFragmentManager => _supportFragmentManager ?? (_supportFragmentManager = new FragmentManager(this));

        /// <summary>Fragments resume after their activity.</summary>
        internal override void PerformResume()
        {
            base.PerformResume();
            foreach (var fragment in SupportFragmentManager.Fragments.ToList())
                fragment.OnResume();
        }
    }

    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }
        public Android.Views.View View { get; internal set; }
        public Bundle Arguments { get; set; }

        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnResume() { }
        public string GetString(int resId) => Activity.GetString(resId);
        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly FragmentActivity Activity;
        internal readonly List<Fragment> Fragments = new List<Fragment>();
        internal FragmentManager(FragmentActivity activity) { Activity = activity; }
    }

    /// <summary>Pages are fragments that the manager's activity hosts.</summary>
    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        private readonly FragmentManager _fragmentManager;

        protected FragmentPagerAdapter(FragmentManager fm) { _fragmentManager = fm; }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(Android.Views.View container, int position)
        {
            var fragment = GetItem(position);
            fragment.Activity = _fragmentManager.Activity;
            // Only OnCreateView runs here, with no saved state. Unlike Android, the fragment gets
            // no attach, create or start callbacks, and OnResume comes later from PerformResume.
            fragment.View = fragment.OnCreateView(fragment.Activity.LayoutInflater, (ViewGroup)container, null);
            _fragmentManager.Fragments.Add(fragment);
            return fragment;
        }

        internal override void Release(IEnumerable<Java.Lang.Object> items)
        {
            foreach (var item in items) _fragmentManager.Fragments.Remove((Fragment)item);
        }
    }

    public abstract class FragmentStatePagerAdapter : FragmentPagerAdapter
    {
        protected FragmentStatePagerAdapter(FragmentManager fm) : base(fm) { }
    }
}

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        public virtual Java.Lang.Object InstantiateItem(Android.Views.View container, int position) => null;
        internal virtual void Release(IEnumerable<Java.Lang.Object> items) { }
    }

    /// <summary>Shows one page of its adapter at a time; the page is made when first shown.</summary>
    public class ViewPager : ViewGroup
    {
        private readonly Dictionary<int, Java.Lang.Object> _items = new Dictionary<int, Java.Lang.Object>();
        private PagerAdapter _adapter;

        public ViewPager(Context context) : base(context) { }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public int CurrentItem { get; private set; }

        public PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter?.Release(_items.Values);
                _items.Clear();
                _adapter = value;
                CurrentItem = 0;
            }
        }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            // Android returns when there is no adapter or it is empty, but a null adapter throws
            // here. smoothScroll is ignored. A change still fires PageSelected, and an unchanged
            // item does not.
            item = Math.Clamp(item, 0, Math.Max(0, _adapter.Count - 1));
            if (item == CurrentItem) return;
            CurrentItem = item;
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        internal Android.Views.View Page
        {
            get
            {
                if (_adapter == null || _adapter.Count == 0) return null;
                // Only the current page is instantiated and kept. Android also builds the pages
                // beside it, up to its offscreen page limit.
                if (!_items.TryGetValue(CurrentItem, out var item))
                    _items[CurrentItem] = item = _adapter.InstantiateItem(this, CurrentItem);
                var page = (item as Android.Support.V4.App.Fragment)?.View;
                if (page != null) page.Parent = this;
                return page;
            }
        }

        internal override IEnumerable<Android.Views.View> Children => Page == null ? Enumerable.Empty<Android.Views.View>() : new[] { Page };

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }
}

namespace Android.Support.V4.Widget
{
    /// <summary>The first child is the content; the next one is the drawer.</summary>
    public class DrawerLayout : ViewGroup
    {
        private readonly List<IDrawerListener> _listeners = new List<IDrawerListener>();
        private Android.Views.View _open;

        public DrawerLayout(Context context) : base(context) { }

        public interface IDrawerListener
        {
            void OnDrawerOpened(Android.Views.View drawerView);
            void OnDrawerClosed(Android.Views.View drawerView);
        }

        /// <summary>
        /// Android finds the drawer by its layout gravity, while this stub takes the second child
        /// whatever its gravity.
        /// </summary>
        internal Android.Views.View Drawer => ChildCount > 1 ? GetChildAt(1) : null;

        public void SetDrawerShadow(int resId, int gravity) { }

        public void AddDrawerListener(IDrawerListener listener) => _listeners.Add(listener);

        public bool IsDrawerOpen(Android.Views.View drawer) => drawer != null && _open == drawer;

        public void OpenDrawer(Android.Views.View drawer)
        {
            if (_open == drawer) return;
            _open = drawer;
            _listeners.ForEach(l => l.OnDrawerOpened(drawer));
        }

        public void CloseDrawer(Android.Views.View drawer)
        {
            if (_open != drawer) return;
            _open = null;
            _listeners.ForEach(l => l.OnDrawerClosed(drawer));
        }
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        /// <summary>
        /// The context is ignored here, while Android reads the color from that context's
        /// resources.
        /// </summary>
        public static int GetColor(Context context, int id) => Res.GetColor(id);

        public static Drawable GetDrawable(Context context, int id) => Drawable.FromResource(id);
    }

    /// <summary>Serves the files under the paths that the manifest's provider entry declares.</summary>
    public class FileProvider : Java.Lang.Object
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            var path = Path.GetFullPath(file.Path);
            foreach (var (name, root) in Roots(authority))
                if (path.StartsWith(root + Path.DirectorySeparatorChar))
                    return Android.Net.Uri.Parse($"content://{authority}/{name}/{path.Substring(root.Length + 1)}");
            throw new ArgumentException("Failed to find configured root that contains " + path);
        }

        /// <summary>The file behind a content URI of a declared provider.</summary>
        internal static string GetFile(Android.Net.Uri uri)
        {
            var parts = uri.ToString().Substring("content://".Length).Split('/', 3);
            var root = Roots(parts[0]).First(r => r.Name == parts[1]).Root;
            return Path.Combine(root, parts[2]);
        }

        private static IEnumerable<(string Name, string Root)> Roots(string authority)
        {
            var provider = Res.Manifest.Descendants("provider").FirstOrDefault(p => (string)p.Attribute(Res.A + "authorities") == authority)
                ?? throw new ArgumentException("Couldn't find meta-data for provider with authority " + authority);
            var paths = Res.Xml(Res.Ref((string)provider.Element("meta-data").Attribute(Res.A + "resource")));
            foreach (var e in paths.Elements())
            {
                // Only external-files-path maps to the external folder. Every other path element,
                // such as cache-path, maps to the personal folder, while Android gives each kind
                // its own directory.
                var dir = e.Name.LocalName == "external-files-path" ? Device.Current.ExternalDir : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                yield return ((string)e.Attribute("name"), Path.GetFullPath(Path.Combine(dir, (string)e.Attribute("path") ?? ".")).TrimEnd(Path.DirectorySeparatorChar));
            }
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }

        public string Title { get; set; }

        public void SetTitleTextColor(int color) { }
    }

    /// <summary>Binds a row for every position of its adapter when the adapter is set.</summary>
    public class RecyclerView : ViewGroup
    {
        public RecyclerView(Context context) : base(context) { }

        public bool HasFixedSize { get; set; }

        public void SetLayoutManager(LayoutManager layout) { }

        public void SetAdapter(Adapter adapter)
        {
            // Unlike Android, every row is created and bound at once and none is recycled, and the
            // layout manager set earlier plays no part.
            RemoveAllViews();
            for (var i = 0; i < adapter.ItemCount; i++)
            {
                var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(i));
                holder.AdapterPosition = i;
                adapter.OnBindViewHolder(holder, i);
                AddView(holder.ItemView);
            }
        }

        public abstract class Adapter : Java.Lang.Object
        {
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(Android.Views.View itemView) { ItemView = itemView; }
            public Android.Views.View ItemView { get; }
            public int AdapterPosition { get; internal set; }
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context) { }
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar) => SupportActionBar = new ActionBar(toolbar);
    }

    public class ActionBar : Java.Lang.Object
    {
        private readonly Android.Support.V7.Widget.Toolbar _toolbar;
        internal ActionBar(Android.Support.V7.Widget.Toolbar toolbar) { _toolbar = toolbar; }

        public string Title
        {
            get => _toolbar.Title;
            set => _toolbar.Title = value;
        }

        internal bool HomeAsUp;

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => HomeAsUp = showHomeAsUp;
        public void SetHomeButtonEnabled(bool enabled) { }
        public void SetDisplayShowHomeEnabled(bool showHome) { }
        public void SetHomeAsUpIndicator(Drawable indicator) { }
    }

    /// <summary>Opens and closes the drawer from the toolbar's home button.</summary>
    public class ActionBarDrawerToggle : Java.Lang.Object, Android.Support.V4.Widget.DrawerLayout.IDrawerListener
    {
        private readonly Android.Support.V4.Widget.DrawerLayout _drawerLayout;

        public ActionBarDrawerToggle(Android.App.Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            _drawerLayout = drawerLayout;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId != Android.Resource.Id.Home) return false;
            var drawer = _drawerLayout.Drawer;
            if (_drawerLayout.IsDrawerOpen(drawer)) _drawerLayout.CloseDrawer(drawer);
            else _drawerLayout.OpenDrawer(drawer);
            return true;
        }

        public void SyncState() { }
        public void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        public virtual void OnDrawerOpened(Android.Views.View drawerView) { }
        public virtual void OnDrawerClosed(Android.Views.View drawerView) { }
    }

    public class AlertDialog : Android.App.Dialog
    {
        public AlertDialog(Context context) : base(context) { }

        public class Builder : Java.Lang.Object
        {
            private readonly AlertDialog _dialog;

            public Builder(Context context) { _dialog = new AlertDialog(context); }
            public Builder(Context context, int themeResId) : this(context) { }

            public Builder SetTitle(int titleId)
            {
                _dialog.SetTitle(titleId);
                return this;
            }

            public Builder SetMessage(int messageId)
            {
                _dialog.Message = _dialog.Context.GetString(messageId);
                return this;
            }

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => AddButton(textId, -1, handler);

            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => AddButton(textId, -2, handler);

            private Builder AddButton(int textId, int which, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.Buttons.Add((_dialog.Context.GetString(textId), which, handler));
                return this;
            }

            /// <summary>
            /// Each call returns the same dialog, while Android's builder makes a new one on every
            /// call.
            /// </summary>
            public AlertDialog Create() => _dialog;

            public AlertDialog Show()
            {
                _dialog.Show();
                return _dialog;
            }
        }
    }
}
