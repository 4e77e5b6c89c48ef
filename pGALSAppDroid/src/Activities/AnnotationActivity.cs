/*
 * Inflates the note editing layout under the Notes label, with Up navigation leading to the note
 * list.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using pGALS.App.Resource.Enum;
using pGALS.App.Resource.Poco;

namespace pGALS.App.Droid.Activities
{
    /// <summary>
    /// The configuration change flags tell Android to keep this instance through rotation,
    /// keyboard, screen size and UI mode changes instead of recreating it. ParentActivity makes Up
    /// return to NoteListActivity.
    /// </summary>
    [Activity(Theme = "@style/Theme.pGALS", Label = "@string/Notes", ParentActivity = typeof(NoteListActivity), ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.ScreenLayout | Android.Content.PM.ConfigChanges.UiMode | Android.Content.PM.ConfigChanges.SmallestScreenSize)]
    public class AnnotationActivity : AppCompatActivity
    {
        private bool _editing = false;
        private StepItem _stepItem;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.edit_note);
        }
    }
}
