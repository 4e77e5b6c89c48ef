using Android.App;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using pGALS.App.Droid.Helpers;

namespace pGALS.App.Droid.Activities
{
    /// <summary>
    /// The detail of one saved test result.
    /// </summary>
    [Activity(Theme = "@style/Theme.pGALS", Label = "@string/TestMode", ParentActivity = typeof(TestHistoryActivity))]
    public class TestModeResultActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.test_mode_result);
            LayoutHelper.SetToolbar(this, GetString(Resource.String.TestMode), ContextCompat.GetColor(this, Resource.Color.accentColor), true);
        }
    }
}
