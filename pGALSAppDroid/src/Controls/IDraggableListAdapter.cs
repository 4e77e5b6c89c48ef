/*
 * Contract for list adapters that swap rows and track one cell position.
 */
namespace pGALS.App.Droid.Controls
{
    public interface IDraggableListAdapter
    {
        int mMobileCellPosition { get; set; }

        void SwapItems(int from, int to);   
    }
}
