using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using OrderMonkey.Database;
using Xunit;

namespace OrderMonkey.Tests
{
    /// <summary>
    /// Base class of the test classes that use the database. It points the Context connection
    /// settings (Server* and Local*) at the test server (127.0.0.1, port from OM_DB_PORT, user
    /// ordermonkey), gives each test class its own fresh server and local databases (unique
    /// names, dropped when the next class starts and at the end of the run) and initializes
    /// DatabaseManager.Instance online, so DBInstance works in every test.
    ///
    /// DatabaseManager is a singleton while xunit runs test classes in parallel: put
    /// [Collection("Database")] on every class that derives from this one, so those classes run
    /// one after another.
    /// </summary>
    public abstract class DatabaseFixture
    {
        private static Type mCurrentClass = null;
        private static List<string> mDatabases = new List<string>();

        /// <summary>
        /// The name of this class's server database
        /// </summary>
        protected static string ServerDatabase;

        /// <summary>
        /// The name of this class's local database
        /// </summary>
        protected static string LocalDatabase;

        /// <summary>
        /// The port of the test server
        /// </summary>
        public static int Port
        {
            get { return int.Parse(Environment.GetEnvironmentVariable("OM_DB_PORT") ?? "3306"); }
        }

        protected DatabaseFixture()
        {
            if (mCurrentClass == GetType() && DatabaseManager.Instance.DBInstance != null)
                return;
            DatabaseManager.Instance.Terminate();
            DropDatabases();
            mCurrentClass = GetType();
            string suffix = "_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string name = GetType().Name.ToLower();
            if (name.Length > 40)
                name = name.Substring(0, 40);
            ServerDatabase = "omtest_" + name + suffix;
            LocalDatabase = "omtest_" + name + "_local" + suffix;
            mDatabases.Add(ServerDatabase);
            mDatabases.Add(LocalDatabase);
            PointSettingsAt(ServerDatabase, LocalDatabase);
            if (!DatabaseManager.Instance.Initialize(false))
                throw new Exception("The test database could not be opened");
        }

        /// <summary>
        /// The database in use
        /// </summary>
        protected DatabaseAccessor DB
        {
            get { return DatabaseManager.Instance.DBInstance; }
        }

        /// <summary>
        /// Points the Context connection settings at the test server and these databases
        /// </summary>
        public static void PointSettingsAt(string serverDatabase, string localDatabase)
        {
            foreach (string prefix in new string[] { "Server", "Local" })
            {
                Context.Instance.AddValue(prefix + "Host", "127.0.0.1");
                Context.Instance.AddValue(prefix + "Port", Port.ToString());
                Context.Instance.AddValue(prefix + "User", "ordermonkey");
                Context.Instance.AddValue(prefix + "Password", "ordermonkey");
            }
            Context.Instance.AddValue("ServerDatabase", serverDatabase);
            Context.Instance.AddValue("LocalDatabase", localDatabase);
        }

        /// <summary>
        /// Drops every database the tests made so far
        /// </summary>
        public static void DropDatabases()
        {
            if (mDatabases.Count == 0)
                return;
            using (MySqlConnection conn = new MySqlConnection("Server=127.0.0.1;Port=" + Port + ";User ID=ordermonkey;Password=ordermonkey"))
            {
                conn.Open();
                foreach (string database in mDatabases)
                    new MySqlCommand("DROP DATABASE IF EXISTS `" + database + "`", conn).ExecuteNonQuery();
            }
            mDatabases.Clear();
        }

        /// <summary>
        /// Releases the database and drops the test databases at the end of the collection
        /// </summary>
        public class Cleanup : IDisposable
        {
            public void Dispose()
            {
                DatabaseManager.Instance.Terminate();
                DropDatabases();
                mCurrentClass = null;
            }
        }
    }

    /// <summary>
    /// The test classes that use the database (DatabaseManager is one per process): they run one
    /// after another, never in parallel
    /// </summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture.Cleanup>
    {
    }
}
