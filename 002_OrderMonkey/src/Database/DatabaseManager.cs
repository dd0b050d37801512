using System;

namespace OrderMonkey.Database
{
    /// <summary>
    /// Holds the database accessor that the program works through: the server database, or the
    /// local database when working offline
    /// </summary>
    public class DatabaseManager
    {
        private static DatabaseManager mInstance = null;

        /// <summary>
        /// The one DatabaseManager of the program
        /// </summary>
        public static DatabaseManager Instance
        {
            get
            {
                if (mInstance == null)
                    mInstance = new DatabaseManager();
                return mInstance;
            }
        }

        /// <summary>
        /// The database in use
        /// </summary>
        public DatabaseAccessor DBInstance
        {
            get { throw new NotImplementedException(); } // Database layer on MariaDB: DatabaseManager and the DatabaseAccessor implementation
        }

        /// <summary>
        /// Opens the server database, or the local one when offline; false when the program should
        /// quit
        /// </summary>
        public bool Initialize(bool offline)
        {
            throw new NotImplementedException(); // Database layer on MariaDB: DatabaseManager and the DatabaseAccessor implementation
        }

        /// <summary>
        /// Releases the database so that Initialize can open it again
        /// </summary>
        public void Terminate()
        {
            throw new NotImplementedException(); // Database layer on MariaDB: DatabaseManager and the DatabaseAccessor implementation
        }
    }
}
