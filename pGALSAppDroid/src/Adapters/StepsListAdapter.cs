/*
 * Binds steps to freshly inflated rows and lets a draggable list swap them in place. List
 * positions are mapped to item indexes by subtracting the number of header rows. SwapItems also
 * records in mMobileCellPosition where the moved item ended up. Both swap methods call
 * NotifyDataSetChanged so the list redraws in the new order.
 */
using System.Collections.Generic;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using pGALS.App.Droid.Controls;
using pGALS.App.Droid.Helpers;
using pGALS.App.Resource.Poco;

namespace pGALS.App.Droid.Adapters
{
    public class StepsListAdapter : BaseAdapter<StepItem>, IDraggableListAdapter
    {
        private readonly List<StepItem> _items;
        private readonly AppCompatActivity _context;
        /// <summary>
        /// Number of header rows the list places above the items. The list positions passed to the
        /// swap methods include these rows.
        /// </summary>
        private readonly int _headerViewCount;

        public int mMobileCellPosition { get; set; }

        public StepsListAdapter(AppCompatActivity context, List<StepItem> items, int headerViewCount)
        {
            _items = items;
            _context = context;
            // int.MinValue marks that no item has been moved yet.
            mMobileCellPosition = int.MinValue;
            _headerViewCount = headerViewCount;
        }

        public override long GetItemId(int position)
        {
            // Ids are step ids, so after a swap an id still refers to the same step.
            return _items[position].Id;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = _items[position];
            // A new row is inflated on every call instead of reusing convertView, so an icon
            // hidden for one step cannot carry over to another step's row.
            var view = _context.LayoutInflater.Inflate(Resource.Layout.steps_list_row, null);

            var stepIcon = view.FindViewById<ImageView>(Resource.Id.ResourceIcon);
            if (!string.IsNullOrEmpty(item.ImageName))
            {
                stepIcon.SetImageDrawable(AssetHelper.GetImageDrawableFromAssets(_context, item.ImageName));
            }
            else
            {
                stepIcon.Visibility = ViewStates.Gone;
            }
            view.FindViewById<TextView>(Resource.Id.ItemName).Text = item.Title;
            view.FindViewById<TextView>(Resource.Id.CategoryText).Text = item.Description;
            view.FindViewById<TextView>(Resource.Id.SubCategoryText).Text = item.Category;
            return view;
        }

        public override int Count => _items.Count;

        public override StepItem this[int position] => _items[position];

        public void SwapItems(int indexOne, int indexTwo)
        {
            // With one header row, list positions 3 and 4 become item indexes 2 and 3. Positions
            // inside the header range would give negative indexes.
            indexOne -= _headerViewCount;
            indexTwo -= _headerViewCount;
            var temp = _items[indexOne];
            _items[indexOne] = _items[indexTwo];
            _items[indexTwo] = temp;
            // Stores the item index of the cell that was just moved, not its list position.
            mMobileCellPosition = indexTwo;
            NotifyDataSetChanged();
        }

        //for Draggable items
        public void Swap(int index1, int index2)
        {
            index1 -= _headerViewCount;
            index2 -= _headerViewCount;
            var temp = _items[index1];
            _items[index1] = _items[index2];
            _items[index2] = temp;
            NotifyDataSetChanged();
        }

        public bool CanMove(int index)
        {
            // Every row may be dragged.
            return true;
        }
    }
}
