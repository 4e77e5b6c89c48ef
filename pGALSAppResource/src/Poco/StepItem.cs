using System.Collections.Generic;
using pGALS.App.Resource.DAL.Abstract;
using SQLite;

namespace pGALS.App.Resource.Poco
{
    /// <summary>
    /// One step of the screening guide; seeded with fixed ids.
    /// </summary>
    public class StepItem : IEntityBase
    {
        [PrimaryKey]
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public string ImageName { get; set; }
        public int Order { get; set; }

        [Ignore]
        public List<StepItemContent> Contents { get; set; }
    }
}
