/*
 * Shows the steps_information layout in a dialog-themed activity without a title bar; its close
 * button finishes the activity, returning to the screen beneath.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

namespace pGALS.App.Droid.Activities
{
    /// <summary>
    /// Dialog-styled help shown over the re-order list: how to re-order the steps.
    /// </summary>
    [Activity(Label = "@string/ReOrder", Theme = "@style/Theme.pGALS.Dialog")]
    public class StepsInformationActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The no-title request has to come before SetContentView, since Android throws if a
            // window feature is requested after content is added.
            Window.RequestFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.steps_information);

            FindViewById<ImageButton>(Resource.Id.closeActivityButton).Click += (sender, args) =>
            {
                Finish();
            };
        }
    }
}
