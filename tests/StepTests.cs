/*
 * Walks the step list and the step pages. A step opens in a view pager that reports its position
 * as page n/total and shows a line of indicator dots. DarkDot finds the highlighted dot so the
 * tests can check that it follows the shown page. Notes created on a step page are listed on that
 * page and are still there after the step is reopened.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace pGALS.Tests
{
    /// <summary>The step list, a step's pages, and notes on the shown step.</summary>
    public class StepTests : DeviceTest
    {
        private void OpenStepList()
        {
            StartAtDashboard();
            // The list shows 17 rows with a resource icon, the same as the 17 seeded steps.
            Assert.Equal(17, Regex.Matches(Do("tap pGALS Steps"), @"\[\d+\] ResourceIcon").Count);
        }

        [Theory]
        [InlineData(0, "General Observation")]
        [InlineData(1, "Observe Child Walking")]
        public void TappedRowOpensThatStep(int row, string title)
        {
            OpenStepList();
            var step = Do($"item disruptersList_listview {row}");
            Assert.StartsWith("== StepActivity: " + title, step);
            // Rows 0 and 1 each open a pager of one page, which shows no indicator dots.
            Assert.Contains("page 1/1", step);
            Assert.DoesNotContain("pageIndicators", step);
        }

        [Fact]
        public void StepPagesShowContentsAndSwipe()
        {
            OpenStepList();
            var step = Do("item disruptersList_listview 7");
            Assert.StartsWith("== StepActivity: Observe Arms", step);
            // Row 7 lands on page 6 of 8, so list row and pager page differ; the dot index 5 is
            // zero-based for page 6.
            Assert.Contains("page 6/8", step);
            Assert.Contains("title: Arms", step);
            Assert.Contains("Screening Manoeuvres", step);
            Assert.Contains("imageView: <arms_hands_behind_neck.jpg>", step);
            Assert.Matches(@"More Information\n.*pREMS <http://\S+>", step);
            Assert.Equal(5, DarkDot(step));
            // Moving the pager to index 4 shows page 5, a different step, and the dark dot moves
            // with it.
            var swiped = Do("page viewPager 4");
            Assert.StartsWith("== StepActivity: Observe Hands", swiped);
            Assert.Contains("page 5/8", swiped);
            Assert.Equal(4, DarkDot(swiped));
            Assert.StartsWith("== StepListActivity", Do("up"));
        }

        /// <summary>
        /// Splits the indicator line on spaces, one colour per dot, and returns the zero-based
        /// index of the first dot with that colour, or -1. For example, "a a #ff880e4f" gives 2.
        /// </summary>
        private static int DarkDot(string screen) =>
            Regex.Match(screen, "pageIndicators: (.*)").Groups[1].Value.Split(' ').ToList().IndexOf("#ff880e4f");

        [Fact]
        public void NotesAddedToTheShownStepShowOnItsPage()
        {
            OpenStepList();
            Do("item disruptersList_listview 1", "menu New note");
            var page = Do("type noteTitle Heel walk", "type noteContent Check arches", "tap saveNote");
            // The note's title and content appear on the step page as two lines.
            Assert.Contains("Heel walk\n    Check arches", page);
            Assert.Contains("toast: Note created", page);
            page = Do("menu New note", "type noteTitle Second", "tap saveNote");
            // A note with only a title still saves, and the same step stays open.
            Assert.StartsWith("== StepActivity: Observe Child Walking", page);
            // Reopening the step from the list still shows the note, so it was stored.
            Assert.Contains("Heel walk", Do("up", "item disruptersList_listview 1"));
        }
    }
}
