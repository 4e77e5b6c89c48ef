using System;
using pGALS.App.Resource.DAL.Abstract;
using pGALS.App.Resource.Enum;
using SQLite;

namespace pGALS.App.Resource.Poco
{
    /// <summary>
    /// A practice test taken; durations are in seconds.
    /// </summary>
    public class TestResult : IEntityBase
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public DateTime TestDate { get; set; }
        public int SetDuration { get; set; }
        public int TimeTaken { get; set; }
        public TestStatus Status { get; set; }
    }
}
