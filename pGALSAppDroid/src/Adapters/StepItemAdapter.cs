 /*
  * Pages through a list of prebuilt StepItemFragment instances, with an optional PageCount that
  * limits how many are shown.
  */
 using System.Collections.Generic;
using Android.Support.V4.App;
using pGALS.App.Droid.Fragments;

namespace pGALS.App.Droid.Adapters
{
    public class StepItemAdapter : FragmentStatePagerAdapter
    {
        public int PageCount { get; set; }

        private readonly List<StepItemFragment> _fragmentList = new List<StepItemFragment>();

        public StepItemAdapter(FragmentManager fm, List<StepItemFragment> fragmentList) : base(fm)
        {
            _fragmentList = fragmentList;
        }

        public override int Count
        {
            get
            {
                // A PageCount of zero or less shows every fragment. A positive value such as 3
                // shows only the first three, so it must not exceed the list size or GetItem
                // indexes past the end.
                if (PageCount <= 0)
                {
                    return _fragmentList.Count;
                }
                return PageCount;
            }
        }

        public override Fragment GetItem(int position)
        {
            return _fragmentList[position];
        }
    }
}
