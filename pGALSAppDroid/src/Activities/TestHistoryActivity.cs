/*
 * Hosts the history pages. The layout's ViewPager gets an adapter built on the support fragment
 * manager, which supplies the pages, and the toolbar's home arrow closes the screen.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Support.V7.App;
using pGALS.App.Droid.Adapters;
using pGALS.App.Droid.Helpers;

namespace pGALS.App.Droid.Activities
{
    /// <summary>
    /// The test history: complete and incomplete results on two pages.
    /// </summary>
    [Activity(Theme = "@style/Theme.pGALS", Label = "@string/TestHistory", ParentActivity = typeof(NavigationDrawerActivity))]
    public class TestHistoryActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.test_history);
            LayoutHelper.SetToolbar(this, GetString(Resource.String.TestHistory), ContextCompat.GetColor(this, Resource.Color.accentColor), true);

            var viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);
            // The adapter is given this activity along with the fragment manager it uses for the
            // pages.
            viewPager.Adapter = new TestHistoryPageFragmentAdpater(SupportFragmentManager, this);
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
            }
            // True is returned for every item, so no selection falls through to base handling;
            // only Home does anything.
            return true;
        }
    }
}
