/*
 * Drives the notes screens through scripted steps and checks the screen text that Do returns after
 * each batch. OpenNotes reaches the list from the dashboard, and AddNote fills the editor from the
 * list's New note menu and saves, so in each test AddNote runs after the list is open. The tests
 * cover list order, a note tied to a step, editing, a confirmed delete, leaving without saving,
 * and an untitled note being refused.
 */
using Xunit;

namespace pGALS.Tests
{
    /// <summary>The notes list, new, edit, delete, and an empty title refused.</summary>
    public class NoteTests : DeviceTest
    {
        private string OpenNotes()
        {
            StartAtDashboard();
            // Up on the dashboard opens the drawer, and the Notes entry is tapped there.
            return Do("up", "tap Notes");
        }

        /// <summary>
        /// Only the text from the last step, the save, is returned: the screen shown once the note
        /// is stored.
        /// </summary>
        private string AddNote(string title, string content) =>
            Do("menu New note", "type noteTitle " + title, "type noteContent " + content, "tap saveNote");

        [Fact]
        public void NewNotesListNewestFirstAndEmptyTitleIsRefused()
        {
            var list = OpenNotes();
            Assert.StartsWith("== NoteListActivity: Notes", list);
            Assert.Contains("StepInfoText: Quick Notes", list);
            Assert.Contains("EmptyTextView", list);
            // Saving with no title typed keeps the editor open and shows a toast instead of going
            // back to the list.
            var refused = Do("menu New note", "tap saveNote");
            Assert.StartsWith("== NoteActivity: New note", refused);
            Assert.Contains("toast: Please enter a title", refused);
            // Leaves the refused editor so that AddNote starts from the list.
            Do("up");
            AddNote("First", "one");
            list = AddNote("Second", "two");
            Assert.Contains("toast: Note created", list);
            // One expected string spans the line break, so Second at index 2 directly followed by
            // First at index 3 proves the newest note comes first.
            Assert.Contains("[2] tvTitle: Second | tvContent: two\n    [3] tvTitle: First", list);
            Assert.DoesNotContain("EmptyTextView", list);
            Assert.DoesNotContain("tvStepTitle", list);
        }

        [Fact]
        public void NoteFromAStepShowsTheStepTitle()
        {
            StartAtDashboard();
            // Row 1 of the step list is Observe Child Walking, so the note saved there belongs to
            // that step.
            Do("tap pGALS Steps", "item disruptersList_listview 1", "menu New note", "type noteTitle Gait", "tap saveNote");
            // After saving, the step page is shown; three ups go back to the step list, then the
            // dashboard, then open the drawer.
            Assert.Contains("tvTitle: Gait | tvStepTitle: Observe Child Walking", Do("up", "up", "up", "tap Notes"));
        }

        [Fact]
        public void EditKeepsDateAndDeleteAsksFirst()
        {
            OpenNotes();
            AddNote("First", "one");
            AddNote("Second", "two");
            // Index 3 is First, the older note, given the newest-first order.
            var edit = Do("item ListView 3");
            Assert.StartsWith("== NoteActivity: Edit note", edit);
            Assert.Contains("noteTitle: [First]", edit);
            var list = Do("type noteContent changed", "tap saveNote");
            Assert.Contains("toast: Note updated", list);
            // First stays at index 3 after the edit, so updating does not move it ahead of the
            // newer note.
            Assert.Contains("[3] tvTitle: First | tvContent: changed", list);
            Do("item ListView 2", "menu Delete");
            // Cancelling the confirmation leaves the editor open on the same note.
            Assert.StartsWith("== NoteActivity: Edit note", Do("dialog Cancel"));
            list = Do("menu Delete", "dialog Delete");
            Assert.Contains("toast: Note deleted", list);
            Assert.DoesNotContain("Second", list);
            // Up after typing a new title returns to the list without saving, so First keeps its
            // title.
            Assert.StartsWith("== NoteListActivity", Do("item ListView 2", "type noteTitle Unsaved", "up"));
            Assert.Contains("tvTitle: First", Screen);
        }
    }
}
