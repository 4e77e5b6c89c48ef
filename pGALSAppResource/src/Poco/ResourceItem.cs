using pGALS.App.Resource.DAL.Abstract;
using pGALS.App.Resource.Enum;
using SQLite;

namespace pGALS.App.Resource.Poco
{
    /// <summary>
    /// A document the app ships; seeded with fixed ids.
    /// </summary>
    public class ResourceItem : IEntityBase
    {
        [PrimaryKey]
        public int Id { get; set; }
        public string ItemName { get; set; }
        public string FileName { get; set; }
        public ResourceItemType Type { get; set; }
        public ResourceFileType FileType { get; set; }
    }
}
