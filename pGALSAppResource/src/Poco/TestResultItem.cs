using pGALS.App.Resource.DAL.Abstract;
using SQLite;

namespace pGALS.App.Resource.Poco
{
    /// <summary>
    /// The done mark of one checklist item in a test result.
    /// </summary>
    public class TestResultItem : IEntityBase
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public int TestResultId { get; set; }
        public int TestItemId { get; set; }
        public bool Completed { get; set; }
    }
}
