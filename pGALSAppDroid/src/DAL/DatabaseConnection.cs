/*
 * Each read of GetConnection opens a new SQLite connection to pGALSDB.db3, in a Library folder one
 * level above the user's documents folder.
 */
using System;
using System.IO;
using SQLite;

namespace pGALS.App.Droid.DAL
{
    public class DatabaseConnection
    {
        public SQLiteConnection GetConnection
        {
            get
            {
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "..", "Library");

                var destination = Path.Combine(path, "pGALSDB.db3");

                return new SQLiteConnection(destination, true);
            }
        }
    }
}
