// Stand-in for Android.App: the application, activities, framework fragments and dialogs.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidHost;

namespace Android
{
    public class Resource
    {
        public class Id
        {
            public const int Home = 0x0102002c;
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Type ParentActivity { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Application : ContextWrapper
    {
        public static Context Context { get; internal set; }

        protected Application(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }

        public virtual void OnCreate() { }
    }

    public class Activity : ContextWrapper
    {
        internal View ContentView;
        internal Menu OptionsMenu;
        internal bool Resumed;
        private FragmentManager _fragmentManager;

        public Intent Intent { get; set; }
        public string Title { get; set; }
        public Window Window { get; } = new Window();
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public MenuInflater MenuInflater { get; } = new MenuInflater();
        public FragmentManager FragmentManager => _fragmentManager ?? (_fragmentManager = new FragmentManager(this));

        public void SetContentView(int layoutResID) => ContentView = LayoutInflater.Inflate(layoutResID, null);

        public View FindViewById(int id) => ContentView?.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public virtual void Finish() => Device.Current.Finish(this);

        public void RunOnUiThread(Action action) => Device.Current.RunOnUiThread(action);

        public void InvalidateOptionsMenu() => OptionsMenu = null;

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnTitleChanged(Java.Lang.ICharSequence title, Android.Graphics.Color color) { }
        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnBackPressed() => Finish();

        // The device drives the lifecycle through these.
        internal void PerformCreate()
        {
            // The bundle is always null in this stub, unlike Android, which passes the saved state
            // when an activity is recreated.
            OnCreate(null);
            OnStart();
            OnPostCreate(null);
        }

        internal virtual void PerformResume()
        {
            Resumed = true;
            OptionsMenu = null;
            OnResume();
        }

        internal void PerformPause()
        {
            Resumed = false;
            OnPause();
        }

        internal void PerformDestroy() => OnDestroy();

        internal Menu Menu
        {
            get
            {
                if (OptionsMenu == null)
                {
                    OptionsMenu = new Menu();
                    OnCreateOptionsMenu(OptionsMenu);
                    OnPrepareOptionsMenu(OptionsMenu);
                }
                return OptionsMenu;
            }
        }
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }
        public View View { get; internal set; }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public string GetString(int resId) => Activity.GetString(resId);
        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
    }

    public class FragmentManager : Java.Lang.Object
    {
        private readonly Activity _activity;
        internal FragmentManager(Activity activity) { _activity = activity; }
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(_activity);
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly Activity _activity;
        private readonly List<Action> _operations = new List<Action>();
        internal FragmentTransaction(Activity activity) { _activity = activity; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            _operations.Add(() =>
            {
                var container = _activity.FindViewById<ViewGroup>(containerViewId);
                // Every view in the container is removed here, unlike Android, which removes only
                // the fragments added to that container.
                container.RemoveAllViews();
                fragment.Activity = _activity;
                fragment.View = fragment.OnCreateView(_activity.LayoutInflater, container, null);
                container.AddView(fragment.View);
            });
            return this;
        }

        /// <summary>Runs on the UI thread after the current work, as Android's commit does.</summary>
        public int Commit()
        {
            Device.Current.Post(() => _operations.ForEach(o => o()));
            // Always 0 in this stub, unlike Android, which returns a negative number when the
            // transaction was not added to the back stack.
            return 0;
        }
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal readonly List<(string Text, int Which, EventHandler<DialogClickEventArgs> Handler)> Buttons = new List<(string, int, EventHandler<DialogClickEventArgs>)>();
        internal string TitleText;
        internal string Message;
        internal View ContentView;
        private bool _attached;

        public Dialog(Context context) { Context = context; }
        public Context Context { get; }

        public void SetTitle(string title) => TitleText = title;
        public void SetTitle(int titleId) => TitleText = Context.GetString(titleId);

        public T FindViewById<T>(int id) where T : View => (T)ContentView?.FindViewById(id);

        public virtual void Show()
        {
            Device.Current.ShowDialog(this);
            if (!_attached)
            {
                _attached = true;
                OnAttachedToWindow();
            }
        }

        public void Dismiss() => Device.Current.DismissDialog(this);

        public virtual void OnAttachedToWindow() { }

        /// <summary>A press on one of the dialog's buttons: its handler runs, then the dialog closes.</summary>
        internal void Press(string text)
        {
            var button = Buttons.Find(b => string.Equals(b.Text, text, StringComparison.OrdinalIgnoreCase));
            if (button.Text == null) throw new InvalidOperationException($"no button '{text}' on the dialog");
            // The dialog is dismissed before the button handler runs, unlike Android's
            // AlertDialog, which calls the listener first and dismisses afterwards.
            Dismiss();
            button.Handler?.Invoke(this, new DialogClickEventArgs(button.Which));
        }
    }

    public class AlertDialog : Dialog
    {
        public AlertDialog(Context context) : base(context) { }
    }

    public class TimePickerDialog : AlertDialog, IDialogInterfaceOnClickListener
    {
        public interface IOnTimeSetListener
        {
            void OnTimeSet(TimePicker view, int hourOfDay, int minute);
        }

        private readonly IOnTimeSetListener _listener;
        private readonly TimePicker _timePicker;

        /// <summary>
        /// is24HourView is ignored in this stub, unlike Android, where it chooses between the
        /// 12-hour and 24-hour picker.
        /// </summary>
        public TimePickerDialog(Context context, IOnTimeSetListener listener, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            _listener = listener;
            _timePicker = new TimePicker(context, hourOfDay, minute);
            ContentView = _timePicker;
            Buttons.Add(("OK", (int)DialogButtonType.Positive, (s, e) => OnClick(this, e.Which)));
            Buttons.Add(("Cancel", (int)DialogButtonType.Negative, (s, e) => OnClick(this, e.Which)));
        }

        public virtual void OnClick(IDialogInterface dialog, int which)
        {
            if (which == (int)DialogButtonType.Positive)
                _listener?.OnTimeSet(_timePicker, _timePicker.Hour, _timePicker.Minute);
        }
    }
}

namespace Android.Content
{
    public enum DialogButtonType { Positive = -1, Negative = -2 }

    public interface IDialogInterfaceOnClickListener
    {
        void OnClick(IDialogInterface dialog, int which);
    }
}
