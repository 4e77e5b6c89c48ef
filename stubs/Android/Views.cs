// Stand-in for Android.Views: views, layout inflation from Resources/layout, menus and the window.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using AndroidHost;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags { Center = 0x11, Start = 0x800003 }

    public enum WindowFeatures { NoTitle = 1 }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }

        public Context Context { get; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public bool Clickable { get; set; }
        public bool DrawingCacheEnabled { get; set; }
        public Drawable Background { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public View Parent { get; internal set; }
        public int PaddingLeft { get; private set; }
        public int PaddingRight { get; private set; }

        public event EventHandler Click;

        internal bool HasClick => Click != null;

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            // Top and bottom padding are dropped here, while Android keeps all four.
            PaddingLeft = left;
            PaddingRight = right;
        }

        public void ClearFocus() { }

        public void GetWindowVisibleDisplayFrame(Android.Graphics.Rect outRect)
        {
            // This always reports a fixed 1080 by 1920 frame and leaves Left and Top as passed in,
            // while Android reports the window's real visible area.
            outRect.Right = 1080;
            outRect.Bottom = 1920;
        }

        public View FindViewById(int id) => Id == id ? this : Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        /// <summary>The views below this one that Android would find and draw.</summary>
        internal virtual IEnumerable<View> Children => Enumerable.Empty<View>();
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public int ChildCount => _children.Count;

        public View GetChildAt(int index) => _children[index];

        public void AddView(View child)
        {
            child.Parent = this;
            _children.Add(child);
        }

        /// <summary>
        /// Unlike Android, the removed children keep this view as their Parent.
        /// </summary>
        public void RemoveAllViews() => _children.Clear();

        internal override IEnumerable<View> Children => _children;

        public class LayoutParams : Java.Lang.Object
        {
            public LayoutParams(int width, int height) { }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }

            public void SetMargins(int left, int top, int right, int bottom) { }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        private readonly Context _context;
        private LayoutInflater(Context context) { _context = context; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Create(Res.Xml(resource));
            if (root != null && attachToRoot) root.AddView(view);
            return view;
        }

        /// <summary>One view per element: framework tags, support tags and full class names.</summary>
        private View Create(XElement element)
        {
            // Only id, visibility, text and src are read here. Other attributes, including layout
            // sizes, are ignored, unlike Android's inflater.
            var view = (View)Activator.CreateInstance(ViewType(element.Name.LocalName), _context);
            var id = (string)element.Attribute(Res.A + "id");
            if (id != null) view.Id = Res.Ref(id);
            var visibility = (string)element.Attribute(Res.A + "visibility");
            if (visibility != null) view.Visibility = Enum.Parse<ViewStates>(visibility, true);
            var text = (string)element.Attribute(Res.A + "text");
            if (text != null && view is Android.Widget.TextView textView) textView.Text = Res.Resolve(text);
            var src = (string)element.Attribute(Res.A + "src");
            if (src != null && view is Android.Widget.ImageView imageView) imageView.SetImageResource(Res.Ref(src));
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Create(child));
            return view;
        }

        private static readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();

        private static Type ViewType(string tag)
        {
            if (_types.TryGetValue(tag, out var type)) return type;
            var names = tag.Contains('.') ? new[] { tag } : new[] { "Android.Widget." + tag, "Android.Views." + tag };
            return _types[tag] = new[] { typeof(View).Assembly, Res.AppAssembly }.SelectMany(a => a.GetTypes())
                .First(t => names.Any(n => string.Equals(t.FullName, n, StringComparison.OrdinalIgnoreCase)) && typeof(View).IsAssignableFrom(t));
        }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        Java.Lang.ICharSequence TitleFormatted { get; }
    }

    public interface IMenu
    {
    }

    internal class Menu : IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
    }

    internal class MenuItem : IMenuItem
    {
        internal MenuItem(int itemId, string title)
        {
            ItemId = itemId;
            TitleFormatted = new Android.Text.SpannableString(title);
        }

        public int ItemId { get; }
        public Java.Lang.ICharSequence TitleFormatted { get; }
    }

    public class MenuInflater : Java.Lang.Object
    {
        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var item in Res.Xml(menuRes).Elements("item"))
                ((Menu)menu).Items.Add(new MenuItem(Res.Ref((string)item.Attribute(Res.A + "id")), Res.Resolve((string)item.Attribute(Res.A + "title"))));
        }
    }

    public class Window : Java.Lang.Object
    {
        public View DecorView { get; } = new View(null);

        public bool RequestFeature(WindowFeatures featureId) => true;

        public void SetLayout(int width, int height) { }
    }
}
