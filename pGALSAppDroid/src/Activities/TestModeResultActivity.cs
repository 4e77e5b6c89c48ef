/*
 * Rebuilds one saved test for display. It reads the result by the id in the intent and collects
 * the ids of the checklist items marked done for it. It then sets Completed on a freshly loaded,
 * ordered checklist, so the TestAdapter shows those marks.
 */
using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using pGALS.App.Droid.Adapters;
using pGALS.App.Droid.Helpers;
using pGALS.App.Resource.Poco;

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

            // The id comes as a string, as the history list and the test screen pass it.
            var resultId = int.Parse(Intent.GetStringExtra("resultId"));
            var result = App.Current.Database.GetItem<TestResult>(resultId);
            var done = App.Current.Database.FindItems<TestResultItem>(o => o.TestResultId == resultId && o.Completed).Select(o => o.TestItemId).ToList();
            var items = App.Current.Database.GetItems<TestItem>().OrderBy(o => o.Order).ToArray();
            foreach (var item in items)
            {
                // An item with no completed row for this result shows as not done.
                item.Completed = done.Contains(item.Id);
            }

            // TimeTaken is in seconds; 210 gives 00h 03m 30s. Hours is only the hours component,
            // so a span of a day or more loses its days.
            var timeTaken = TimeSpan.FromSeconds(result.TimeTaken);
            FindViewById<TextView>(Resource.Id.resultDate).Text = result.TestDate.ToString("g");
            FindViewById<TextView>(Resource.Id.resultTimeTaken).Text = string.Format(GetString(Resource.String.TimeTaken),
                string.Format("{0:D2}h {1:D2}m {2:D2}s", timeTaken.Hours, timeTaken.Minutes, timeTaken.Seconds));
            FindViewById<ListView>(Resource.Id.resultListView).Adapter = new TestAdapter(this, items);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
            }
            return true;
        }
    }
}
