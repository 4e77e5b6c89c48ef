/*
 * Lists step items read from the app database and opens StepActivity for a tapped row, passing
 * that row's id as a string extra.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using pGALS.App.Droid.Adapters;
using pGALS.App.Droid.Helpers;
using pGALS.App.Resource.Poco;
using Android.Support.V4.Content;
using Android.Support.V7.App;

namespace pGALS.App.Droid.Activities
{
    [Activity(Theme = "@style/Theme.pGALS" , Label = "@string/pGALSSteps", ParentActivity = typeof(NavigationDrawerActivity), ConfigurationChanges = ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class StepListActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.activity_disrupters_list);

            LayoutHelper.SetToolbar(this, GetString(Resource.String.pGALSSteps), ContextCompat.GetColor(this, Resource.Color.accent_color), true);

            var listView = FindViewById<ListView>(Resource.Id.disruptersList_listview);

            var items = App.Current.Database.GetItems<StepItem>().ToList();
            // No header views are added here, so HeaderViewsCount is 0 when it is passed to the
            // adapter.
            listView.Adapter = new StepsListAdapter(this, items, listView.HeaderViewsCount);

            listView.ItemClick += (sender, args) =>
            {
                var intent = new Intent(this, typeof(StepActivity));
                // The id is the value the adapter reports for the row, sent as text under the key
                // itemId, so StepActivity has to read it as a string.
                intent.PutExtra("itemId", args.Id.ToString());
                this.StartActivity(intent);
            };
        }

        protected override void OnDestroy()
        {
            // Forces a full garbage collection on each destroy.
            GC.Collect();

            base.OnDestroy();
        }
    }
}
