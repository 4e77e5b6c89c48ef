using System;
using pGALS.App.Resource.DAL.Abstract;
using SQLite;

namespace pGALS.App.Resource.Poco
{
    /// <summary>
    /// The app version each install or upgrade recorded.
    /// </summary>
    public class AppInfo : IEntityBase
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string AppVersion { get; set; }
        public DateTime InstallDate { get; set; }
    }
}
