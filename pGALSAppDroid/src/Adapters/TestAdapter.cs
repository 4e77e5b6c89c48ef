/*
 * Binds an array of test items to card rows showing their text, their category and a completed or
 * not-completed icon. Recycled rows are reused. Both icon branches set a drawable, so a row never
 * keeps the previous item's state.
 */
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using pGALS.App.Resource.Poco;

namespace pGALS.App.Droid.Adapters
{
    public class TestAdapter : BaseAdapter<TestItem>
    {
        private readonly TestItem[] _items;
        private readonly AppCompatActivity _context;

        public TestAdapter(AppCompatActivity context, TestItem[] items)
        {
            _items = items;
            _context = context;
        }

        public override long GetItemId(int position)
        {
            // Row ids are TestItem.Id values, so a click handler receives the item's id rather
            // than its position.
            return _items[position].Id;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = _items[position];
            var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.cardview_test_row, null);
            var completedIcon = view.FindViewById<ImageView>(Resource.Id.CompletedImageView);
            // Icon_11 marks a completed item and Icon_16 an unfinished one.
            if (item.Completed)
            {
                completedIcon.SetImageDrawable(ContextCompat.GetDrawable(_context, Resource.Mipmap.Icon_11));
            }
            else
            {
                completedIcon.SetImageDrawable(ContextCompat.GetDrawable(_context, Resource.Mipmap.Icon_16));
            }
            view.FindViewById<TextView>(Resource.Id.ItemName).Text = item.Content;
            view.FindViewById<TextView>(Resource.Id.SubCategoryText).Text = item.Category;
            return view;
        }

        public override int Count => _items.Length;

        public override TestItem this[int position] => _items[position];
    }
}
