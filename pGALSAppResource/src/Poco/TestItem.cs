using pGALS.App.Resource.DAL.Abstract;
using SQLite;

namespace pGALS.App.Resource.Poco
{
    /// <summary>
    /// One line of the practice test checklist; Completed is the mark of the running test only.
    /// </summary>
    public class TestItem : IEntityBase
    {
        [PrimaryKey]
        public int Id { get; set; }
        public int Order { get; set; }
        public string Category { get; set; }
        public string Content { get; set; }

        [Ignore]
        public bool Completed { get; set; }
    }
}
