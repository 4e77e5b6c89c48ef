/*
 * Feeds the dashboard grid from a MenuItem array and maps each cell's position to an activity type
 * in Screens, so the items must come in the same order as Screens.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using pGALS.App.Droid.Activities;
using pGALS.App.Droid.Poco;

namespace pGALS.App.Droid.Adapters
{
    /// <summary>
    /// The dashboard's grid cells; a tap opens the screen at the same position.
    /// </summary>
    public class DashboardAdapter : BaseAdapter<MenuItem>
    {
        /// <summary>
        /// Clicking a cell at position 6 or beyond throws IndexOutOfRangeException, because only
        /// six screens are listed.
        /// </summary>
        private static readonly Type[] Screens =
        {
            typeof(StepListActivity), typeof(TestModeActivity), typeof(TestHistoryActivity),
            typeof(TipsActivity), typeof(ResourcesActivity), typeof(TranslationsActivity)
        };

        private readonly Fragment _fragment;
        private readonly MenuItem[] _items;

        public DashboardAdapter(Fragment fragment, MenuItem[] items)
        {
            _fragment = fragment;
            _items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = _items[position];
            // A new view is inflated on every call and convertView is ignored, so each call also
            // attaches a fresh click handler.
            var view = _fragment.Activity.LayoutInflater.Inflate(Resource.Layout.dashboard_item, null);
            view.FindViewById<ImageView>(Resource.Id.dashboardItemIcon).SetImageResource(item.ResourceId);
            view.FindViewById<TextView>(Resource.Id.dashboardItemName).Text = item.Name;
            view.Click += (sender, args) => _fragment.StartActivity(new Intent(_fragment.Activity, Screens[position]));
            return view;
        }

        public override int Count => _items.Length;

        public override MenuItem this[int position] => _items[position];
    }
}
