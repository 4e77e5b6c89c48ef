/*
 * Backs a drag-to-reorder list of steps whose first row is a fixed intro entry. The constructor
 * loads one drawable per step into a list kept index-parallel with the steps. Swap exchanges
 * entries in both lists, refreshes the view and restarts a two-second timer. When that timer fires
 * with no further swap, the steps get their list positions as Order and are saved to the app
 * database on the UI thread, followed by a toast.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Android;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using pGALS.App.Droid.Helpers;
using pGALS.App.Resource.Poco;
using Application = Android.App.Application;

namespace pGALS.App.Droid.Adapters
{
    
    public class ReorderListViewAdapter : BaseAdapter<StepItem>, ReorderListViewDroid.IReorderListAdapter
    {
        private readonly List<StepItem> _items;
        /// <summary>
        /// Same length and order as _items; Swap moves both together so GetView's _images[position]
        /// stays with its step.
        /// </summary>
        private List<Drawable> _images;
        private readonly Activity _context;
        private readonly Timer _saveTimer;

        public ReorderListViewAdapter(Activity context, List<StepItem> items)
        {
            _context = context;
           
            // Held by reference, not copied, so swaps reorder the caller's list too and
            // GetReordedData returns this same list.
            _items = items;
            // A 2000 ms debounce that Swap restarts, so three swaps half a second apart give one
            // save two seconds after the last.
            _saveTimer = new Timer(2000);
            _saveTimer.Elapsed += saveTimer_Elapsed;

            _images = new List<Drawable>();
            foreach (StepItem item in _items)
            {
                _images.Add(AssetHelper.GetImageDrawableFromAssets(_context,item.ImageName));
            }
        }

        private void saveTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped so the save runs once per pause, since a System.Timers.Timer repeats by
            // default.
            _saveTimer.Stop();
            // Elapsed runs off the UI thread, so the save and the toast are posted back to it,
            // where Swap changes the list.
            _context.RunOnUiThread(() =>
            {
                // Starting at 1 leaves the intro item's Order untouched; each other step's Order
                // becomes its index, so the step in row 3 is saved with Order 3.
                for(int i = 1; i<_items.Count; i++)
                {
                    _items[i].Order = i;
                }
                foreach(StepItem item in _items)
                {
                    if (item.Id > -1)
                        App.Current.Database.SaveItem(item);
                }
                Toast.MakeText(Application.Context,Resource.String.order_save_success,ToastLength.Short).Show();
            });
        }

        public List<StepItem> GetReordedData()
        {
            return _items;
        }

       

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = _items[position];
            View view = convertView;
            if (view == null)
            {
                view = _context.LayoutInflater.Inflate(Resource.Layout.ReorderStepItem, null);

            }
            // The intro row reuses the step layout, hiding the drag handle, category, image and
            // step texts and showing the step number instead.
            if (position == 0)
            {
                view.FindViewById(Resource.Id.tvStepNumber).Visibility = ViewStates.Visible;
                view.FindViewById(Resource.Id.ivImage).Visibility = ViewStates.Gone;
                view.FindViewById<TextView>(Resource.Id.tvTitle).Text = "";
                view.FindViewById<TextView>(Resource.Id.tvContent).Text = "";
                
                view.FindViewById<TextView>(Resource.Id.IntroStepTitle).Text = _context.GetString(Resource.String.intro_step_title);
                view.FindViewById<TextView>(Resource.Id.IntroStepText).Text = _context.GetString(Resource.String.intro_step_text);
				view.FindViewById(Resource.Id.tvDrag).Visibility = ViewStates.Gone;
                view.FindViewById(Resource.Id.tvCategory).Visibility = ViewStates.Gone;
            }
            else
            {
                // Every field that the intro branch changes is set again here, since a recycled
                // view may last have shown row 0.
                ImageView image = view.FindViewById<ImageView>(Resource.Id.ivImage);
                if (!string.IsNullOrEmpty(item.ImageName))
                {
                    image.SetImageDrawable(_images[position]);
                    image.Visibility = ViewStates.Visible;
                }
                else
                {
                    
                    image.Visibility = ViewStates.Gone;
                }
				view.FindViewById(Resource.Id.tvDrag).Visibility = ViewStates.Visible;
                view.FindViewById(Resource.Id.tvCategory).Visibility = ViewStates.Visible;
                view.FindViewById<TextView>(Resource.Id.tvTitle).Text = item.Title;
                view.FindViewById<TextView>(Resource.Id.tvContent).Text = item.Description;
                view.FindViewById<TextView>(Resource.Id.tvCategory).Text = item.Category;
                view.FindViewById(Resource.Id.tvStepNumber).Visibility = ViewStates.Gone;
                view.FindViewById<TextView>(Resource.Id.IntroStepTitle).Text = "";
                view.FindViewById<TextView>(Resource.Id.IntroStepText).Text = "";
            }
            return view;
        }

        public override int Count => _items.Count;

        public override StepItem this[int position] => _items[position];

        public override long GetItemId(int position)
        {
            // Positions out of range, or an item with no readable Instance, give -1.
            if (position >= 0 && position < _items.Count)
            {
                StepItem item = GetItem(position).Cast<StepItem>();
                if (item != null)
                    return item.Id;
            }
            return -1;
        }

        /// <summary>
        /// Ids come from each step's Id, which moves with the step on a swap.
        /// </summary>
        public override bool HasStableIds => true;


        protected override void Dispose(bool disposing)
        {
            // Drops the preloaded drawables before the base adapter disposes.
            _images = null;
            GC.Collect();
            base.Dispose(disposing);
        }

        public void Swap(int index1, int index2)
        {
            //do not allow for swaping data on index 0
            if (index2 == 0)
                return;
            
            // Exchanges the step and its drawable at both indexes, so the two parallel lists stay
            // aligned.
            StepItem itemIndex1 = _items[index1];
            Drawable imageIndex1 = _images[index1];
            _items[index1] = _items[index2];
            _images[index1] = _images[index2];

            _items[index2] = itemIndex1;
            _images[index2] = imageIndex1;

            NotifyDataSetChanged();

            // Stop then Start resets the countdown, so saving waits until two seconds pass with no
            // swap.
            _saveTimer.Stop();
            _saveTimer.Start();
        }

        public bool CanMove(int index)
        {
            // Row 0, the intro entry, cannot be picked up; every later row can.
            return index > 0;
        }
    }
}
