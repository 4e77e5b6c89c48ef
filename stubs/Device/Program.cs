// Stand-in device console: starts the app on the stand-in Android host and takes the device
// commands of the README, one a line, printing the screen after each.
using System;
using System.IO;
using AndroidHost;

var dataDir = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "pgals-device");
var device = new Device(typeof(pGALS.App.Droid.App).Assembly, dataDir);
Console.WriteLine(device.Start());
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    if (line.Trim().Length == 0) continue;
    try
    {
        Console.WriteLine(device.Do(line));
    }
    catch (Exception e)
    {
        Console.WriteLine($"error: {e.GetBaseException().Message}");
    }
}
