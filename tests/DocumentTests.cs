/*
 * Drives the app from the dashboard into each document list and checks its row count and header;
 * tapping position 0 leaves the screen unchanged, position 3 hands the viewer a content URI for
 * the expected PDF, and with no viewer installed a tap shows a toast.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace pGALS.Tests
{
    /// <summary>The document lists, and a tap that opens the PDF in the viewer.</summary>
    public class DocumentTests : DeviceTest
    {
        [Theory]
        [InlineData("Resources", "resourcesActivity_listview", 9, "HelpHeader_Title: Resources", "pgals_manoeuvres.pdf")]
        [InlineData("Top Tips", "resourcesActivity_listview", 6, "HelpHeader_Title: Top Tips", "performing_pgals.pdf")]
        [InlineData("Translations", "ResourceListView", 24, "StatusText: Useful links", "pGALS_Manoeuvres_Afrikaans.pdf")]
        public void ListTapOpensThePdfInTheViewer(string cell, string list, int count, string header, string file)
        {
            StartAtDashboard();
            var screen = Do("tap " + cell);
            // Each row is expected to show one ResourceIcon right after a closing bracket.
            Assert.Equal(count, Regex.Matches(screen, @"\] ResourceIcon").Count);
            Assert.Contains(header, screen);
            Assert.Equal(screen, Do($"item {list} 0"));
            Assert.Matches(@$"pdf viewer: content://pgals\.app\.droid\.fileprovider/\w+/{Regex.Escape(file)} \(\d+ bytes\)", Do($"item {list} 3"));
        }

        [Fact]
        public void WithoutAViewerATapShowsTheToast()
        {
            StartAtDashboard();
            Device.PdfViewerInstalled = false;
            Assert.Contains("toast: No application found on device to open this file", Do("tap Top Tips", "item resourcesActivity_listview 4"));
        }
    }
}
