/*
 * Lists saved test results of one status and swaps the list for a message when there are none. The
 * parameterised constructor loads the results at once. A fragment recreated by Android has only
 * the status in Arguments and loads its results in OnCreateView. OnResume reloads the results and,
 * once the list view exists, replaces the adapter, so changes made on other screens show when the
 * user returns.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using pGALS.App.Droid.Activities;
using pGALS.App.Droid.Adapters;
using pGALS.App.Resource;
using pGALS.App.Resource.Enum;
using pGALS.App.Resource.Poco;
using System;
using System.Collections.Generic;
using System.Linq;

namespace pGALS.App.Droid.Fragments
{
    /// <summary>
    /// Lists test results for one status: Complete shows complete results, any other status shows
    /// incomplete ones.
    /// </summary>
    public class TestHistoryFragment : Android.Support.V4.App.Fragment
    {
        private List<TestResult> _items;
        private TestHistoryAdapter _adapter;
        private ListView _listView;
        private TextView _textView;
        private TestStatus _status;

        /// <summary>
        /// Android recreates the fragment through this constructor, with its Arguments.
        /// </summary>
        public TestHistoryFragment()
        {
        }

        public TestHistoryFragment(TestStatus status)
        {
            _status = status;
            Arguments = new Bundle();
            Arguments.PutInt("status", (int)status);
            // No view exists yet here. _adapter and _listView are null, so SetContent only fills
            // _items, and SetViews returns early.
            SetContent();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // A recreated fragment has only its status, and no items yet.
            if (_items == null)
            {
                // The status is stored as its int value, so the cast back gives the same enum
                // member.
                _status = (TestStatus)Arguments.GetInt("status");
                SetContent();
            }
            var view = inflater.Inflate(Resource.Layout.fragment_testhistory, container, false);

            _listView = view.FindViewById<ListView>(Resource.Id.listView);
            _textView = view.FindViewById<TextView>(Resource.Id.textView);

            _adapter = new TestHistoryAdapter((AppCompatActivity)Activity, _items, _status);
            _listView.Adapter = _adapter;

            // Only the completed list reacts to taps. Incomplete rows get no click handler.
            if (_status == TestStatus.Complete)
            {
                _listView.ItemClick += (sender, args) =>
                {
                    var activity = new Intent(Activity, typeof(TestModeResultActivity));
                    // args.Id is whatever the adapter returns for the row's id, passed as a string
                    // extra named resultId.
                    activity.PutExtra("resultId", args.Id.ToString());
                    StartActivity(activity);
                };
            }

            SetViews();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            SetContent();
        }

        public void SetContent()
        {
            // Any status other than Complete, not just Incomplete, loads the incomplete results.
            if (_status == TestStatus.Complete)
            {
                _items = App.Current.Database.FindItems<TestResult>(o => o.Status == TestStatus.Complete).ToList();
            }
            else
            {
                _items = App.Current.Database.FindItems<TestResult>(o => o.Status == TestStatus.Incomplete).ToList();
            }

            // _adapter is null until OnCreateView has run. After that, a new adapter over the new
            // list replaces the old one instead of updating it.
            if (_adapter != null)
            {
                _adapter = new TestHistoryAdapter((AppCompatActivity)Activity, _items, _status);
                _listView.InvalidateViews();
                _listView.Adapter = _adapter;
            }

            SetViews();
        }

        private void SetViews()
        {
            // Until OnCreateView has found the views there is nothing to show or hide.
            if (_listView == null)
            {
                return;
            }

            if (!_items.Any())
            {
                _listView.Visibility = ViewStates.Gone;
                _textView.Visibility = ViewStates.Visible;

                if (_status == TestStatus.Complete)
                {
                    _textView.Text = GetString(Resource.String.plans_nodata);
                }
                else
                {
                    _textView.Text = GetString(Resource.String.results_nodata);
                }
            }
            else
            {
                _listView.Visibility = ViewStates.Visible;
                _textView.Visibility = ViewStates.Gone;
            }
        }
    }
}
