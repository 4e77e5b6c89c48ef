using System;
using pGALS.App.Resource.DAL.Abstract;
using SQLite;

namespace pGALS.App.Resource.Poco
{
    /// <summary>
    /// A user's note, optionally linked to a step.
    /// </summary>
    public class Note : IEntityBase
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public DateTime Date { get; set; }
        public int? StepId { get; set; }
    }
}
