/*
 * Runs test mode. A time picker sets the allowed time, a countdown runs while checklist rows are
 * tapped, and a result is saved either by finishing or by time running out. Results are read back
 * from Test History, whose pager has a complete tab and an incomplete tab.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace pGALS.Tests
{
    /// <summary>The timed checklist, its saved result, the history's tabs and a result's detail.</summary>
    public class TestModeTests : DeviceTest
    {
        [Fact]
        public void FinishedTestShowsInCompleteTabAndDetail()
        {
            StartAtDashboard();
            Do("tap Test Mode", "set hour 1", "set minute 5", "dialog OK");
            // The pattern allows some slack in timing after 1.5 seconds.
            Assert.Matches("countdownText: 01:0[0-4]", Do("wait 1.5"));
            // Row 4 is tapped twice and toggles back off, so rows 1 and 3 stay completed.
            Assert.Contains("[1] CompletedImageView: <Icon_11>", Do("item testListView 1", "item testListView 3", "item testListView 4", "item testListView 4"));
            var detail = Do("tap finishTestButton");
            Assert.StartsWith("== TestModeResultActivity", detail);
            Assert.Equal(2, Regex.Matches(detail, "Icon_11").Count);
            Assert.Contains("[3] CompletedImageView: <Icon_11>", detail);
            // The history title carries the elapsed time, a few seconds here.
            Assert.Matches("tvTitle: completed - 00h 00m 0[1-4]s", Do("up", "tap Test History"));
            // Opening the saved result gives exactly the screen shown on finishing.
            Assert.Equal(detail, Do("item listView 0"));
        }

        [Fact]
        public void CancelStartsNoCountdown()
        {
            StartAtDashboard();
            Do("tap Test Mode", "set minute 1", "dialog Cancel");
            Assert.StartsWith("== TestModeActivity", Do("wait 1.5"));
        }

        [Fact]
        public void TimeRunningOutSavesIncompleteAndBackSavesNothing()
        {
            StartAtDashboard();
            Do("tap Test Mode", "set minute 2", "dialog OK");
            // Running out of time returns to the dashboard without finish being pressed.
            Assert.StartsWith("== NavigationDrawerActivity", Do("wait 3"));
            // Backing out of this second run saves nothing, so the history holds only one
            // incomplete result.
            Do("tap Test Mode", "set minute 1", "dialog OK", "back", "wait 2");
            Assert.Contains("No completed tests yet", Do("tap Test History"));
            // Index 1 of the history pager is the incomplete tab.
            var incomplete = Do("page viewPager 1");
            Assert.Contains("[0] tvDate", incomplete);
            Assert.DoesNotContain("[1] tvDate", incomplete);
            Assert.Contains("tvTitle: incomplete - 00h 00m 02s", incomplete);
        }
    }
}
