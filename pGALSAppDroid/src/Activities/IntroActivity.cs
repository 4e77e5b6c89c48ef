/*
 * Launcher entry screen whose single button opens the navigation drawer dashboard.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;

namespace pGALS.App.Droid.Activities
{
    /// <summary>
    /// MainLauncher makes this the target of the app's launcher icon. NoHistory keeps it off the
    /// back stack, so pressing Back from the dashboard does not return to this screen.
    /// </summary>
    [Activity(Theme = "@style/Theme.pGALS", Label = "@string/Intro", MainLauncher = true, NoHistory = true, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.ScreenLayout | Android.Content.PM.ConfigChanges.UiMode | Android.Content.PM.ConfigChanges.SmallestScreenSize)]
    public class IntroActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_intro);

            var continueToDashboardButton = FindViewById<Button>(Resource.Id.ContinueToDashboardButton);
            continueToDashboardButton.Click += (sender, args) =>
            {
                // Each tap starts a new dashboard. No Finish call is needed, since NoHistory
                // removes this screen once it is left.
                var intent = new Intent(this, typeof(NavigationDrawerActivity));
                StartActivity(intent);
            };
        }
    }
}
