using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OrderMonkey.Database.Structures;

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

        #region Server
        /// <summary>
        /// Continues on the local database (created when new) and releases the server database
        /// </summary>
        public void GoOffline()
        {
            MySqlDatabaseAccessor local = OpenLocalDatabase();
            if (local.Failed)
                throw new OrderMonkeyException("Could not open the local database: " + local.Error);
            Terminate();
            mDBInstance = local;
            mOffline = true;
        }

        /// <summary>
        /// Connects to the server with the stored settings and continues on it; false, with the
        /// reason in error, when it cannot be reached: the database in use stays
        /// </summary>
        public bool RestoreConnection(out string error)
        {
            MySqlDatabaseAccessor server = OpenServerDatabase();
            error = server.Error;
            if (server.Failed)
                return false;
            Terminate();
            mDBInstance = server;
            mOffline = false;
            return true;
        }

        /// <summary>
        /// Copies the current sales items of the database in use (the server's), with their
        /// custom fields (definitions, list options and values), into the local database in place
        /// of the items it held; returns how many were copied
        /// </summary>
        public int DownloadSalesItems()
        {
            MySqlDatabaseAccessor local = OpenLocalDatabase();
            if (local.Failed)
                throw new OrderMonkeyException("Could not open the local database: " + local.Error);
            try
            {
                // The fields become the local database's latest field set. A local field of the
                // same name and type keeps its id, and its options of the same text theirs, so
                // that downloading again adds no columns.
                List<ItemFieldComplexInfo> serverFields = mDBInstance.getFieldComplexData();
                List<ItemFieldComplexInfo> localFields = local.getFieldComplexData();
                List<ItemFieldComplexInfo> copies = new List<ItemFieldComplexInfo>();
                foreach (ItemFieldComplexInfo field in serverFields)
                {
                    ItemFieldComplexInfo known = localFields.Find(f => f.FieldInfo.Name == field.FieldInfo.Name
                        && f.TypeInfo.TypeName == field.TypeInfo.TypeName);
                    ItemFieldComplexInfo copy = new ItemFieldComplexInfo();
                    copy.FieldInfo.ID = known == null ? -1 : known.FieldInfo.ID;
                    copy.FieldInfo.Name = field.FieldInfo.Name;
                    copy.TypeInfo.TypeName = field.TypeInfo.TypeName;
                    foreach (ItemFieldOptionInfo option in field.Options)
                    {
                        ItemFieldOptionInfo knownOption = known == null ? null : known.Options.Find(o => o.Text == option.Text);
                        ItemFieldOptionInfo optionCopy = new ItemFieldOptionInfo();
                        optionCopy.ID = knownOption == null ? -1 : knownOption.ID;
                        optionCopy.Text = option.Text;
                        copy.Options.Add(optionCopy);
                    }
                    copies.Add(copy);
                }
                local.setFieldComplexData(copies);

                // the values follow their fields to the local ids; list values are options' texts
                Dictionary<int, int> localIds = new Dictionary<int, int>();
                for (int i = 0; i < serverFields.Count; i++)
                    localIds[serverFields[i].FieldInfo.ID] = copies[i].FieldInfo.ID;
                List<SalesItemInfo> items = mDBInstance.getAllSalesItems();
                foreach (SalesItemInfo item in items)
                {
                    Dictionary<int, object> values = new Dictionary<int, object>();
                    foreach (KeyValuePair<int, object> value in item.CustomFields)
                    {
                        if (localIds.ContainsKey(value.Key))
                            values[localIds[value.Key]] = value.Value;
                    }
                    item.CustomFields = values;
                }

                local.clearSalesItems();
                return local.addSalesItems(items, false, null, null, null);
            }
            finally
            {
                local.Close();
            }
        }
        #endregion
    }
}
