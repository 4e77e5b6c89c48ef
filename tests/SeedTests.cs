/*
 * Builds DatabaseObject directly on a SQLite file in DataDir and checks the seeded row counts per
 * table. Constructing a second DatabaseObject on the same connection stands in for a later start.
 * When the stored AppInfo version matches, nothing is added and user edits stay. When the stored
 * version is older, steps and resources are seeded again and a new AppInfo row is appended.
 */
using System.IO;
using System.Linq;
using pGALS.App.Resource.Poco;
using pGALS.App.Shared.DAL.Concrete;
using SQLite;
using Xunit;

namespace pGALS.Tests
{
    /// <summary>Opening the database seeds it once, and again after an upgrade.</summary>
    public class SeedTests : DeviceTest
    {
        private SQLiteConnection Open()
        {
            Directory.CreateDirectory(DataDir);
            return new SQLiteConnection(Path.Combine(DataDir, "seed.db3"), true);
        }

        /// <summary>
        /// Exact counts mean a seed that ran twice and added rows would fail here. It also requires
        /// a resource row with id -10.
        /// </summary>
        private static void AssertSeeded(SQLiteConnection conn)
        {
            Assert.Equal(17, conn.Table<StepItem>().Count());
            Assert.Equal(67, conn.Table<StepItemContent>().Count());
            Assert.Equal(189, conn.Table<StepItemSubContent>().Count());
            Assert.Equal(39, conn.Table<ResourceItem>().Count());
            Assert.Equal(50, conn.Table<TestItem>().Count());
            Assert.NotNull(conn.Find<ResourceItem>(-10));
        }

        [Fact]
        public void FirstStartSeedsEveryTableAndLinksContents()
        {
            using var conn = Open();
            var db = new DatabaseObject(conn, true);
            AssertSeeded(conn);
            Assert.Equal("1.6.1.6", conn.Table<AppInfo>().Single().AppVersion);
            var gait = db.GetItem<StepItem>(2);
            // Contents link to steps through StepId, and sub-contents link to contents through
            // StepContentItemId; this walks both links from step 2.
            var first = db.FindItems<StepItemContent>(o => o.StepId == gait.Id).First();
            Assert.Equal("Screening Manoeuvres", first.ContentHeading);
            Assert.Equal(4, db.FindItems<StepItemSubContent>(o => o.StepContentItemId == first.Id).Count());
        }

        [Fact]
        public void SecondStartAddsNothingAndKeepsUserChanges()
        {
            using var conn = Open();
            var db = new DatabaseObject(conn, true);
            var step = db.GetItem<StepItem>(1);
            step.Order = 9;
            db.SaveItem(step);
            // Constructing again on the same connection, with the version unchanged, acts as a
            // restart.
            new DatabaseObject(conn, true);
            AssertSeeded(conn);
            Assert.Single(conn.Table<AppInfo>());
            // Order 9 outlives the restart, so seeding leaves steps alone when the version
            // matches.
            Assert.Equal(9, conn.Find<StepItem>(1).Order);
        }

        [Fact]
        public void OlderStoredVersionReseedsStepsAndResources()
        {
            using var conn = Open();
            var db = new DatabaseObject(conn, true);
            // Raw SQL lowers the stored version behind DatabaseObject's back. Order is quoted
            // because it is an SQL keyword.
            conn.Execute("UPDATE AppInfo SET AppVersion = ?", "1.5.0.0");
            conn.Execute("UPDATE StepItem SET \"Order\" = ? WHERE Id = ?", 9, 1);
            conn.Execute("DELETE FROM ResourceItem WHERE Id = ?", 2);
            new DatabaseObject(conn, true);
            AssertSeeded(conn);
            // Order is back to 1, and the counts show that deleted resource 2 has returned, so the
            // older version caused a reseed.
            Assert.Equal(1, conn.Find<StepItem>(1).Order);
            // The old AppInfo row is kept, and the current version is added after it.
            Assert.Equal(new[] { "1.5.0.0", "1.6.1.6" }, conn.Table<AppInfo>().ToList().Select(a => a.AppVersion));
        }

        [Fact]
        public void DisposingOneDatabaseObjectLeavesOthersWorking()
        {
            using var conn = Open();
            // Another DatabaseObject on a separate file is disposed first; seeding on conn
            // afterwards must still succeed.
            new DatabaseObject(new SQLiteConnection(Path.Combine(DataDir, "other.db3"), true)).Dispose();
            new DatabaseObject(conn, true);
            AssertSeeded(conn);
        }
    }
}
