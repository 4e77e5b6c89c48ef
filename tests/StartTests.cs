/*
 * Exercises app start and navigation. Start covers a launch that shows the intro, and
 * StartAtDashboard covers one that lands on the dashboard. Theory rows pair a tapped label with
 * the activity name that the returned screen must begin with. Actions that leave the app show up
 * as text, such as browser lines and bracketed dialog buttons. Expected URLs come from Settings,
 * so the tests follow its values.
 */
using pGALS.App.Resource;
using Xunit;

namespace pGALS.Tests
{
    /// <summary>Start, dashboard, drawer, website, About and the rating prompt.</summary>
    public class StartTests : DeviceTest
    {
        [Fact]
        public void IntroContinuesToDashboardAndBackLeavesTheApp()
        {
            Assert.StartsWith("== IntroActivity", Start());
            Assert.StartsWith("== NavigationDrawerActivity: Dashboard", Do("tap Continue"));
            // Back on the dashboard leaves the app rather than returning to the intro.
            Assert.Contains("the app is closed", Do("back"));
        }

        [Theory]
        [InlineData("pGALS Steps", "StepListActivity")]
        [InlineData("Test Mode", "TestModeActivity")]
        [InlineData("Test History", "TestHistoryActivity")]
        [InlineData("Top Tips", "TipsActivity")]
        [InlineData("Resources", "ResourcesActivity")]
        [InlineData("Translations", "TranslationsActivity")]
        public void EachDashboardCellOpensItsScreen(string cell, string screen)
        {
            StartAtDashboard();
            Assert.StartsWith("== " + screen, Do("tap " + cell));
            // Up from each of these screens returns to the dashboard.
            Assert.StartsWith("== NavigationDrawerActivity: Dashboard", Do("up"));
        }

        [Theory]
        [InlineData("Test Mode", "TestModeActivity")]
        [InlineData("Notes", "NoteListActivity")]
        [InlineData("Preferences", "StepsInformationActivity")]
        public void EachDrawerEntryOpensItsScreen(string entry, string screen)
        {
            StartAtDashboard();
            // Up on the dashboard opens the drawer, which shows as a section in the screen text.
            Assert.Contains("drawer:", Do("up"));
            Assert.StartsWith("== " + screen, Do("tap " + entry));
            // Backing out of the opened screen must not leave the drawer showing.
            Assert.DoesNotContain("drawer:", Do("back", "back"));
        }

        [Fact]
        public void WebsiteButtonAsksBeforeLeaving()
        {
            StartAtDashboard();
            // Dialog buttons are listed in brackets; leaving for the website needs a choice.
            Assert.Contains("[Leave] [Back]", Do("tap btnWebUrl"));
            // Back closes the dialog without opening the browser.
            Assert.DoesNotContain("dialog:", Do("dialog Back"));
            Do("tap btnWebUrl");
            Assert.Contains("browser: " + Settings.PelnonoWebsite, Do("dialog Leave"));
        }

        [Fact]
        public void AboutShowsLinksAndPartnerSites()
        {
            StartAtDashboard();
            var about = Do("menu About");
            Assert.StartsWith("== AboutActivity", about);
            // Each line must have link text followed by its target in angle brackets.
            Assert.Matches("contactQuestion: .+ <.+>", about);
            Assert.Matches("websiteInfo: .+ <.+>", about);
            Assert.Matches("copyrightInfo: .+ <.+>", about);
            Assert.Contains("browser: " + Settings.PmmWebsiteUrl, Do("tap PmmImage"));
            Assert.Contains("browser: " + Settings.ArWebsiteUrl, Do("tap ArImage"));
            Assert.Contains("browser: " + Settings.BmWebsiteUrl, Do("tap BmImage"));
            Assert.StartsWith("== NavigationDrawerActivity", Do("tap closeActivityButton"));
        }

        [Fact]
        public void RatingPromptAfterThreeStartsAndTenSeconds()
        {
            // The ten-second wait comes after the first start. The second start is past the wait
            // but is one start short. The third meets both conditions.
            Assert.DoesNotContain("Rate this app", StartAtDashboard());
            Do("wait 10");
            Assert.DoesNotContain("Rate this app", StartAtDashboard());
            var third = StartAtDashboard();
            Assert.Contains("Rate this app", third);
            Assert.Contains("[Remind me later]", third);
            // With no app store available, Rate now shows a toast, and the prompt does not return
            // on later starts.
            Assert.Contains("toast: Cannot find appstore", Do("dialog Rate now"));
            Assert.DoesNotContain("Rate this app", StartAtDashboard());
        }
    }
}
