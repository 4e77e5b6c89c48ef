namespace pGALS.App.Shared.DAL.Concrete
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using pGALS.App.Resource.DAL.Abstract;
    using pGALS.App.Resource.InitialData;
    using pGALS.App.Resource.Poco;

    using SQLite;
    using pGALS.App.Resource.Helpers;

    /// <summary>
    /// Data Access Layer Database Object
    /// </summary>
    public class DatabaseObject : IDatabaseObject, IDisposable
    {

        #region Private Fileds
        /// <summary>
        /// Lock Object
        /// </summary>
        private static readonly object _locker = new object();
        /// <summary>
        /// SQLiteConnection Object
        /// </summary>
        private SQLiteConnection _database;

        /// <summary>
        /// Is Disposed
        /// </summary>
        private bool _disposed = false;
        #endregion Private Fileds

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseObject"/> class.
        /// </summary>
        /// <param name="conn">
        /// The connection.
        /// </param>
        /// <param name="init">
        /// The init.
        /// </param>
        public DatabaseObject(SQLiteConnection conn, bool init = false)
        {
            _database = conn;
            // With init false, the tables are assumed to exist already.
            if (init)
            {
                this.InitialiseDatabase();
            }
        }

        #endregion Ctor


        private void InitialiseDatabase()
        {
            // The lock is static, so all instances share it and initialisation is serialised
            // across them.
            lock (_locker)
            {
                // check if appinfo table needs creating
                if (!DatabaseHelper.TableExists<AppInfo>(_database))
                {
                    _database.CreateTable<AppInfo>();
                    this.SaveItem(new AppInfo() { AppVersion = global::Version.Plugin.CrossVersion.Current.Version, InstallDate = DateTime.UtcNow });
                }
                else
                {
                    // The last row is the most recent version saved. An empty table gives null and
                    // skips upgrade handling.
                    var appInfo = _database.Table<AppInfo>().ToList().LastOrDefault();
                    if (appInfo!=null)
                    {
                        // Version.Parse throws if the stored or current version string is not a
                        // valid version, so initialisation stops here.
                        Version storedVersion = Version.Parse(appInfo.AppVersion);
                        Version currentVersion = Version.Parse(global::Version.Plugin.CrossVersion.Current.Version);


                        // Upgrade handling runs only when the running version is strictly newer
                        // than the last recorded one; an equal or older version leaves every table
                        // as it is. The new AppInfo row is saved first, so the next start compares
                        // against this version.
                        if (currentVersion > storedVersion)
                        {
                            this.SaveItem(new AppInfo() { AppVersion = global::Version.Plugin.CrossVersion.Current.Version, InstallDate = DateTime.UtcNow });


                            // drop tables Step & ResourceItem
                            if (currentVersion == new Version(1, 6, 1, 6))
                            {
                                if (DatabaseHelper.TableExists<StepItemSubContent>(_database))
                                    _database.DropTable<StepItemSubContent>();

                                if (DatabaseHelper.TableExists<StepItemContent>(_database))
                                    _database.DropTable<StepItemContent>();

                                if (DatabaseHelper.TableExists<StepItem>(_database))
                                    _database.DropTable<StepItem>();                                
                            }
                            // ResourceItem is dropped on every upgrade, so the block below
                            // recreates it and reseeds it from ResourceData.
                            _database.DropTable<ResourceItem>();
                        }
                    }
                }




                // Content tables are only checked when StepItem is missing. Seeding happens only
                // on creation, so existing step rows are never refreshed.
                if (!DatabaseHelper.TableExists<StepItem>(_database))
                {
                    _database.CreateTable<StepItem>();

                    if (!DatabaseHelper.TableExists<StepItemContent>(_database))
                        _database.CreateTable<StepItemContent>();

                    if (!DatabaseHelper.TableExists<StepItemSubContent>(_database))
                        _database.CreateTable<StepItemSubContent>();

                    List<StepItem> steps = new StepItemData().Get;
                    foreach (var step in steps)
                    {
                        // The step is inserted before its contents because each content row takes
                        // step.Id as its StepId.
                        this.InsertItem(step);
                        foreach (var cont in step.Contents)
                        {
                            cont.StepId = step.Id;
                            this.SaveItem(cont);
                            foreach (var subCont in cont.Content)
                            {
                                // Same ordering one level down: the content is saved before its
                                // sub-content copies cont.Id.
                                subCont.StepContentItemId = cont.Id;
                                this.SaveItem(subCont);
                            }
                        }
                    }
                }

                if (!DatabaseHelper.TableExists<ResourceItem>(_database))
                {
                    _database.CreateTable<ResourceItem>();
                    List<ResourceItem> resources = new ResourceData().Get;
                    foreach (var resource in resources)
                    {
                        this.InsertItem(resource);
                    }
                }
                else
                {
                    // For an existing table, each seed resource is matched by Id. Missing rows are
                    // inserted and present rows are overwritten. Rows not in the seed list stay.
                    List<ResourceItem> resources = new ResourceData().Get;
                    foreach (var resource in resources)
                    {
                        if (this.GetItem<ResourceItem>(resource.Id) == null)
                        {
                            this.InsertItem(resource);
                        }
                        else
                        {
                            this.SaveItem(resource);
                        }
                    }
                }


                // Test data is seeded only when the table is created. Unlike resources, it is not
                // refreshed later.
                if (!DatabaseHelper.TableExists<TestItem>(_database))
                {
                    _database.CreateTable<TestItem>();
                    List<TestItem> tests = new TestData().Get;
                    foreach (var test in tests)
                    {
                        this.InsertItem(test);
                    }
                }

                if (!DatabaseHelper.TableExists<TestResult>(_database))
                {
                    _database.CreateTable<TestResult>();
                }

                if (!DatabaseHelper.TableExists<TestResultItem>(_database))
                {
                    _database.CreateTable<TestResultItem>();
                }

                // note items are created when required not initialised
                if (!DatabaseHelper.TableExists<Note>(_database))
                {
                    _database.CreateTable<Note>();
                }
            }
        }


        /// <summary>
        /// Gets items based on an optional predicate
        /// </summary>
        /// <param name="predicate">
        /// predicate to use for filtering data
        /// </param>
        /// <typeparam name="T">
        /// POCO type
        /// </typeparam>
        /// <returns>
        /// List of POCO object based on type
        /// </returns>
        public IEnumerable<T> FindItems<T>(System.Linq.Expressions.Expression<Func<T, bool>> predicate = null) where T : IEntityBase, new()
        {
            lock (_locker)
            {
                // ToList runs the query while the lock is still held; no predicate gives every row.
                return (predicate == null ? _database.Table<T>() : _database.Table<T>().Where(predicate)).ToList();
            }
        }

        /// <summary>
        /// Gets an item based on an optional predicate
        /// </summary>
        /// <param name="predicate">
        /// predicate to use for filtering data
        /// </param>
        /// <typeparam name="T">
        /// POCO type
        /// </typeparam>
        /// <returns>
        /// A POCO object based on type
        /// </returns>
        public T FindItem<T>(Func<T, bool> predicate = null) where T : IEntityBase, new()
        {
            lock (_locker)
            {
                // The first match when more than one row matches; no predicate gives the first row.
                return predicate == null ? _database.Table<T>().FirstOrDefault() : _database.Table<T>().FirstOrDefault<T>(predicate);
            }
        }

        /// <summary>
        /// Gets all items 
        /// </summary>
        /// <typeparam name="T">
        /// POCO Type
        /// </typeparam>
        /// <returns>
        /// IEnumerable<POCO Type> object
        /// </returns>
        public IEnumerable<T> GetItems<T>() where T : IEntityBase, new()
        {
            lock (_locker)
            {
                // ToList runs the query while the lock is still held.
                return _database.Table<T>().ToList();
            }
        }

        /// <summary>
        /// Gets item based on id
        /// </summary>
        /// <typeparam name="T">
        /// POCO type
        /// </typeparam>
        /// <param name="id">
        /// Unique id of resource
        /// </param>
        /// <returns>
        /// POCO type object based on type and id
        /// </returns>
        public T GetItem<T>(int id) where T : IEntityBase, new()
        {
            lock (_locker)
            {
                // Returns default (null for reference types) when no row has this id. The resource
                // refresh above relies on this.
                return _database.Table<T>().FirstOrDefault(x => x.Id == id);
            }
        }

        /// <summary>
        /// Gets the first database item
        /// </summary>
        /// <typeparam name="T">
        /// POCO Type object
        /// </typeparam>
        /// <returns>
        /// POCO Type object
        /// </returns>
        public T GetFirst<T>() where T : IEntityBase, new()
        {
            lock (_locker)
            {
                return _database.Table<T>().FirstOrDefault();
            }
        }

        /// <summary>
        /// Saves an item
        /// </summary>
        /// <param name="item">
        /// POCO Object
        /// </param>
        /// <typeparam name="T">
        /// POCO Type
        /// </typeparam>
        /// <returns>
        /// Id of POCO object
        /// </returns>
        public int SaveItem<T>(T item) where T : IEntityBase
        {
            lock (_locker)
            {
                // An Id of 0 marks a new item and is inserted. Any other Id is treated as an
                // existing row and updated.
                if (item.Id != 0)
                {
                    _database.Update(item);
                    return item.Id;
                }
                else
                {
                    // Insert sets the new auto-increment Id on the item.
                    _database.Insert(item);
                    return item.Id;
                }
            }
        }

        /// <summary>
        /// Insert an item
        /// </summary>
        /// <param name="item">
        /// POCO Object
        /// </param>
        /// <typeparam name="T">
        /// POCO Type
        /// </typeparam>
        /// <returns>
        /// Id of POCO object
        /// </returns>
        public int InsertItem<T>(T item) where T : IEntityBase
        {
            lock (_locker)
            {
                _database.Insert(item);
                return item.Id;
            }
        }


        /// <summary>
        /// Deletes a POCO Object
        /// </summary>
        /// <param name="id">
        /// POCO Object Id
        /// </param>
        /// <typeparam name="T">
        /// POCO Type
        /// </typeparam>
        /// <returns>
        /// A count of deleted POCO Objects
        /// </returns>
        public int DeleteItem<T>(int id) where T : IEntityBase, new()
        {
            lock (_locker)
            {
                return _database.Delete<T>(id);
            }
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls do nothing after the first.
            if (_disposed)
            {
                return;
            }

            if (disposing)
            {
                if (_database != null)
                {
                    _database.Close();
                    _database.Dispose();
                }

                _database = null;
            }

            _disposed = true;
        }
    }
}
