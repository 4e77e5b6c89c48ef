/*
 * Two-tab pager over test history. Tab 0 lists complete tests and tab 1 incomplete ones, each in
 * its own TestHistoryFragment, with tab titles read from string resources through the activity.
 */
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Text;
using pGALS.App.Droid.Fragments;
using pGALS.App.Resource.Enum;

namespace pGALS.App.Droid.Adapters
{
    public class TestHistoryPageFragmentAdpater : FragmentPagerAdapter
    {
        private readonly AppCompatActivity _context;

        public TestHistoryPageFragmentAdpater(FragmentManager fm, AppCompatActivity context) : base(fm)
        {
            _context = context;
        }

        public override int Count => 2;

        public override Fragment GetItem(int position)
        {
            // Any position other than 0 gets the incomplete fragment. Since Count is 2, that only
            // happens for position 1.
            if (position == 0)
            {
                return new TestHistoryFragment(TestStatus.Complete);
            }
            return new TestHistoryFragment(TestStatus.Incomplete);
        }

        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            if (position == 0)
            {
                // Titles follow the same order as GetItem, so tab 0 carries the complete title.
                return new SpannableString(_context.GetString(Resource.String.CompleteTab));
            }
            return new SpannableString(_context.GetString(Resource.String.IncompleteTab));
        }
    }
}
