/*
 * Lists test results in one of two forms fixed at construction. Completed tests use one row layout
 * and show the time taken, while the others use a different layout and show the set duration. Each
 * row shows the test's short date and a line made of the localised status word followed by that
 * duration in hours, minutes and seconds.
 */
using System;
using System.Collections.Generic;
using Android;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using pGALS.App.Droid.Helpers;
using pGALS.App.Resource.Enum;
using pGALS.App.Resource.Poco;

namespace pGALS.App.Droid.Adapters
{
    public class TestHistoryAdapter : BaseAdapter<TestResult>
    {
        private readonly List<TestResult> _items;
        private readonly AppCompatActivity _context;
        /// <summary>
        /// Fixed for the adapter's life, so every recycled view already has the layout this status
        /// needs.
        /// </summary>
        private readonly TestStatus _status;

        public TestHistoryAdapter(AppCompatActivity context, List<TestResult> items, TestStatus status)
        { 
            _items = items;
            _context = context;
            _status = status;
        }

        public override long GetItemId(int position)
        {
            return _items[position].Id;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            TestResult testResult = _items[position];
            View view = convertView;
            TimeSpan timeTaken;
            if (_status == TestStatus.Complete)
            {
                if (view == null)
                {
                    view = _context.LayoutInflater.Inflate(Resource.Layout.test_history_item, null);
                }
                timeTaken = TimeSpan.FromSeconds(testResult.TimeTaken);
            }
            else
            {
                if (view == null)
                {
                    view = _context.LayoutInflater.Inflate(Resource.Layout.incomplete_test_history_item, null);
                }
                // Incomplete results show SetDuration instead of TimeTaken, and both are read as
                // seconds.
                timeTaken = TimeSpan.FromSeconds(testResult.SetDuration);
            }
            view.FindViewById<TextView>(Resource.Id.tvDate).Text = testResult.TestDate.ToShortDateString();
            TextView time = view.FindViewById<TextView>(Resource.Id.tvTitle);
            string status = _context.GetString(_status == TestStatus.Complete
                ? Resource.String.completed
                : Resource.String.incompleted);
            // D2 pads each part to two digits, so 3725 seconds becomes 01h 02m 05s. Hours is only
            // the hour component, so 90000 seconds shows as 01h 00m 00s.
            string timeString = status + " - " + String.Format("{0:D2}h {1:D2}m {2:D2}s", timeTaken.Hours, timeTaken.Minutes,
                timeTaken.Seconds);
            time.Text = timeString;

            return view;
        }

        public override int Count => _items.Count;

        public override TestResult this[int position] => _items[position];
    }
}
