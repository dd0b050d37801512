using System;
using System.Windows.Forms;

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

        private DatabaseAccessor mDBInstance = null;
        private bool mOffline = false;

        /// <summary>
        /// The database in use
        /// </summary>
        public DatabaseAccessor DBInstance
        {
            get { return mDBInstance; }
        }

        /// <summary>
        /// True while the local database is in use
        /// </summary>
        public bool Offline
        {
            get { return mOffline; }
        }

        #region Connection Settings
        /// <summary>
        /// Opens the server database named by the settings ServerHost, ServerPort, ServerUser,
        /// ServerPassword and ServerDatabase
        /// </summary>
        public static MySqlDatabaseAccessor OpenServerDatabase()
        {
            Context context = Context.Instance;
            return new MySqlDatabaseAccessor(context.GetStringValue("ServerHost", "localhost"),
                context.GetIntValue("ServerPort", 3306),
                context.GetStringValue("ServerUser", "ordermonkey"),
                context.GetStringValue("ServerPassword", "ordermonkey"),
                context.GetStringValue("ServerDatabase", "ordermonkey"));
        }

        /// <summary>
        /// Opens the local database named by the settings LocalHost, LocalPort, LocalUser,
        /// LocalPassword and LocalDatabase
        /// </summary>
        public static MySqlDatabaseAccessor OpenLocalDatabase()
        {
            Context context = Context.Instance;
            return new MySqlDatabaseAccessor(context.GetStringValue("LocalHost", "localhost"),
                context.GetIntValue("LocalPort", 3306),
                context.GetStringValue("LocalUser", "ordermonkey"),
                context.GetStringValue("LocalPassword", "ordermonkey"),
                context.GetStringValue("LocalDatabase", "ordermonkey_local"));
        }
        #endregion

        /// <summary>
        /// Opens the server database, or the local one when offline; false when the program should
        /// quit. When the server cannot be reached the user may choose to work offline.
        /// </summary>
        public bool Initialize(bool offline)
        {
            MySqlDatabaseAccessor accessor = null;
            if (!offline)
            {
                accessor = OpenServerDatabase();
                if (accessor.Failed)
                {
                    DialogResult res = MessageBox.Show("Could not connect to the server: " + accessor.Error +
                        "\nDo you want to work offline?", "Server unavailable", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (res != DialogResult.Yes)
                        return false;
                    offline = true;
                }
            }
            if (offline)
            {
                accessor = OpenLocalDatabase();
                if (accessor.Failed)
                    throw new OrderMonkeyException("Could not open the local database: " + accessor.Error);
            }
            mDBInstance = accessor;
            mOffline = offline;
            return true;
        }

        /// <summary>
        /// Releases the database so that Initialize can open it again
        /// </summary>
        public void Terminate()
        {
            if (mDBInstance is MySqlDatabaseAccessor)
                ((MySqlDatabaseAccessor)mDBInstance).Close();
            mDBInstance = null;
            mOffline = false;
        }
    }
}
