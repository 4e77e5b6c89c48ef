using System;
using System.IO;
using AndroidHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace pGALS.Tests
{
    /// <summary>Each test starts the app on a new device with an empty data folder.</summary>
    public abstract class DeviceTest : IDisposable
    {
        protected readonly string DataDir = Path.Combine(Path.GetTempPath(), "pgals-test-" + Guid.NewGuid().ToString("N"));
        protected Device Device;
        protected string Screen;

        protected string Start()
        {
            Device = new Device(typeof(pGALS.App.Droid.App).Assembly, DataDir);
            return Screen = Device.Start();
        }

        /// <summary>Runs the commands in turn and returns the last screen.</summary>
        protected string Do(params string[] commands)
        {
            foreach (var command in commands) Screen = Device.Do(command);
            return Screen;
        }

        /// <summary>Starts the app and goes on to the dashboard.</summary>
        protected string StartAtDashboard()
        {
            Start();
            return Do("tap ContinueToDashboardButton");
        }

        public void Dispose()
        {
            App.Droid.App.Current?.Connection.Close();
            foreach (var dir in new[] { DataDir, DataDir + "-external" })
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }
    }
}
