/*
 * Pairs a dashboard menu label with its icon's drawable resource id.
 */
namespace pGALS.App.Droid.Poco
{
    public class MenuItem
    {
        public string Name { get; set; }

        public int ResourceId { get; set; }
    }
}
