namespace pGALS.App.Resource
{
    /// <summary>
    /// Web addresses the app hands to the browser.
    /// </summary>
    public static class Settings
    {
        public const string PmmWebsiteUrl = "http://www.pmmonline.org";
        public const string ArWebsiteUrl = "https://www.example.org/ar";
        public const string BmWebsiteUrl = "https://www.example.org/bm";
        public const string PelnonoWebsite = "https://www.example.org/pelnono";
    }
}
