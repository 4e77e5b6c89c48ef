/*
 * Lists every stored note under two fixed header rows and shows an empty-state text when there are
 * none. It opens NoteActivity for a tapped note, or from the add action for a new one. OnResume
 * rereads the notes and builds a new adapter, so changes saved in NoteActivity appear on return.
 * On first start this means OnCreate and OnResume each load the list. SetViews keeps the empty
 * text in step with _items after each load.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using pGALS.App.Droid.Adapters;
using pGALS.App.Droid.Helpers;
using pGALS.App.Resource.Poco;

namespace pGALS.App.Droid.Activities
{
    [Activity(Theme = "@style/Theme.pGALS", Label = "@string/Notes", ParentActivity = typeof(NavigationDrawerActivity), ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.ScreenLayout | Android.Content.PM.ConfigChanges.UiMode | Android.Content.PM.ConfigChanges.SmallestScreenSize)]
    public class NoteListActivity : AppCompatActivity
    {
        //displays a list of notes
        private ListView _listView;
        /// <summary>
        /// Empty-state message, shown only when no notes are stored.
        /// </summary>
        private TextView _textView;
        private List<Note> _items;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.notes);
            LayoutHelper.SetToolbar(this, GetString(Resource.String.Notes), ContextCompat.GetColor(this, Resource.Color.accentColor), true);

            _listView = FindViewById<ListView>(Resource.Id.ListView);
            _textView = FindViewById<TextView>(Resource.Id.EmptyTextView);
            // Inflating with the list as parent but with attach set to false gives the header
            // proper layout params without adding it twice.
            var headerView = LayoutInflater.Inflate(Resource.Layout.listview_header, _listView, false);
            _listView.AddHeaderView(headerView);
            headerView.FindViewById<TextView>(Resource.Id.StepInfoText).Text = GetString(Resource.String.QuickNotes);
            headerView.FindViewById<TextView>(Resource.Id.StepNumberText).Text = GetString(Resource.String.QuickNotesMessage);

            var footerView = LayoutInflater.Inflate(Resource.Layout.cardview_resource_row, _listView, false);
            // This second row is also added as a header, so both rows sit above the notes and
            // NotesListAdapter counts neither of them.
            _listView.AddHeaderView(footerView);
            _items = App.Current.Database.GetItems<Note>().ToList();
            _listView.Adapter = new NotesListAdapter(this, _items);
            _listView.ItemClick += (sender, args) =>
            {
                // The header rows report id -1 and open nothing.
                if (args.Id < 0)
                    return;
                var noteActivity = new Intent(this, typeof(NoteActivity));
                // The id travels as a string because NoteActivity reads it with GetStringExtra and
                // int.TryParse.
                noteActivity.PutExtra("noteId", args.Id.ToString());
                StartActivity(noteActivity);
            };
            SetViews();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Rebuilding the adapter picks up notes that were added, edited or deleted while
            // NoteActivity was on top.
            _items = App.Current.Database.GetItems<Note>().ToList();
            _listView.Adapter = new NotesListAdapter(this, _items);
            SetViews();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.action_add, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
            }
            else
            {
                // Starting NoteActivity with no extras makes its noteId parse to 0, which opens an
                // empty new note.
                StartActivity(typeof(NoteActivity));
            }
            return true;
        }


        private void SetViews()
        {
            // Guards against running before OnCreate has found the list view.
            if (_listView == null)
            {
                return;
            }
            // The empty text shows when no notes are loaded. The header rows stay in the list
            // either way.
            if (!_items.Any())
            {
                _textView.Visibility = ViewStates.Visible;
                return;
            }
            _textView.Visibility = ViewStates.Gone;
        }

        protected override void OnDestroy()
        {
            System.GC.Collect();
            base.OnDestroy();
        }
    }
}
