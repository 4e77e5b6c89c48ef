/*
 * Runs a timed checklist test. On open it loads the checklist in Order, shows a picker for the
 * duration, and counts down once a second after a time is set. Tapping a row flips that item's
 * Completed flag in the array the adapter also shows. The test ends in one of two ways: the finish
 * button saves a complete result and opens its detail screen, or the countdown reaching zero saves
 * an incomplete one. Both paths stop the timer and then write through SaveResult. Leaving the
 * screen any other way saves nothing.
 */
using System;
using System.Linq;
using System.Timers;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using pGALS.App.Droid.Adapters;
using pGALS.App.Droid.Dialogs;
using pGALS.App.Droid.Helpers;
using pGALS.App.Resource.Enum;
using pGALS.App.Resource.Poco;

namespace pGALS.App.Droid.Activities
{
    /// <summary>
    /// The timed practice test.
    /// </summary>
    [Activity(Theme = "@style/Theme.pGALS", Label = "@string/TestMode", ParentActivity = typeof(NavigationDrawerActivity))]
    public class TestModeActivity : AppCompatActivity, TimePickerDialog.IOnTimeSetListener
    {
        private TestItem[] _items;
        private TestAdapter _adapter;
        private TextView _countdownText;
        /// <summary>
        /// Created on the first OnTimeSet and reused after that; it is null before then and again
        /// after OnDestroy.
        /// </summary>
        private Timer _timer;
        // Both in seconds.
        private int _setDuration;
        private int _remaining;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.test_mode);
            LayoutHelper.SetToolbar(this, GetString(Resource.String.TestMode), ContextCompat.GetColor(this, Resource.Color.accentColor), true);

            _countdownText = FindViewById<TextView>(Resource.Id.countdownText);
            _items = App.Current.Database.GetItems<TestItem>().OrderBy(o => o.Order).ToArray();
            _adapter = new TestAdapter(this, _items);
            var listView = FindViewById<ListView>(Resource.Id.testListView);
            listView.Adapter = _adapter;
            listView.ItemClick += (sender, args) =>
            {
                // The flag lives on the shared TestItem objects, so NotifyDataSetChanged redraws
                // from the same array that SaveResult later reads.
                _items[args.Position].Completed = !_items[args.Position].Completed;
                _adapter.NotifyDataSetChanged();
            };

            FindViewById<Button>(Resource.Id.finishTestButton).Click += (sender, args) =>
            {
                // Null-conditional because finish can be pressed before any time is set; then both
                // durations are 0 and the saved TimeTaken is 0.
                _timer?.Stop();
                var intent = new Intent(this, typeof(TestModeResultActivity));
                intent.PutExtra("resultId", SaveResult(TestStatus.Complete).ToString());
                StartActivity(intent);
                Finish();
            };

            new CountdownPickerDialog(this, this, 0, 0).Show();
        }

        /// <summary>
        /// The hour slot carries the minutes; called once, when the dialog's OK is pressed.
        /// </summary>
        public void OnTimeSet(TimePicker view, int hourOfDay, int minute)
        {
            // A picker value of 5:30 gives 5 * 60 + 30 = 330 seconds, shown as 05:30. Both fields
            // are reset, so picking a new time discards the earlier progress.
            _setDuration = _remaining = hourOfDay * 60 + minute;
            ShowCountdown();
            if (_timer == null)
            {
                _timer = new Timer(1000);
                // System.Timers raises Elapsed on a pool thread, so each tick is marshalled to the
                // UI thread before it touches views.
                _timer.Elapsed += (sender, args) => RunOnUiThread(Tick);
            }
            // Stopping and then starting restarts the one-second interval from now.
            _timer.Stop();
            _timer.Start();
        }

        private void Tick()
        {
            // A tick queued before the timer stopped is dropped.
            if (_timer == null || !_timer.Enabled)
            {
                return;
            }
            // Math.Max keeps the count from going below 0; a time of 0:00 ends the test at the
            // first tick.
            _remaining = Math.Max(0, _remaining - 1);
            ShowCountdown();
            if (_remaining == 0)
            {
                // Time ran out: saved as incomplete and the screen closes.
                _timer.Stop();
                SaveResult(TestStatus.Incomplete);
                Finish();
            }
        }

        private void ShowCountdown()
        {
            _countdownText.Text = string.Format("{0:D2}:{1:D2}", _remaining / 60, _remaining % 60);
        }

        /// <summary>
        /// Saves the result and one item per checklist line; returns the new result's Id.
        /// </summary>
        private int SaveResult(TestStatus status)
        {
            // TimeTaken is the time used: a set duration of 330 with 120 left saves 210.
            var result = new TestResult { TestDate = DateTime.Now, SetDuration = _setDuration, TimeTaken = _setDuration - _remaining, Status = status };
            App.Current.Database.SaveItem(result);
            // Saved after the result, so each row can carry result.Id.
            foreach (var item in _items)
            {
                App.Current.Database.SaveItem(new TestResultItem { TestResultId = result.Id, TestItemId = item.Id, Completed = item.Completed });
            }
            return result.Id;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
            }
            return true;
        }

        protected override void OnDestroy()
        {
            // Leaving saves nothing; the countdown just stops.
            _timer?.Stop();
            _timer?.Dispose();
            _timer = null;
            base.OnDestroy();
        }
    }
}
