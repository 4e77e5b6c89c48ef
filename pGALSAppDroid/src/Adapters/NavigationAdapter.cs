/*
 * Binds the drawer's string array to RecyclerView rows and forwards each row tap, with the row's
 * current position, to the listener given at construction.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace pGALS.App.Droid.Adapters
{
    /// <summary>
    /// Rows of the navigation drawer; a tap hands the row's position to the listener.
    /// </summary>
    public class NavigationAdapter : RecyclerView.Adapter
    {
        public interface IOnItemClickListener
        {
            void OnClick(View view, int position);
        }

        private readonly IOnItemClickListener _listener;
        private readonly string[] _items;

        public NavigationAdapter(IOnItemClickListener listener, string[] items)
        {
            _listener = listener;
            _items = items;
        }

        public override int ItemCount => _items.Length;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.navigation_list_item, parent, false);
            var holder = new ViewHolder(view);
            // The handler is attached once per holder, not on each bind, and reads AdapterPosition
            // at tap time. A recycled holder therefore reports the row it now shows; RecyclerView
            // gives -1 when the holder has no position.
            view.Click += (sender, args) => _listener.OnClick(view, holder.AdapterPosition);
            return holder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ((ViewHolder)holder).Title.Text = _items[position];
        }

        private class ViewHolder : RecyclerView.ViewHolder
        {
            public TextView Title { get; }

            public ViewHolder(View itemView) : base(itemView)
            {
                Title = itemView.FindViewById<TextView>(Resource.Id.navigationItemText);
            }
        }
    }
}
