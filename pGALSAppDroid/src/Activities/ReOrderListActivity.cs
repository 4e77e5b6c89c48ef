/*
 * Shows all steps, sorted by their Order value, in a ReorderListView. A long press vibrates and
 * picks up a row for dragging, and a tap opens that step in StepActivity. A placeholder step with
 * Id -1 is put ahead of the real steps before the adapter is built. Once the list is set up,
 * StepsInformationActivity is started on top of it, so that screen appears first and the list lies
 * beneath it.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Util;
using Android.Widget;
using pGALS.App.Droid.Adapters;
using pGALS.App.Droid.Helpers;
using pGALS.App.Resource.Poco;
using ReorderListViewDroid;

namespace pGALS.App.Droid.Activities
{
    [Android.App.Activity(Theme = "@style/Theme.pGALS", Label = "@string/pGALSSteps", ParentActivity = typeof(NavigationDrawerActivity), ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.ScreenLayout | Android.Content.PM.ConfigChanges.UiMode | Android.Content.PM.ConfigChanges.SmallestScreenSize)]
    public class ReOrderListActivity : AppCompatActivity
    {
        private List<string> _items;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.reorder);
            LayoutHelper.SetToolbar(this, GetString(Resource.String.ReOrder), ContextCompat.GetColor(this, Resource.Color.accentColor), true);

            var reOrderListView = FindViewById<ReorderListView>(Resource.Id.ListView);
            var data = App.Current.Database.GetItems<StepItem>().OrderBy(o => o.Order).ToList();
            // The placeholder takes position 0, so the real steps start at position 1 in the
            // adapter.
            data.Insert(0, new StepItem { Id = -1 });
            var adapter = new ReorderListViewAdapter(this, data);
            reOrderListView.Adapter = adapter;
            reOrderListView.ChoiceMode = ChoiceMode.Single;
            reOrderListView.ReorderRectangleColor = Color.Transparent;
            reOrderListView.FastScrollEnabled = true;
            reOrderListView.ScrollingCacheEnabled = false;
            // MoveOnLongClick lets a long press pick a row up for dragging. The vibration below
            // gives feedback at that same moment.
            reOrderListView.MoveOnLongClick = true;
            reOrderListView.DrawingCacheEnabled = false;

            reOrderListView.ItemLongClick += (sender, args) =>
            {
                //vibrate when held
                var vibrator = (Vibrator)GetSystemService(VibratorService);
                //vibrate for 50ms
                vibrator.Vibrate(50);
            };

            reOrderListView.ItemClick += (sender, args) =>
            {
                var stepActivity = new Intent(this, typeof(StepActivity));
                // The row id is sent as a string under the key "itemId".
                stepActivity.PutExtra("itemId", args.Id.ToString());
                StartActivity(stepActivity);
            };

            // This is started at the end of OnCreate, so it opens above the freshly built list
            // each time this activity is created.
            StartActivity(typeof(StepsInformationActivity));
        }

        protected override void OnDestroy()
        {
            _items = null;
            // Detaching the adapter drops the list's reference to the adapter and its step data
            // before the forced collection.
            FindViewById<ReorderListView>(Resource.Id.ListView).Adapter = null;
            System.GC.Collect();
            base.OnDestroy();
        }
    }
}
