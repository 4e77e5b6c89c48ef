/*
 * Static helpers for SQLite storage. One checks whether a table named after a type exists, and the
 * other advances a counter held by the caller to hand out ids.
 */
using System.Linq.Expressions;
using System.Security;
using pGALS.App.Resource.DAL;
using SQLite;

namespace pGALS.App.Resource.Helpers
{
    public static class DatabaseHelper
    {
        public static bool TableExists<T>(this SQLiteConnection conn)
        {
            // Matches only a table whose name is exactly the class's simple name. When no row
            // matches, the result is null and the method returns false.
            var q = conn.CreateCommand("SELECT name FROM sqlite_master WHERE type='table' AND name=?", typeof(T).Name);
            var result = q.ExecuteScalar<string>();
            return result != null;
        }

/// <summary>
/// Returns the next available Id (id incremented)
/// </summary>
/// <param name="id"></param>
/// <returns></returns>
        public static int NewId(ref int id)
        {
            // The caller's variable is changed through ref, so with id at 5 the caller's variable
            // becomes 6 and 6 is returned.
            id = id + 1;
            return id;
        }
    }
}
