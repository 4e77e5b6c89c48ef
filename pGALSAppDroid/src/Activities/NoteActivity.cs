/*
 * Creates a new note or edits an existing one, depending on the "noteId" string extra, and writes
 * it through the app database on save. OnCreate loads the note and sets _editing.
 * OnCreateOptionsMenu later reads that flag to decide whether to offer a delete action, and delete
 * asks for confirmation before removing the row. Saving or deleting finishes the activity and
 * returns to the previous screen.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using pGALS.App.Droid.Helpers;
using pGALS.App.Resource.Poco;

namespace pGALS.App.Droid.Activities
{
    [Activity(Theme = "@style/Theme.pGALS", Label = "@string/Notes", ParentActivity = typeof(NoteListActivity), ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.ScreenLayout | Android.Content.PM.ConfigChanges.UiMode | Android.Content.PM.ConfigChanges.SmallestScreenSize)]
    public class NoteActivity : AppCompatActivity
    {
        //displays detail for each note
        private bool _editing = false;
        /// <summary>
        /// The note being worked on: loaded from the database when editing, otherwise a fresh
        /// unsaved instance.
        /// </summary>
        private Note _note;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.edit_note);
            var noteTitle = FindViewById<EditText>(Resource.Id.noteTitle);
            var noteContent = FindViewById<EditText>(Resource.Id.noteContent);
            var saveNote = FindViewById<Button>(Resource.Id.saveNote);

            //check data passed in as extra.
            int.TryParse(Intent.GetStringExtra("noteId"), out var itemId);

            string headerText;
            // A missing or non-numeric extra leaves itemId at 0 from TryParse. So only a positive
            // id such as "12" opens note 12 for editing, while 0 or a negative value starts a new
            // note.
            if (itemId > 0)
            {
                _editing = true;
                headerText = GetString(Resource.String.EditNote);
                _note = App.Current.Database.GetItem<Note>(itemId);
                noteTitle.Text = _note.Title;
                noteContent.Text = _note.Content;
            }
            else
            {
                headerText = GetString(Resource.String.NewNote);
                _note = new Note();
            }
            LayoutHelper.SetToolbar(this, headerText, ContextCompat.GetColor(this, Resource.Color.accentColor), true);

            saveNote.Click += (sender, args) =>
            {
                // check validation first. Title cannot be null or empty
                if (string.IsNullOrEmpty(noteTitle.Text))
                {
                    Toast.MakeText(this, GetString(Resource.String.EnterTitle), ToastLength.Short).Show();
                    return;
                }

                // OPTIONAL linking to a step
                int.TryParse(Intent.GetStringExtra("stepId"), out var sId);
                // Like noteId, a missing or unparsable "stepId" yields 0 and leaves the note's
                // existing StepId untouched. Editing a note opened without a step therefore keeps
                // its link.
                if (sId > 0)
                {
                    _note.StepId = sId;
                }
                _note.Title = noteTitle.Text;
                _note.Content = noteContent.Text;

                if (_editing)
                {
                    App.Current.Database.SaveItem(_note);
                    Toast.MakeText(this, GetString(Resource.String.NoteUpdated), ToastLength.Short).Show();
                }
                else
                {
                    // The date is stamped only for new notes, so later edits keep the original
                    // creation date.
                    _note.Date = DateTime.Now;
                    App.Current.Database.SaveItem(_note);
                    Toast.MakeText(this, GetString(Resource.String.NewNoteCreated), ToastLength.Short).Show();
                }
                // Closing after a save returns to the previous screen; NoteListActivity reloads
                // its list in OnResume and so shows the change.
                Finish();
            };
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            
            // The delete action is only inflated for an existing note. OnCreate has already set
            // _editing by the time the menu is built.
            if (_editing)
            {
                MenuInflater.Inflate(Resource.Menu.action_delete, menu);
            }
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Home is the toolbar's Up arrow. Every other item is treated as delete, which works
            // because the delete menu is the only one this activity inflates.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
            }
            else
            {
                var dialog = new Android.Support.V7.App.AlertDialog.Builder(this, Resource.Style.DialogTheme);
                dialog.SetTitle(Resource.String.Delete);
                dialog.SetMessage(Resource.String.ConfirmDeleteNote);
                dialog.SetPositiveButton(Resource.String.Delete, (o, e) =>
                {
                    // Deletes by the loaded note's Id. The negative button does nothing, so the
                    // dialog simply closes.
                    App.Current.Database.DeleteItem<Note>(_note.Id);
                    Toast.MakeText(this, GetString(Resource.String.NoteDeleted), ToastLength.Short).Show();
                    Finish();
                });
                dialog.SetNegativeButton(Resource.String.Cancel, (sender, args) =>
                {
                    //do nothing
                });
                dialog.Show();
            }
            // Returns true for every item, so the base handling never runs.
            return true;
        }

        protected override void OnDestroy()
        {
            System.GC.Collect();
            base.OnDestroy();
        }
    }
}
