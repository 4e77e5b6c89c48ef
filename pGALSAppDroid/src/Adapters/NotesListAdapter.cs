/*
 * Binds notes to list rows, newest first: the constructor sorts a copy of the given notes by Date
 * descending, and GetView fills each row's title and content. When a note is linked to a step,
 * GetView looks that step up in the app database and shows its title.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using pGALS.App.Droid.Fragments;
using pGALS.App.Resource.Poco;

namespace pGALS.App.Droid.Adapters
{
    public class NotesListAdapter : BaseAdapter<Note>
    {
        private readonly List<Note> _items;
        private readonly AppCompatActivity _context;

        public NotesListAdapter(AppCompatActivity context, List<Note> items)
        {
            // ToList makes a new list, so later changes to the caller's list do not reach the
            // adapter.
            _items = items.OrderByDescending(o => o.Date).ToList();
            _context = context;
        }

        public override long GetItemId(int position)
        {
            return _items[position].Id;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Note item = _items[position];
            View view = convertView;
            if (view == null)
            {
                view = _context.LayoutInflater.Inflate(Resource.Layout.Note_Item, null);
            }
            view.FindViewById<TextView>(Resource.Id.tvTitle).Text = item.Title;
            view.FindViewById<TextView>(Resource.Id.tvContent).Text = item.Content;
            TextView tvStepTitle = view.FindViewById<TextView>(Resource.Id.tvStepTitle);
            // Hidden first because a recycled row may still show a previous note's step title; it
            // reappears only when StepId is set and the lookup returns a step.
            tvStepTitle.Visibility = ViewStates.Gone;
            if (item.StepId != null)
            {
                StepItem si = App.Current.Database.GetItem<StepItem>(item.StepId.Value);
                if (si != null)
                {
                    tvStepTitle.Text = si.Title;
                    tvStepTitle.Visibility = ViewStates.Visible;
                }
            }

            return view;
        }

        public override int Count => _items.Count;

        public override Note this[int position] => _items[position];
    }
}
