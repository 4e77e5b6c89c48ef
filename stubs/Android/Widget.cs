// Stand-in for Android.Widget: text, images, layouts, lists and their adapters, pickers, toasts.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using AndroidHost;

namespace Android.Widget
{
    public class TextView : View
    {
        private Java.Lang.ICharSequence _formatted;

        public TextView(Context context) : base(context) { }

        public string Text
        {
            get => _formatted?.ToString() ?? "";
            set => _formatted = new Android.Text.SpannableString(value ?? "");
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get => _formatted;
            set => _formatted = value;
        }

        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
    }

    public class EditText : TextView { public EditText(Context context) : base(context) { } }

    public class Button : TextView { public Button(Context context) : base(context) { } }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        internal Drawable Drawable { get; private set; }

        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;

        public void SetImageResource(int resId) => Drawable = Drawable.FromResource(resId);
    }

    public class ImageButton : ImageView { public ImageButton(Context context) : base(context) { } }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class FrameLayout : ViewGroup { public FrameLayout(Context context) : base(context) { } }

    public class RelativeLayout : ViewGroup { public RelativeLayout(Context context) : base(context) { } }

    public class ScrollView : FrameLayout { public ScrollView(Context context) : base(context) { } }

    public enum ChoiceMode { None = 0, Single = 1 }

    public interface IListAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual bool HasStableIds => false;

        /// <summary>Lists ask their adapter for every row each time they are laid out.</summary>
        public void NotifyDataSetChanged() { }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position) => new Java.Lang.JavaObject(this[position]);
    }

    /// <summary>A list laid out from its header views and its adapter's rows.</summary>
    public abstract class AdapterView : ViewGroup
    {
        private readonly List<View> _headers = new List<View>();
        private List<View> _rows = new List<View>();

        protected AdapterView(Context context) : base(context) { }

        public IListAdapter Adapter { get; set; }
        public int HeaderViewsCount => _headers.Count;

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

        public void AddHeaderView(View v)
        {
            v.Parent = this;
            _headers.Add(v);
        }

        internal override IEnumerable<View> Children => _rows;

        internal List<View> Layout()
        {
            _rows = _headers.ToList();
            for (var i = 0; Adapter != null && i < Adapter.Count; i++)
            {
                // Each row is made anew with a null convertView, while Android passes recycled
                // rows back for reuse.
                var row = Adapter.GetView(i, null, this);
                row.Parent = this;
                _rows.Add(row);
            }
            return _rows;
        }

        private long ItemId(int position) => position < _headers.Count ? -1 : Adapter.GetItemId(position - _headers.Count);

        internal void PerformItemClick(int position) =>
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, Layout()[position], position, ItemId(position)));

        internal void PerformItemLongClick(int position) =>
            ItemLongClick?.Invoke(this, new ItemLongClickEventArgs(this, Layout()[position], position, ItemId(position)));

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemLongClickEventArgs : ItemClickEventArgs
        {
            public ItemLongClickEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }

        public ChoiceMode ChoiceMode { get; set; }
        public bool FastScrollEnabled { get; set; }
        public bool ScrollingCacheEnabled { get; set; }

        public void InvalidateViews() { }
    }

    public class GridView : AdapterView { public GridView(Context context) : base(context) { } }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        private readonly string _text;
        private Toast(string text) { _text = text; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.GetString(resId));

        /// <summary>
        /// The text is recorded with the device instead of being drawn, and the duration passed to
        /// MakeText is ignored.
        /// </summary>
        public void Show() => Device.Current.Record("toast: " + _text);
    }

    public class NumberPicker : LinearLayout
    {
        private int _value;
        internal string[] DisplayedValues;

        public NumberPicker(Context context) : base(context) { }

        public int MinValue { get; set; }
        public int MaxValue { get; set; }

        public int Value
        {
            get => _value;
            set => _value = Math.Clamp(value, MinValue, MaxValue);
        }

        public void SetDisplayedValues(string[] displayedValues) => DisplayedValues = displayedValues;

        internal string Shown => DisplayedValues != null ? DisplayedValues[Value - MinValue] : Value.ToString();
    }

    /// <summary>A 24-hour picker: an hour wheel and a minute wheel.</summary>
    public class TimePicker : FrameLayout
    {
        private readonly NumberPicker _hour;
        private readonly NumberPicker _minute;

        internal TimePicker(Context context, int hour, int minute) : base(context)
        {
            Id = Java.Lang.Class.InternalIds["timePicker"];
            _hour = new NumberPicker(context) { Id = Java.Lang.Class.InternalIds["hour"], MaxValue = 23, Value = hour };
            _minute = new NumberPicker(context) { Id = Java.Lang.Class.InternalIds["minute"], MaxValue = 59, Value = minute };
            AddView(_hour);
            AddView(_minute);
        }

        /// <summary>
        /// Hour and Minute are read-only here, while Android's TimePicker can also set them.
        /// </summary>
        public int Hour => _hour.Value;
        public int Minute => _minute.Value;
    }
}
