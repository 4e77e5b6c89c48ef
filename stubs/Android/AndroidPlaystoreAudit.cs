// Stand-in for the AuditApp rating-prompt plug-in: counts uses and time, shows its prompt, and, as
// the device has no app store, raises AppStoreNotFound when the user chooses to rate.
using System;
using System.IO;
using Android.App;
using Android.Content;

namespace AuditApp.Android
{
    public class AndroidPlaystoreAudit
    {
        public static AndroidPlaystoreAudit Instance { get; internal set; } = new AndroidPlaystoreAudit();

        public TimeSpan TimeUntilPrompt { get; set; }
        public int UsesUntilPrompt { get; set; }
        public string RemindLaterButtonText { get; set; } = "Remind me later";
        public TimeSpan RemindLaterTimeToWait { get; set; }

        public event EventHandler AppStoreNotFound;

        // First use, uses, not before, done: kept in the app's private folder.
        private static string StateFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "playstore_audit");

        /// <summary>Counts a use and shows the prompt once enough uses and time have passed.</summary>
        public void Run(Activity activity)
        {
            var now = DateTime.UtcNow.Ticks;
            var state = File.Exists(StateFile) ? Array.ConvertAll(File.ReadAllText(StateFile).Split(' '), long.Parse) : new[] { now, 0, 0, 0 };
            state[1]++;
            Save(state);
            if (state[3] != 0 || state[1] < UsesUntilPrompt || now - state[0] < TimeUntilPrompt.Ticks || now < state[2]) return;

            var dialog = new AlertDialog(activity);
            dialog.SetTitle("Rate this app");
            dialog.Message = "If you enjoy using this app, please take a moment to rate it.";
            dialog.Buttons.Add(("Rate now", -1, (s, e) =>
            {
                state[3] = 1;
                Save(state);
                AppStoreNotFound?.Invoke(this, EventArgs.Empty);
            }));
            dialog.Buttons.Add((RemindLaterButtonText, -3, (s, e) =>
            {
                state[2] = DateTime.UtcNow.Add(RemindLaterTimeToWait).Ticks;
                Save(state);
            }));
            dialog.Buttons.Add(("No, thanks", -2, (s, e) =>
            {
                state[3] = 1;
                Save(state);
            }));
            dialog.Show();
        }

        private static void Save(long[] state) => File.WriteAllText(StateFile, string.Join(" ", state));
    }
}
