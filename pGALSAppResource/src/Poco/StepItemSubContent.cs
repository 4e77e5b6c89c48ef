/*
 * A line of a step block stored as a table row. The three-argument constructor sets Content,
 * ImageName and Url and leaves Id and StepContentItemId at 0. SQLite uses the empty constructor to
 * create rows on reads.
 */
using pGALS.App.Resource.DAL.Abstract;
using SQLite;

namespace pGALS.App.Resource.Poco
{
    /// <summary>
    /// A text, image or link line of a step block.
    /// </summary>
    public class StepItemSubContent : IEntityBase
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public int StepContentItemId { get; set; }
        public string Content { get; set; }
        public string ImageName { get; set; }
        public string Url { get; set; }

        public StepItemSubContent()
        {
        }

        public StepItemSubContent(string content, string imageName, string url)
        {
            Content = content;
            ImageName = imageName;
            Url = url;
        }
    }
}
