/*
 * A title and subtitle pair whose Id comes from a shared static counter, so items get ids 0, 1, 2
 * in the order they are created.
 */
namespace pGALS.App.Droid.Poco
{
    public class ListDataItem
    {
        public long Id { get; set; }

        public string Title { get; set; }

        public string SubTitle { get; set; }

        public static long NextId = 0;

        public ListDataItem(string heading, string subHeading)
        {
            Title = heading;
            SubTitle = subHeading;
            Id = NextId++;
        }
    }
}
