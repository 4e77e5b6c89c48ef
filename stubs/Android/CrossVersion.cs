// Stand-in for the Xam.Plugin.Version plug-in: the version of the running app, read from its manifest.
namespace Version.Plugin
{
    public interface IVersion
    {
        string Version { get; }
    }

    public static class CrossVersion
    {
        public static IVersion Current { get; } = new ManifestVersion();

        private class ManifestVersion : IVersion
        {
            public string Version => (string)AndroidHost.Res.Manifest.Attribute(AndroidHost.Res.A + "versionName");
        }
    }
}
