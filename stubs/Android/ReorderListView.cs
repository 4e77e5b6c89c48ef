// Stand-in for the ReorderListViewDroid control: a ListView whose rows are dragged into a new order.
using Android.Content;
using Android.Graphics;
using Android.Widget;

namespace ReorderListViewDroid
{
    public interface IReorderListAdapter
    {
        void Swap(int index1, int index2);
        bool CanMove(int index);
    }

    public class ReorderListView : ListView
    {
        public ReorderListView(Context context) : base(context) { }

        public Color ReorderRectangleColor { get; set; }
        public bool MoveOnLongClick { get; set; }

        /// <summary>A long press on a row the adapter can move, then one swap per neighbour passed.</summary>
        internal void Drag(int from, int to)
        {
            PerformItemLongClick(from);
            if (!MoveOnLongClick || !(Adapter is IReorderListAdapter adapter) || !adapter.CanMove(from)) return;
            var step = System.Math.Sign(to - from);
            for (var i = from; i != to; i += step)
                adapter.Swap(i, i + step);
        }
    }
}
