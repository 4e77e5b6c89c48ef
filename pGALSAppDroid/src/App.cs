/*
 * Application subclass that exposes itself through the static Current and opens a single SQLite
 * connection to pGALSDB.db3 in the personal folder on first use. The first use of Database wraps
 * that connection in a DatabaseObject. At startup it sets the prompt timing and reminder settings
 * of the shared AndroidPlaystoreAudit instance, which NavigationDrawerActivity later runs.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using pGALS.App.Resource.DAL.Abstract;
using pGALS.App.Shared.DAL.Concrete;
using SQLite;
using System;
using AuditApp.Android;

namespace pGALS.App.Droid
{
    [Application]
    public class App : Application
    {
        public static App Current { get; set; }

        /// <summary>
        /// Created on first access and then reused; it wraps the same cached Connection.
        /// </summary>
        public IDatabaseObject Database => _database ?? (_database = new DatabaseObject(Connection, true));

        public SQLiteConnection Connection
        {
            get
            {
                // The connection is opened on first access and cached for the life of the process.
                if(_connection == null)
                {
                    var documents = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.Personal);
                    var fileName = "pGALSDB.db3";
                    var path = global::System.IO.Path.Combine(documents, fileName);
                    _connection = new SQLiteConnection(path, true);
                }
                return _connection;
            }
        }

        private IDatabaseObject _database;
        private SQLiteConnection _connection;

        public App(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
            // Set in the constructor so Current is already available when OnCreate and the
            // activities run.
            Current = this;
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // TimeSpan(0, 0, 10) is ten seconds and TimeSpan(2, 0, 0) below is two hours; both are
            // set before any activity calls Run.
            AndroidPlaystoreAudit.Instance.TimeUntilPrompt = new TimeSpan(0, 0, 10);
            AndroidPlaystoreAudit.Instance.UsesUntilPrompt = 3;
            AndroidPlaystoreAudit.Instance.RemindLaterButtonText = GetString(Resource.String.remind_me_later);
            AndroidPlaystoreAudit.Instance.RemindLaterTimeToWait = new TimeSpan(2, 0, 0);
        }


    }
}
