/*
 * Binds ResourceItem entries to resource_list_row views, choosing a video or PDF icon per item and
 * reusing recycled rows. Row ids are the items' own Id values, so a click handler can find the
 * tapped item by id rather than by position.
 */
using System.Collections.Generic;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using pGALS.App.Resource.Enum;
using pGALS.App.Resource.Poco;

namespace pGALS.App.Droid.Adapters
{
    public class ResourceListAdapter : BaseAdapter<ResourceItem>
    {
        private readonly List<ResourceItem> _items;
        private readonly AppCompatActivity _context;

        public ResourceListAdapter(AppCompatActivity context, List<ResourceItem> items)
        {
            _items = items;
            _context = context;
        }

        public override long GetItemId(int position)
        {
            // Returns the item's Id rather than its position, so the ids stay correct whatever
            // header rows the list adds.
            return _items[position].Id;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = _items[position];
            // A recycled row is reused as is. Every field is set again below, so nothing from its
            // previous item remains.
            var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.resource_list_row, null);
            var resourceIcon = view.FindViewById<ImageView>(Resource.Id.ResourceIcon);
            // Video items get the video icon and others the PDF one, as a recycled row may hold
            // either.
            if (item.FileType == ResourceFileType.Video)
            {
                resourceIcon.SetImageDrawable(ContextCompat.GetDrawable(_context, Resource.Mipmap.Icon_2));
            }
            else
            {
                resourceIcon.SetImageDrawable(ContextCompat.GetDrawable(_context, Resource.Drawable.ic_pdf));
            }
            view.FindViewById<TextView>(Resource.Id.ItemName).Text = item.ItemName;
            // The category line shows the same StepEdit string for every item.
            view.FindViewById<TextView>(Resource.Id.CategoryText).Text = _context.GetString(Resource.String.StepEdit);
            return view;
        }

        public override int Count => _items.Count;

        public override ResourceItem this[int position] => _items[position];
    }
}
