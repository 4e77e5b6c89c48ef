/*
 * Pager adapter that shows one StepItemFragment for each StepItem in a fixed array.
 */
using Android.Support.V4.App;
using Android.Views;
using pGALS.App.Droid.Fragments;
using pGALS.App.Resource.Poco;

namespace pGALS.App.Droid.Adapters
{
    public class StepPageFragmentAdapater : FragmentPagerAdapter
    {
        private readonly StepItem[] _pageItems;

        public StepPageFragmentAdapater(FragmentManager fm, StepItem[] pageItems) : base(fm)
        {
            _pageItems = pageItems;
        }

        public override int Count => _pageItems.Length;

        public override Fragment GetItem(int position)
        {
            // FragmentPagerAdapter keeps created fragments in the FragmentManager and calls this
            // only for positions that have none yet. So each step gets a new fragment on its first
            // visit.
            return new StepItemFragment(_pageItems[position]);
        }


        public override Java.Lang.Object InstantiateItem(View container, int position)
        {
            return base.InstantiateItem(container, position);
        }
    }
}
