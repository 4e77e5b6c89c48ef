/*
 * Checks the step reordering screen, which is reached from the drawer's Preferences entry through
 * an information screen. The drag test reads the saved order both from the screen and straight
 * from the app database, then reopens the screen to show that the order lasts.
 */
using System.Linq;
using pGALS.App.Resource.Poco;
using Xunit;

namespace pGALS.Tests
{
    /// <summary>The information screen, dragging steps, the saved order, a tap opens the step.</summary>
    public class ReorderTests : DeviceTest
    {
        private string OpenReorder()
        {
            StartAtDashboard();
            var info = Do("up", "tap Preferences");
            Assert.StartsWith("== StepsInformationActivity", info);
            // Closing the information screen leads to the reorder list, and that list's text is
            // returned.
            return Do("tap closeActivityButton");
        }

        [Fact]
        public void DraggedOrderIsSavedAfterTwoSeconds()
        {
            var list = OpenReorder();
            Assert.StartsWith("== ReOrderListActivity", list);
            Assert.Contains("[0] tvStepNumber: 1 | IntroStepTitle: Step order", list);
            Assert.Contains("[1] ivImage: <spine_stand_straight_and_tall.jpg> | tvCategory: General Observation | tvTitle: General Observation", list);
            // Moves row 3 to the top. The header keeps row 0, so the moved step becomes row 1.
            var dragged = Do("drag ListView 3 0");
            Assert.Contains("vibrate: 50 ms", dragged);
            Assert.Contains("[0] tvStepNumber: 1", dragged);
            Assert.Contains("[1] ivImage: <arms_observe_hand_straight.jpg>", dragged);
            // No toast appears right after the drag; the 2.5-second wait covers the delayed save.
            Assert.DoesNotContain("toast", dragged);
            Assert.Contains("toast: New order saved", Do("wait 2.5"));
            var order = App.Droid.App.Current.Database.GetItems<StepItem>().OrderBy(s => s.Order).Select(s => s.Id).Take(4);
            // Step 3 now sorts ahead of steps 1 and 2, which matches the drag.
            Assert.Equal(new[] { 3, 1, 2, 4 }, order);
            Do("up", "up", "tap Preferences", "tap closeActivityButton");
            Assert.Contains("[1] ivImage: <arms_observe_hand_straight.jpg>", Screen);
        }

        [Fact]
        public void TapOpensThatStep()
        {
            OpenReorder();
            // Row 2 is the second step because row 0 is the header.
            Assert.StartsWith("== StepActivity: Observe Child Walking", Do("item ListView 2"));
        }
    }
}
