/*
 * Performs the DatabaseAccessor operations on one MySQL or MariaDB database, with each call
 * opening its own pooled connection, running one parameterized command and closing it. The
 * constructor creates the database if needed and builds the whole schema with its fixed rows when
 * the default_values table is missing; a failed start is reported through Failed and Error instead
 * of an exception. Companies, salesmen and customers can be kept as outdated rows and replaced by
 * copies, so the forms that name an old row keep its values. On save, each sales item, expense or
 * trade line of a form resolves to an identical stored row, or to a newly stored one. Custom item
 * fields live as extra sales_items columns named custom_ followed by the field id, and these
 * columns are added when a field set is stored.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using MySql.Data.MySqlClient;
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Database
{
    /// <summary>
    /// The DatabaseAccessor on a MySQL-compatible server (MariaDB) through MySql.Data. One instance
    /// opens one database (the server database or the local one) and creates its schema when the
    /// database is new.
    ///
    /// Tables and columns that GetMatches callers name: customers (customer_id, sales_contact,
    /// company_name, address1, address2, city, state, zip, county, country, phone, fax1, email),
    /// sales_items (description), expenses (description), trades (description, make, model),
    /// forms (reference_num, po_number).
    /// </summary>
    public class MySqlDatabaseAccessor : DatabaseAccessor
    {
        #region Constants
        /// <summary>
        /// Default value names under which the ids of the blank records are kept
        /// </summary>
        private const string BLANK_ITEM = "BlankItem";
        private const string BLANK_EXPENSE = "BlankExpense";
        private const string BLANK_TRADE = "BlankTrade";

        /// <summary>
        /// Prefix of the sales_items column that holds a custom field, followed by the field id
        /// </summary>
        private const string CUSTOM_COLUMN = "custom_";

        /// <summary>
        /// The tables that have an outdated column
        /// </summary>
        private static readonly List<string> OUTDATED_TABLES = new List<string>
            { "companies", "company_legal", "salesmen", "customers", "sales_items", "expenses", "trades" };
        #endregion

        #region Variables
        /// <summary>
        /// Connection string that includes the database name; used by every query through
        /// OpenConnection.
        /// </summary>
        private string mConnectionString;
        /// <summary>
        /// The same settings without a database, needed for CREATE DATABASE and DROP DATABASE,
        /// which run while the database may not exist.
        /// </summary>
        private string mServerConnectionString;
        private string mDatabase;
        /// <summary>
        /// Set only when the constructor built the schema; exposed as CreatedNew.
        /// </summary>
        private bool mCreatedNew = false;
        /// <summary>
        /// Set when the constructor hit a MySqlException; exposed as Failed, with the message kept
        /// in mError.
        /// </summary>
        private bool mFailed = false;
        private string mError = "";
        #endregion

        #region Construction
        /// <summary>
        /// Opens the database on the given server, creating it and its schema when it does not
        /// exist yet. Failed tells whether this could not be done (Error says why).
        /// </summary>
        public MySqlDatabaseAccessor(string host, int port, string user, string password, string database)
        {
            // The builder is used twice: once before Database is set, for the server-level
            // connection, and once after it.
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            builder.Server = host;
            builder.Port = (uint)port;
            builder.UserID = user;
            builder.Password = password;
            // utf8mb4 lets text with any Unicode character round-trip, and a 10-second connect
            // timeout bounds the wait when the server cannot be reached.
            builder.CharacterSet = "utf8mb4";
            builder.ConnectionTimeout = 10;
            // Taken before Database is assigned, so this string names no database.
            mServerConnectionString = builder.ConnectionString;
            builder.Database = database;
            mConnectionString = builder.ConnectionString;
            mDatabase = database;

            try
            {
                // Connects without a database because the database may not exist yet.
                using (MySqlConnection conn = new MySqlConnection(mServerConnectionString))
                {
                    conn.Open();
                    // IF NOT EXISTS keeps an existing database and its data untouched.
                    new MySqlCommand("CREATE DATABASE IF NOT EXISTS `" + mDatabase + "` CHARACTER SET utf8mb4", conn).ExecuteNonQuery();
                }
                // The presence of the default_values table is taken as the sign that the schema
                // was built; COUNT(*) gives 0 or 1 here.
                object tables = Scalar("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = @db AND TABLE_NAME = 'default_values'",
                    "@db", mDatabase);
                if (Convert.ToInt32(tables) == 0)
                {
                    // Order matters: CreateStaticDatabase stores the blank records through
                    // addSalesItem and the other add methods, which need the tables it has just
                    // created, and it records their ids in default_values.
                    CreateStaticDatabase();
                    CreateReportTables();
                    mCreatedNew = true;
                }
            }
            catch (MySqlException e)
            {
                mFailed = true;
                mError = e.Message;
            }
        }

        /// <summary>
        /// Why opening the database failed, when Failed is true
        /// </summary>
        public string Error
        {
            get { return mError; }
        }

        /// <summary>
        /// Closes the pooled connections of this database
        /// </summary>
        public void Close()
        {
            // The connection is never opened; it only selects the pool that matches this
            // connection string so that ClearPool can release that pool's connections.
            using (MySqlConnection conn = new MySqlConnection(mConnectionString))
            {
                MySqlConnection.ClearPool(conn);
            }
        }
        #endregion

        #region SQL Helpers
        /// <summary>
        /// A command on conn; args are parameter names followed by their values
        /// </summary>
        private static MySqlCommand Command(MySqlConnection conn, string sql, object[] args)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            // args is a flat list of name and value pairs: {"@id", 5, "@name", "x"} binds @id to 5
            // and @name to 'x'. The i + 1 bound skips a trailing unpaired entry, and a null value
            // is sent as SQL NULL.
            for (int i = 0; i + 1 < args.Length; i += 2)
                cmd.Parameters.AddWithValue((string)args[i], args[i + 1] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>
        /// Runs a statement; returns the rows affected
        /// </summary>
        private int Execute(string sql, params object[] args)
        {
            // Each helper opens a connection and disposes it before returning, so no connection is
            // held between calls and consecutive calls do not share a transaction.
            using (MySqlConnection conn = (MySqlConnection)OpenConnection())
            {
                return Command(conn, sql, args).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs an INSERT; returns the new id
        /// </summary>
        private int Insert(string sql, params object[] args)
        {
            using (MySqlConnection conn = (MySqlConnection)OpenConnection())
            {
                MySqlCommand cmd = Command(conn, sql, args);
                cmd.ExecuteNonQuery();
                // LastInsertedId is the AUTO_INCREMENT value produced by this command on this
                // connection, narrowed to int to match the INT id columns.
                return (int)cmd.LastInsertedId;
            }
        }

        /// <summary>
        /// The first column of the first row, or null
        /// </summary>
        private object Scalar(string sql, params object[] args)
        {
            using (MySqlConnection conn = (MySqlConnection)OpenConnection())
            {
                object value = Command(conn, sql, args).ExecuteScalar();
                // DBNull becomes null, as for MAX(id) over no rows, so callers need only a null
                // check.
                return value == DBNull.Value ? null : value;
            }
        }

        /// <summary>
        /// Reads every row with read
        /// </summary>
        private List<T> Query<T>(string sql, Func<MySqlDataReader, T> read, params object[] args)
        {
            List<T> result = new List<T>();
            // The reader is disposed before the connection because the using blocks close in
            // reverse order.
            using (MySqlConnection conn = (MySqlConnection)OpenConnection())
            using (MySqlDataReader reader = Command(conn, sql, args).ExecuteReader())
            {
                while (reader.Read())
                    result.Add(read(reader));
            }
            return result;
        }

        /// <summary>
        /// The first row read with read, or null
        /// </summary>
        private T QueryOne<T>(string sql, Func<MySqlDataReader, T> read, params object[] args) where T : class
        {
            // Reads every row and keeps the first; the queries that expect one row either filter
            // by a key or add LIMIT 1.
            List<T> result = Query(sql, read, args);
            return result.Count > 0 ? result[0] : null;
        }

        private static string Str(MySqlDataReader r, string column)
        {
            // NULL reads as "", matching the NOT NULL DEFAULT '' text columns.
            return r[column] == DBNull.Value ? "" : r[column].ToString();
        }

        private static int Int(MySqlDataReader r, string column)
        {
            // NULL reads as -1, the value the id columns use for no record.
            return r[column] == DBNull.Value ? -1 : Convert.ToInt32(r[column]);
        }

        private static bool Bool(MySqlDataReader r, string column)
        {
            // A TINYINT flag: any nonzero value is true, and 0 or NULL is false.
            return r[column] != DBNull.Value && Convert.ToInt32(r[column]) != 0;
        }

        /// <summary>
        /// A stored decimal without the trailing zeros of its column's scale
        /// </summary>
        private static decimal Dec(MySqlDataReader r, string column)
        {
            // Dividing by one written with many zero decimals strips the scale padding of a
            // DECIMAL(19,4) column: 12.5000 comes back as 12.5 and 3.0000 as 3. The value itself
            // is unchanged.
            return r[column] == DBNull.Value ? 0 : Convert.ToDecimal(r[column]) / 1.000000000000000000000000000000000m;
        }

        private static byte[] Bytes(MySqlDataReader r, string column)
        {
            // NULL stays null, so a missing blob can be told apart from an empty one.
            return r[column] == DBNull.Value ? null : (byte[])r[column];
        }

        /// <summary>
        /// A LIKE pattern for values that contain s, or begin with it
        /// </summary>
        private static string Like(string s, bool mustBeginWith)
        {
            // Backslashes are escaped first, so the backslashes added for % and _ are not doubled.
            // The user's % and _ then match literally: 10%_off gives 10\%\_off% when it must begin
            // the value and %10\%\_off% otherwise. A null or empty s gives a pattern that matches
            // any text.
            string escaped = (s ?? "").Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
            return (mustBeginWith ? "" : "%") + escaped + "%";
        }
        #endregion

        #region Database Management
        /// <summary>
        /// Creates the tables and fills the fixed ones: form types, item field types and the
        /// blank records
        /// </summary>
        protected override void CreateStaticDatabase()
        {
            // Every id column that refers to another table defaults to -1 for no record, and the
            // outdated TINYINT marks rows kept only for the forms that name them.
            string[] tables =
            {
                "CREATE TABLE company_legal (id INT AUTO_INCREMENT PRIMARY KEY, use_pdf TINYINT NOT NULL DEFAULT 0, " +
                    "trade_in_text VARCHAR(1000) NOT NULL DEFAULT '', page1_text MEDIUMBLOB, page2_text MEDIUMBLOB, " +
                    "pdf_appendix LONGBLOB, outdated TINYINT NOT NULL DEFAULT 0)",
                "CREATE TABLE companies (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(100) NOT NULL DEFAULT '', " +
                    "address1 VARCHAR(100) NOT NULL DEFAULT '', address2 VARCHAR(100) NOT NULL DEFAULT '', " +
                    "city VARCHAR(50) NOT NULL DEFAULT '', state VARCHAR(2) NOT NULL DEFAULT '', zip VARCHAR(10) NOT NULL DEFAULT '', " +
                    "phone VARCHAR(14) NOT NULL DEFAULT '', fax1 VARCHAR(14) NOT NULL DEFAULT '', fax1_contact VARCHAR(50) NOT NULL DEFAULT '', " +
                    "fax2 VARCHAR(14) NOT NULL DEFAULT '', fax2_contact VARCHAR(50) NOT NULL DEFAULT '', " +
                    "sales_tax DECIMAL(19,4) NOT NULL DEFAULT 0, extra_info VARCHAR(1000) NOT NULL DEFAULT '', " +
                    "bottom VARCHAR(3000) NOT NULL DEFAULT '', logo_type VARCHAR(6) NOT NULL DEFAULT '', logo_bin MEDIUMBLOB, " +
                    "logo_hash VARCHAR(48) NOT NULL DEFAULT '', legal_id INT NOT NULL DEFAULT -1, outdated TINYINT NOT NULL DEFAULT 0)",
                "CREATE TABLE salesmen (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(100) NOT NULL DEFAULT '', " +
                    "email VARCHAR(100) NOT NULL DEFAULT '', phone VARCHAR(14) NOT NULL DEFAULT '', fax VARCHAR(14) NOT NULL DEFAULT '', " +
                    "prefix VARCHAR(5) NOT NULL DEFAULT '', outdated TINYINT NOT NULL DEFAULT 0)",
                "CREATE TABLE customers (id INT AUTO_INCREMENT PRIMARY KEY, customer_id VARCHAR(15) NOT NULL DEFAULT '', " +
                    "sales_contact VARCHAR(100) NOT NULL DEFAULT '', company_name VARCHAR(100) NOT NULL DEFAULT '', " +
                    "address1 VARCHAR(100) NOT NULL DEFAULT '', address2 VARCHAR(100) NOT NULL DEFAULT '', " +
                    "city VARCHAR(50) NOT NULL DEFAULT '', state VARCHAR(2) NOT NULL DEFAULT '', zip VARCHAR(10) NOT NULL DEFAULT '', " +
                    "county VARCHAR(75) NOT NULL DEFAULT '', country VARCHAR(75) NOT NULL DEFAULT '', " +
                    "phone VARCHAR(14) NOT NULL DEFAULT '', fax1 VARCHAR(14) NOT NULL DEFAULT '', email VARCHAR(75) NOT NULL DEFAULT '', " +
                    "outdated TINYINT NOT NULL DEFAULT 0, INDEX (customer_id))",
                "CREATE TABLE form_types (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(20) NOT NULL)",
                "CREATE TABLE forms (id INT AUTO_INCREMENT PRIMARY KEY, form_type INT NOT NULL, form_date DATETIME NOT NULL, " +
                    "reference_num VARCHAR(20) NOT NULL DEFAULT '', po_number VARCHAR(25) NOT NULL DEFAULT '', " +
                    "company_id INT NOT NULL DEFAULT -1, billing_id INT NOT NULL DEFAULT -1, shipping_id INT NOT NULL DEFAULT -1, " +
                    "salesman_id INT NOT NULL DEFAULT -1, sales_tax DECIMAL(19,4) NOT NULL DEFAULT 0, payment_method INT NOT NULL DEFAULT 1, " +
                    "finance_rate DECIMAL(19,4) NOT NULL DEFAULT 0, finance_term INT NOT NULL DEFAULT 1, " +
                    "finance_comments VARCHAR(150) NOT NULL DEFAULT '', down_payment DECIMAL(19,4) NOT NULL DEFAULT 0, " +
                    "insurance DECIMAL(19,4) NOT NULL DEFAULT 0, discount_comments VARCHAR(100) NOT NULL DEFAULT '', " +
                    "discount_percent DECIMAL(19,4) NOT NULL DEFAULT 0, outstanding_trade_balance DECIMAL(19,4) NOT NULL DEFAULT 0, " +
                    "comments VARCHAR(300) NOT NULL DEFAULT '', po_comments VARCHAR(300) NOT NULL DEFAULT '', " +
                    "set_id INT NOT NULL DEFAULT -1, notes VARCHAR(750) NOT NULL DEFAULT '', status INT NOT NULL DEFAULT 0, " +
                    "fet DECIMAL(19,4) NOT NULL DEFAULT 0, fet_taxable DECIMAL(19,4) NOT NULL DEFAULT 0, " +
                    "paid_rental DECIMAL(19,4) NOT NULL DEFAULT 0, expire_date DATETIME NOT NULL, " +
                    "qty_affects_freight_prep TINYINT NOT NULL DEFAULT 1, INDEX (reference_num))",
                "CREATE TABLE item_field_types (id INT AUTO_INCREMENT PRIMARY KEY, friendly_name VARCHAR(30) NOT NULL, " +
                    "type_name VARCHAR(30) NOT NULL)",
                "CREATE TABLE item_fields (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(50) NOT NULL DEFAULT '', " +
                    "type_id INT NOT NULL)",
                "CREATE TABLE item_field_options (id INT AUTO_INCREMENT PRIMARY KEY, field_id INT NOT NULL, " +
                    "text VARCHAR(100) NOT NULL DEFAULT '')",
                "CREATE TABLE field_sets (id INT AUTO_INCREMENT PRIMARY KEY)",
                "CREATE TABLE field_set_fields (set_id INT NOT NULL, field_id INT NOT NULL, sort_index INT NOT NULL)",
                "CREATE TABLE sales_items (id INT AUTO_INCREMENT PRIMARY KEY, description VARCHAR(100) NOT NULL DEFAULT '', " +
                    "price DECIMAL(19,4) NOT NULL DEFAULT 0, taxable TINYINT NOT NULL DEFAULT 1, outdated TINYINT NOT NULL DEFAULT 0)",
                "CREATE TABLE expenses (id INT AUTO_INCREMENT PRIMARY KEY, description VARCHAR(255) NOT NULL DEFAULT '', " +
                    "unit_price DECIMAL(19,4) NOT NULL DEFAULT 0, extra_price DECIMAL(19,4) NOT NULL DEFAULT 0, " +
                    "freight DECIMAL(19,4) NOT NULL DEFAULT 0, prep DECIMAL(19,4) NOT NULL DEFAULT 0, outdated TINYINT NOT NULL DEFAULT 0)",
                "CREATE TABLE trades (id INT AUTO_INCREMENT PRIMARY KEY, description VARCHAR(100) NOT NULL DEFAULT '', " +
                    "make VARCHAR(100) NOT NULL DEFAULT '', model VARCHAR(100) NOT NULL DEFAULT '', year INT NOT NULL DEFAULT -1, " +
                    "hours INT NOT NULL DEFAULT -1, tag VARCHAR(100) NOT NULL DEFAULT '', serial_number VARCHAR(100) NOT NULL DEFAULT '', " +
                    "comments VARCHAR(100) NOT NULL DEFAULT '', allow DECIMAL(19,4) NOT NULL DEFAULT 0, " +
                    "book DECIMAL(19,4) NOT NULL DEFAULT 0, ask DECIMAL(19,4) NOT NULL DEFAULT 0, outdated TINYINT NOT NULL DEFAULT 0)",
                "CREATE TABLE form_items (id INT AUTO_INCREMENT PRIMARY KEY, form_id INT NOT NULL, item_id INT NOT NULL, " +
                    "quantity INT NOT NULL DEFAULT 0, sort_index INT NOT NULL, INDEX (form_id))",
                "CREATE TABLE form_expenses (id INT AUTO_INCREMENT PRIMARY KEY, form_id INT NOT NULL, expense_id INT NOT NULL, " +
                    "quantity INT NOT NULL DEFAULT 0, sort_index INT NOT NULL, INDEX (form_id))",
                "CREATE TABLE form_trades (id INT AUTO_INCREMENT PRIMARY KEY, form_id INT NOT NULL, trade_id INT NOT NULL, " +
                    "sort_index INT NOT NULL, INDEX (form_id))",
                "CREATE TABLE default_values (name VARCHAR(50) PRIMARY KEY, value VARCHAR(255) NOT NULL DEFAULT '', " +
                    "int_value INT NOT NULL DEFAULT 0)"
            };
            // Runs the statements in array order, each on its own connection.
            foreach (string sql in tables)
                Execute(sql);

            // Inserted in this order, so their ids rise in the same order.
            foreach (string type in new string[] { "ORDER", "QUOTE", "INVOICE" })
                Execute("INSERT INTO form_types (name) VALUES (@name)", "@name", type);
            // Each pair from getAllTypes is a type name as the key and its friendly name as the
            // value.
            foreach (KeyValuePair<string, string> type in ItemFieldTypeInfo.getAllTypes())
                Execute("INSERT INTO item_field_types (friendly_name, type_name) VALUES (@friendly, @type)",
                    "@friendly", type.Value, "@type", type.Key);

            // The blank records are stored as outdated, which keeps them out of the lists of
            // current items, and their ids go into default_values for getBlankItem,
            // getBlankExpense and getBlankTrade.
            SetDefaultValue(BLANK_ITEM, "", addSalesItem(new SalesItemInfo(), true));
            SetDefaultValue(BLANK_EXPENSE, "", addExpense(new ExpenseItemInfo(), true));
            TradeItemInfo blankTrade = new TradeItemInfo();
            // With -1 prices the blank trade does not match, in getTrade, a trade that was saved
            // with zero prices.
            blankTrade.Allow = -1;
            blankTrade.Book = -1;
            blankTrade.Ask = -1;
            SetDefaultValue(BLANK_TRADE, "", addTrade(blankTrade, true));
        }

        /// <summary>
        /// Creates the report tables and fills the report fields and time spans
        /// </summary>
        protected override void CreateReportTables()
        {
            // The report tables are created apart from the static ones, after them in the
            // constructor.
            Execute("CREATE TABLE report_fields (id INT AUTO_INCREMENT PRIMARY KEY, friendly_name VARCHAR(50) NOT NULL, " +
                "property_name VARCHAR(50) NOT NULL)");
            Execute("CREATE TABLE report_time_spans (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(50) NOT NULL, " +
                "unit VARCHAR(10) NOT NULL)");
            Execute("CREATE TABLE reports (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(100) NOT NULL, " +
                "begin_date DATETIME NOT NULL, end_date DATETIME NOT NULL, time_span_id INT NOT NULL DEFAULT -1, " +
                "company_id INT NOT NULL DEFAULT -1, salesman_id INT NOT NULL DEFAULT -1, " +
                "customer_name VARCHAR(100) NOT NULL DEFAULT '', states VARCHAR(200) NOT NULL DEFAULT '', " +
                "item_description VARCHAR(100) NOT NULL DEFAULT '', comments VARCHAR(1000) NOT NULL DEFAULT '')");
            Execute("CREATE TABLE report_types (report_id INT NOT NULL, type_id INT NOT NULL)");
            Execute("CREATE TABLE report_selected_fields (report_id INT NOT NULL, field_id INT NOT NULL, sort_index INT NOT NULL)");

            // Each row holds a friendly name and the property name it reads; the rows are stored
            // in this order.
            string[,] fields =
            {
                { "Reference Number", "REFERENCE_NUMBER" }, { "Date", "FORM_DATE" }, { "Type", "FORM_TYPE" },
                { "Status", "FORM_STATUS" }, { "Customer", "CUSTOMER_NAME" }, { "Salesperson", "SALESMAN_NAME" },
                { "Total Sale", "TOTAL_SALE" }, { "Actual Sale", "ACTUAL_SALE" }, { "Profit", "FORM_PROFIT" },
                { "Item Description", "ITEM_DESCRIPTION" }
            };
            for (int i = 0; i < fields.GetLength(0); i++)
                Execute("INSERT INTO report_fields (friendly_name, property_name) VALUES (@friendly, @property)",
                    "@friendly", fields[i, 0], "@property", fields[i, 1]);
            // Each row holds a display name and the unit stored for it.
            string[,] spans = { { "Today", "DAY" }, { "This Week", "WEEK" }, { "This Month", "MONTH" }, { "This Year", "YEAR" } };
            for (int i = 0; i < spans.GetLength(0); i++)
                Execute("INSERT INTO report_time_spans (name, unit) VALUES (@name, @unit)", "@name", spans[i, 0], "@unit", spans[i, 1]);
        }

        /// <summary>
        /// Adds a sales_items column for each custom field that has none yet
        /// </summary>
        public override void CreateDynamicDatabase(List<ItemFieldComplexInfo> itemFields)
        {
            // IF NOT EXISTS makes the call repeatable: a field that already has its column is
            // skipped, so storing the same fields again adds nothing. Field 7 gets column custom_7
            // of the SQL type from getSQLType, nullable so that items without a value hold NULL,
            // which ReadCustomFields leaves out.
            foreach (ItemFieldComplexInfo field in itemFields)
                Execute("ALTER TABLE sales_items ADD COLUMN IF NOT EXISTS " + CUSTOM_COLUMN + field.FieldInfo.ID + " "
                    + ItemFieldTypeInfo.getSQLType(field.TypeInfo) + " NULL");
        }

        /// <summary>
        /// The custom fields of a field set, in their order, with their types and options
        /// </summary>
        private List<ItemFieldComplexInfo> GetFieldSet(int setId)
        {
            // Inner joins drop any set entry whose field or type row is missing, and ORDER BY
            // sort_index restores the order in which setFieldComplexData stored the fields.
            List<ItemFieldComplexInfo> fields = Query("SELECT f.id, f.name, f.type_id, t.friendly_name, t.type_name " +
                "FROM field_set_fields s JOIN item_fields f ON f.id = s.field_id JOIN item_field_types t ON t.id = f.type_id " +
                "WHERE s.set_id = @set ORDER BY s.sort_index", r =>
                {
                    ItemFieldComplexInfo field = new ItemFieldComplexInfo();
                    field.FieldInfo.ID = Int(r, "id");
                    field.FieldInfo.Name = Str(r, "name");
                    field.FieldInfo.TypeId = Int(r, "type_id");
                    field.TypeInfo = new ItemFieldTypeInfo { ID = Int(r, "type_id"), FriendlyName = Str(r, "friendly_name"),
                        TypeName = Str(r, "type_name") };
                    return field;
                }, "@set", setId);
            // Options are read with one query per field, after the field reader has been closed.
            foreach (ItemFieldComplexInfo field in fields)
                field.Options = getFieldOptions(field.FieldInfo.ID);
            return fields;
        }

        /// <summary>
        /// The custom fields of the latest field set, with their types and options
        /// </summary>
        public override List<ItemFieldComplexInfo> getFieldComplexData()
        {
            // The latest set is the one with the highest id; with no sets, -1 matches nothing and
            // the list is empty.
            return GetFieldSet(GetLatestFieldSet());
        }

        /// <summary>
        /// The custom fields of the field set the form was saved with
        /// </summary>
        public override List<ItemFieldComplexInfo> getFieldComplexData(int formId)
        {
            // An unknown form id gives -1 and therefore an empty list.
            object setId = Scalar("SELECT set_id FROM forms WHERE id = @id", "@id", formId);
            return GetFieldSet(setId == null ? -1 : Convert.ToInt32(setId));
        }

        /// <summary>
        /// Stores the fields (new fields and options get their ids) as a new field set, the
        /// latest, adds their columns (CreateDynamicDatabase) and returns the set's id
        /// </summary>
        public override int setFieldComplexData(List<ItemFieldComplexInfo> itemFields)
        {
            // setFieldComplexData: types are read once, then each field is written in turn and
            // linked into one new set.
            List<ItemFieldTypeInfo> types = GetItemFieldTypes();
            // field_sets holds only ids, so an empty insert creates a set whose id becomes the
            // latest.
            int setId = Insert("INSERT INTO field_sets () VALUES ()");
            for (int i = 0; i < itemFields.Count; i++)
            {
                ItemFieldComplexInfo field = itemFields[i];
                // The type is matched by id first and then by type name, so a field that carries
                // only a TypeName, as in the copies built by DatabaseManager.DownloadSalesItems,
                // still resolves.
                field.TypeInfo = types.Find(t => t.ID == field.TypeInfo.ID) ?? types.Find(t => t.TypeName == field.TypeInfo.TypeName);
                field.FieldInfo.TypeId = field.TypeInfo.ID;
                // -1 marks a new field, which gets its id from the insert; an existing id is
                // renamed and retyped in place, which also shows in older sets that share that
                // field id.
                if (field.FieldInfo.ID == -1)
                    field.FieldInfo.ID = Insert("INSERT INTO item_fields (name, type_id) VALUES (@name, @type)",
                        "@name", field.FieldInfo.Name, "@type", field.TypeInfo.ID);
                else
                    Execute("UPDATE item_fields SET name = @name, type_id = @type WHERE id = @id",
                        "@name", field.FieldInfo.Name, "@type", field.TypeInfo.ID, "@id", field.FieldInfo.ID);
                // The same -1 rule applies to options: new ones are inserted under this field, and
                // known ones get their text updated. Options missing from the list stay in the
                // table.
                foreach (ItemFieldOptionInfo option in field.Options)
                {
                    option.FieldId = field.FieldInfo.ID;
                    if (option.ID == -1)
                        option.ID = Insert("INSERT INTO item_field_options (field_id, text) VALUES (@field, @text)",
                            "@field", option.FieldId, "@text", option.Text);
                    else
                        Execute("UPDATE item_field_options SET text = @text WHERE id = @id", "@text", option.Text, "@id", option.ID);
                }
                // sort_index is the field's position in the list, which GetFieldSet orders by.
                Execute("INSERT INTO field_set_fields (set_id, field_id, sort_index) VALUES (@set, @field, @sort)",
                    "@set", setId, "@field", field.FieldInfo.ID, "@sort", i);
            }
            // Columns are added only after every field has its id, because each column name
            // carries the id.
            CreateDynamicDatabase(itemFields);
            return setId;
        }

        public override List<ItemFieldOptionInfo> getFieldOptions(int fieldId)
        {
            // Ordered by id, which is the order in which the options were inserted.
            return Query("SELECT * FROM item_field_options WHERE field_id = @field ORDER BY id", r =>
                new ItemFieldOptionInfo { ID = Int(r, "id"), FieldId = Int(r, "field_id"), Text = Str(r, "text") }, "@field", fieldId);
        }

        public override int getListOptionID(int fieldId, string text)
        {
            // MIN(id) picks the oldest option when a field has the same text twice; null, meaning
            // no such option, becomes -1.
            object id = Scalar("SELECT MIN(id) FROM item_field_options WHERE field_id = @field AND text = @text", "@field", fieldId, "@text", text);
            return id == null ? -1 : Convert.ToInt32(id);
        }

        public override string getListOptionString(int id)
        {
            // An unknown option id gives "".
            object text = Scalar("SELECT text FROM item_field_options WHERE id = @id", "@id", id);
            return text == null ? "" : text.ToString();
        }

        public override List<ItemFieldTypeInfo> GetItemFieldTypes()
        {
            return Query("SELECT * FROM item_field_types ORDER BY id", r =>
                new ItemFieldTypeInfo { ID = Int(r, "id"), FriendlyName = Str(r, "friendly_name"), TypeName = Str(r, "type_name") });
        }

        /// <summary>
        /// Drops the whole database over the server-level connection, then clears the pool of this
        /// database's connections; on a MySqlException the message goes to Error and false is
        /// returned.
        /// </summary>
        public override bool DeleteDB()
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(mServerConnectionString))
                {
                    conn.Open();
                    new MySqlCommand("DROP DATABASE IF EXISTS `" + mDatabase + "`", conn).ExecuteNonQuery();
                }
                Close();
                return true;
            }
            catch (MySqlException e)
            {
                mError = e.Message;
                return false;
            }
        }
        #endregion

        #region Form Functions
        public override string GetFormType(int id)
        {
            // An unknown type id gives "".
            object name = Scalar("SELECT name FROM form_types WHERE id = @id", "@id", id);
            return name == null ? "" : name.ToString();
        }

        public override List<MatchingResult> GetAllFormTypes()
        {
            return Query("SELECT id, name FROM form_types ORDER BY id", r => new MatchingResult(Int(r, "id"), Str(r, "name")));
        }

        public override int GetLatestFieldSet()
        {
            // The highest field set id, or -1 when no set has been stored.
            object id = Scalar("SELECT MAX(id) FROM field_sets");
            return id == null ? -1 : Convert.ToInt32(id);
        }

        private static FormInfo ReadForm(MySqlDataReader r)
        {
            FormInfo info = new FormInfo();
            info.Id = Int(r, "id");
            info.FormType = Int(r, "form_type");
            // form_date and expire_date are NOT NULL columns, so they are converted without a NULL
            // check.
            info.Date = Convert.ToDateTime(r["form_date"]);
            info.ReferenceNum = Str(r, "reference_num");
            info.PONumber = Str(r, "po_number");
            info.CompanyId = Int(r, "company_id");
            info.BillingId = Int(r, "billing_id");
            info.ShippingId = Int(r, "shipping_id");
            info.SalesmanId = Int(r, "salesman_id");
            info.SalesTax = Dec(r, "sales_tax");
            // Payment method and status are stored as ints and handed to FormInfo's setters to
            // convert.
            info.setPaymentMethod(Int(r, "payment_method"));
            info.FinanceRate = Dec(r, "finance_rate");
            info.FinanceTerm = Int(r, "finance_term");
            info.FinanceComments = Str(r, "finance_comments");
            info.DownPayment = Dec(r, "down_payment");
            info.Insurance = Dec(r, "insurance");
            info.DiscountComments = Str(r, "discount_comments");
            info.DiscountPercent = Dec(r, "discount_percent");
            info.OutstandingTradeBalance = Dec(r, "outstanding_trade_balance");
            info.Comments = Str(r, "comments");
            info.POComments = Str(r, "po_comments");
            info.SetId = Int(r, "set_id");
            info.Notes = Str(r, "notes");
            info.setStatus(Int(r, "status"));
            info.FET = Dec(r, "fet");
            info.FET_Taxable = Dec(r, "fet_taxable");
            info.PaidRental = Dec(r, "paid_rental");
            info.ExpireDate = Convert.ToDateTime(r["expire_date"]);
            info.QtyAffectsFreightPrep = Bool(r, "qty_affects_freight_prep");
            return info;
        }

        /// <summary>
        /// The form's row values as command arguments
        /// </summary>
        private static object[] FormArgs(FormInfo info)
        {
            // Null strings become "" because the text columns are NOT NULL, and enums are sent as
            // ints. @id is bound only for the UPDATE's WHERE clause.
            return new object[]
            {
                "@id", info.Id, "@form_type", info.FormType, "@form_date", info.Date, "@reference_num", info.ReferenceNum ?? "",
                "@po_number", info.PONumber ?? "", "@company_id", info.CompanyId, "@billing_id", info.BillingId,
                "@shipping_id", info.ShippingId, "@salesman_id", info.SalesmanId, "@sales_tax", info.SalesTax,
                "@payment_method", (int)info.PaymentMethod, "@finance_rate", info.FinanceRate, "@finance_term", info.FinanceTerm,
                "@finance_comments", info.FinanceComments ?? "", "@down_payment", info.DownPayment, "@insurance", info.Insurance,
                "@discount_comments", info.DiscountComments ?? "", "@discount_percent", info.DiscountPercent,
                "@outstanding_trade_balance", info.OutstandingTradeBalance, "@comments", info.Comments ?? "",
                "@po_comments", info.POComments ?? "", "@set_id", info.SetId, "@notes", info.Notes ?? "", "@status", (int)info.Status,
                "@fet", info.FET, "@fet_taxable", info.FET_Taxable, "@paid_rental", info.PaidRental,
                "@expire_date", info.ExpireDate, "@qty_affects_freight_prep", info.QtyAffectsFreightPrep
            };
        }

        /// <summary>
        /// Shared by the INSERT ... SET in saveNewForm and the UPDATE ... SET in ModifyForm, so
        /// both write the same columns.
        /// </summary>
        private const string FORM_COLUMNS = "form_type = @form_type, form_date = @form_date, reference_num = @reference_num, " +
            "po_number = @po_number, company_id = @company_id, billing_id = @billing_id, shipping_id = @shipping_id, " +
            "salesman_id = @salesman_id, sales_tax = @sales_tax, payment_method = @payment_method, finance_rate = @finance_rate, " +
            "finance_term = @finance_term, finance_comments = @finance_comments, down_payment = @down_payment, " +
            "insurance = @insurance, discount_comments = @discount_comments, discount_percent = @discount_percent, " +
            "outstanding_trade_balance = @outstanding_trade_balance, comments = @comments, po_comments = @po_comments, " +
            "set_id = @set_id, notes = @notes, status = @status, fet = @fet, fet_taxable = @fet_taxable, " +
            "paid_rental = @paid_rental, expire_date = @expire_date, qty_affects_freight_prep = @qty_affects_freight_prep";

        /// <summary>
        /// The form with its items, expenses and trades, or null
        /// </summary>
        public override FormInfo getForm(int id)
        {
            // The row is read first, and its lines are loaded only when the form exists.
            FormInfo info = QueryOne("SELECT * FROM forms WHERE id = @id", ReadForm, "@id", id);
            if (info != null)
            {
                info.SalesItems = getSalesItems(info.Id);
                info.Expenses = getExpenses(info.Id);
                info.Trades = getTrades(info.Id);
            }
            return info;
        }

        public override FormInfo getForm(string refNumber, int type)
        {
            // MAX(id) picks the newest form of that reference and type; null, meaning none,
            // returns null.
            object id = Scalar("SELECT MAX(id) FROM forms WHERE reference_num = @ref AND form_type = @type",
                "@ref", refNumber, "@type", type);
            return id == null ? null : getForm(Convert.ToInt32(id));
        }

        /// <summary>
        /// Stores the form with its items, expenses and trades; a form without a field set gets
        /// the latest one
        /// </summary>
        public override FormInfo saveNewForm(FormInfo info)
        {
            // A form saved without a set is tied to the latest set, so its custom fields can later
            // be read through getFieldComplexData(formId).
            if (info.SetId == -1)
                info.SetId = GetLatestFieldSet();
            // The form row is inserted first so that its new id exists before the save methods
            // link lines to it.
            info.Id = Insert("INSERT INTO forms SET " + FORM_COLUMNS, FormArgs(info));
            saveItems(info.SalesItems, info);
            saveExpenses(info.Expenses, info);
            saveTrades(info.Trades, info);
            // Reread so that the result carries the stored ids and the values as read back from
            // the database.
            return getForm(info.Id);
        }

        public override FormInfo ModifyForm(FormInfo info)
        {
            // The save methods delete and rewrite the form's line links, so the lists in info
            // replace the stored ones.
            Execute("UPDATE forms SET " + FORM_COLUMNS + " WHERE id = @id", FormArgs(info));
            saveItems(info.SalesItems, info);
            saveExpenses(info.Expenses, info);
            saveTrades(info.Trades, info);
            return getForm(info.Id);
        }

        /// <summary>
        /// The prefix followed by the next number after the highest one stored with this prefix,
        /// but at least the default value StartingReferenceNumber (1 when not set)
        /// </summary>
        public override string getNewFormReferenceId(string prefix)
        {
            string value;
            int next;
            // StartingReferenceNumber's int_value is the floor; without that row the count starts
            // at 1.
            if (!GetDefaultValue("StartingReferenceNumber", out value, out next))
                next = 1;
            // The LIKE pattern only requires the reference to start with the prefix, so references
            // such as QT12 under prefix Q are also read and then dropped by the numeric parse.
            List<string> used = Query("SELECT reference_num FROM forms WHERE reference_num LIKE @prefix",
                r => Str(r, "reference_num"), "@prefix", Like(prefix, true));
            foreach (string reference in used)
            {
                int number;
                // Prefix Q with a floor of 100 and stored Q5, Q120 and QX: Q5 is below the floor,
                // QX is not a number, and Q120 raises next to 121, so the result is Q121. A
                // reference equal to the bare prefix is skipped by the length check.
                if (reference.Length > prefix.Length && int.TryParse(reference.Substring(prefix.Length), out number) && number >= next)
                    next = number + 1;
            }
            return prefix + next;
        }
        #endregion

        #region Company Functions
        private static CompanyInfo ReadCompany(MySqlDataReader r)
        {
            CompanyInfo info = new CompanyInfo();
            info.Id = Int(r, "id");
            info.Name = Str(r, "name");
            info.Address1 = Str(r, "address1");
            info.Address2 = Str(r, "address2");
            info.City = Str(r, "city");
            info.State = Str(r, "state");
            info.Zip = Str(r, "zip");
            info.Phone = Str(r, "phone");
            info.Fax1 = Str(r, "fax1");
            info.Fax1Contact = Str(r, "fax1_contact");
            info.Fax2 = Str(r, "fax2");
            info.Fax2Contact = Str(r, "fax2_contact");
            info.SalesTax = Dec(r, "sales_tax");
            info.ExtraInfo = Str(r, "extra_info");
            info.Bottom = Str(r, "bottom");
            info.LogoType = Str(r, "logo_type");
            info.LogoBin = Bytes(r, "logo_bin");
            info.LogoHash = Str(r, "logo_hash");
            info.LegalId = Int(r, "legal_id");
            info.Outdated = Bool(r, "outdated");
            return info;
        }

        /// <summary>
        /// Logo, legal link and outdated flag are left out, so the UPDATE in ModifyCompany does not
        /// touch them.
        /// </summary>
        private const string COMPANY_COLUMNS = "name = @name, address1 = @address1, address2 = @address2, city = @city, " +
            "state = @state, zip = @zip, phone = @phone, fax1 = @fax1, fax1_contact = @fax1_contact, fax2 = @fax2, " +
            "fax2_contact = @fax2_contact, sales_tax = @sales_tax, extra_info = @extra_info, bottom = @bottom";

        /// <summary>
        /// more holds extra name and value pairs appended after the basic ones, as AddCompany does
        /// for the logo and legal columns.
        /// </summary>
        private static object[] CompanyArgs(CompanyInfo info, params object[] more)
        {
            List<object> args = new List<object>
            {
                "@id", info.Id, "@name", info.Name ?? "", "@address1", info.Address1 ?? "", "@address2", info.Address2 ?? "",
                "@city", info.City ?? "", "@state", info.State ?? "", "@zip", info.Zip ?? "", "@phone", info.Phone ?? "",
                "@fax1", info.Fax1 ?? "", "@fax1_contact", info.Fax1Contact ?? "", "@fax2", info.Fax2 ?? "",
                "@fax2_contact", info.Fax2Contact ?? "", "@sales_tax", info.SalesTax, "@extra_info", info.ExtraInfo ?? "",
                "@bottom", info.Bottom ?? ""
            };
            args.AddRange(more);
            return args.ToArray();
        }

        public override int AddCompany(CompanyInfo info)
        {
            return AddCompany(info, false);
        }

        /// <summary>
        /// Stores the company with its logo and legal id; returns the new id
        /// </summary>
        public override int AddCompany(CompanyInfo info, bool outdated)
        {
            // A hash is computed only when there is a logo and no hash was supplied; otherwise the
            // given hash is stored, or "" when it is null.
            string hash = info.LogoBin != null && string.IsNullOrEmpty(info.LogoHash) ? CompanyInfo.CalculateLogoHash(info.LogoBin) : info.LogoHash;
            return Insert("INSERT INTO companies SET " + COMPANY_COLUMNS + ", logo_type = @logo_type, logo_bin = @logo_bin, " +
                "logo_hash = @logo_hash, legal_id = @legal_id, outdated = @outdated",
                CompanyArgs(info, "@logo_type", info.LogoType ?? "", "@logo_bin", info.LogoBin, "@logo_hash", hash ?? "",
                    "@legal_id", info.LegalId, "@outdated", outdated));
        }

        public override void DeleteCompany(int id)
        {
            Execute("DELETE FROM companies WHERE id = @id", "@id", id);
        }

        /// <summary>
        /// Changes the company's basic info (not its logo or legal link, see SetCompanyLogo and
        /// SetCompanyLegal). With saveOld the old record stays, outdated, for the forms that name
        /// it, and info (and the default company) gets the id of the new record, which keeps the
        /// logo and legal link.
        /// </summary>
        public override void ModifyCompany(CompanyInfo info, bool saveOld)
        {
            if (saveOld)
            {
                // With saveOld, the old row is marked outdated and copied. The copy takes only the
                // name, logo and legal link and is current by column default, and the UPDATE below
                // then writes info's basic columns onto the copy.
                int oldId = info.Id;
                Execute("UPDATE companies SET outdated = 1 WHERE id = @id", "@id", oldId);
                info.Id = Insert("INSERT INTO companies (name, logo_type, logo_bin, logo_hash, legal_id) " +
                    "SELECT name, logo_type, logo_bin, logo_hash, legal_id FROM companies WHERE id = @id", "@id", oldId);
                // The default company moves to the copy only if it named the old row.
                MoveDefaultValue("DefaultCompany", oldId, info.Id);
            }
            // Without saveOld this updates the row in place; with it, info.Id is already the
            // copy's id.
            Execute("UPDATE companies SET " + COMPANY_COLUMNS + " WHERE id = @id", CompanyArgs(info));
        }

        public override CompanyInfo GetCompany(int id)
        {
            return QueryOne("SELECT * FROM companies WHERE id = @id", ReadCompany, "@id", id);
        }

        public override List<CompanyInfo> GetAllCompanies(bool includeOutdated)
        {
            // @all is bound as a bool, so true lists every row and false only the current ones,
            // ordered by name and then id.
            return Query("SELECT * FROM companies WHERE outdated = 0 OR @all ORDER BY name, id", ReadCompany, "@all", includeOutdated);
        }

        /// <summary>
        /// The company (GetCompany holds the logo too)
        /// </summary>
        public override CompanyInfo GetCompanyLogo(int id)
        {
            return GetCompany(id);
        }

        /// <summary>
        /// Stores the logo of info (type, image, hash) on company id
        /// </summary>
        public override void SetCompanyLogo(CompanyInfo info, int id)
        {
            // Same hash rule as AddCompany; the logo is written to company id, not to info.Id.
            string hash = info.LogoBin != null && string.IsNullOrEmpty(info.LogoHash) ? CompanyInfo.CalculateLogoHash(info.LogoBin) : info.LogoHash;
            Execute("UPDATE companies SET logo_type = @type, logo_bin = @bin, logo_hash = @hash WHERE id = @id",
                "@type", info.LogoType ?? "", "@bin", info.LogoBin, "@hash", hash ?? "", "@id", id);
        }
        #endregion

        #region CompanyLegal Functions
        /// <summary>
        /// A legal record; the simple one leaves out the page texts and the PDF
        /// </summary>
        private static CompanyLegalInfo ReadLegal(MySqlDataReader r, bool full)
        {
            CompanyLegalInfo info = new CompanyLegalInfo();
            info.Id = Int(r, "id");
            info.UsePDF = Bool(r, "use_pdf");
            info.TradeInText = Str(r, "trade_in_text");
            info.Outdated = Bool(r, "outdated");
            // The simple queries do not select the blob columns, so full must be false for their
            // rows, because reading a column that is not in the row fails.
            if (full)
            {
                info.Page1Text = Bytes(r, "page1_text");
                info.Page2Text = Bytes(r, "page2_text");
                info.PDFAppendix = Bytes(r, "pdf_appendix");
            }
            return info;
        }

        /// <summary>
        /// Removes the legal records that no company links to
        /// </summary>
        public override void ClearUnusedLegal()
        {
            // Deletes every legal row whose id is not the legal_id of any company, outdated
            // companies included.
            Execute("DELETE FROM company_legal WHERE id NOT IN (SELECT legal_id FROM companies)");
        }

        public override int SetCompanyLegal(CompanyLegalInfo info, int companyId, bool saveOld)
        {
            // current is the id of the legal record the company links to, or null when it has
            // none.
            object current = Scalar("SELECT legal_id FROM company_legal l JOIN companies c ON c.legal_id = l.id WHERE c.id = @company",
                "@company", companyId);
            object[] args = { "@id", current, "@use_pdf", info.UsePDF, "@trade_in_text", info.TradeInText ?? "", "@page1", info.Page1Text,
                "@page2", info.Page2Text, "@pdf", info.PDFAppendix };
            // Without saveOld, the linked record is overwritten in place and keeps its id.
            if (current != null && !saveOld)
            {
                Execute("UPDATE company_legal SET use_pdf = @use_pdf, trade_in_text = @trade_in_text, page1_text = @page1, " +
                    "page2_text = @page2, pdf_appendix = @pdf WHERE id = @id", args);
                info.Id = Convert.ToInt32(current);
                return info.Id;
            }
            // With saveOld the linked record is marked outdated, which drops it from
            // GetAllCompanyLegals; a new record is then inserted and linked whether or not one
            // existed.
            if (current != null)
                Execute("UPDATE company_legal SET outdated = 1 WHERE id = @id", "@id", current);
            info.Id = Insert("INSERT INTO company_legal (use_pdf, trade_in_text, page1_text, page2_text, pdf_appendix) " +
                "VALUES (@use_pdf, @trade_in_text, @page1, @page2, @pdf)", args);
            // Points the company at the new record.
            SetCompanyLegal(info.Id, companyId);
            return info.Id;
        }

        public override void SetCompanyLegal(int legalId, int companyId)
        {
            Execute("UPDATE companies SET legal_id = @legal WHERE id = @company", "@legal", legalId, "@company", companyId);
        }

        public override CompanyLegalInfo GetCompanyLegal(int companyId)
        {
            // null when the company has no linked legal record.
            return QueryOne("SELECT l.* FROM company_legal l JOIN companies c ON c.legal_id = l.id WHERE c.id = @company",
                r => ReadLegal(r, true), "@company", companyId);
        }

        public override CompanyLegalInfo GetCompanyLegalSimple(int companyId)
        {
            return QueryOne("SELECT l.id, l.use_pdf, l.trade_in_text, l.outdated FROM company_legal l JOIN companies c ON c.legal_id = l.id " +
                "WHERE c.id = @company", r => ReadLegal(r, false), "@company", companyId);
        }

        public override List<CompanyLegalInfo> GetAllCompanyLegals()
        {
            // Only current records, with their page texts and PDF.
            return Query("SELECT * FROM company_legal WHERE outdated = 0 ORDER BY id", r => ReadLegal(r, true));
        }

        public override List<CompanyLegalInfo> GetAllCompanyLegalsSimple()
        {
            return Query("SELECT id, use_pdf, trade_in_text, outdated FROM company_legal WHERE outdated = 0 ORDER BY id", r => ReadLegal(r, false));
        }
        #endregion

        #region Salesman Functions
        private static SalesmanInfo ReadSalesman(MySqlDataReader r)
        {
            SalesmanInfo info = new SalesmanInfo();
            info.Id = Int(r, "id");
            info.Name = Str(r, "name");
            info.Email = Str(r, "email");
            info.Phone = Str(r, "phone");
            info.Fax = Str(r, "fax");
            info.Prefix = Str(r, "prefix");
            info.Outdated = Bool(r, "outdated");
            return info;
        }

        private const string SALESMAN_COLUMNS = "name = @name, email = @email, phone = @phone, fax = @fax, prefix = @prefix";

        private static object[] SalesmanArgs(SalesmanInfo info, bool outdated)
        {
            return new object[] { "@id", info.Id, "@name", info.Name ?? "", "@email", info.Email ?? "", "@phone", info.Phone ?? "",
                "@fax", info.Fax ?? "", "@prefix", info.Prefix ?? "", "@outdated", outdated };
        }

        public override int AddSalesman(SalesmanInfo info)
        {
            return AddSalesman(info, false);
        }

        public override int AddSalesman(SalesmanInfo info, bool outdated)
        {
            return Insert("INSERT INTO salesmen SET " + SALESMAN_COLUMNS + ", outdated = @outdated", SalesmanArgs(info, outdated));
        }

        /// <summary>
        /// With saveOld the old record stays, outdated, for the forms that name it, and info (and
        /// the default salesman) gets the id of the new record
        /// </summary>
        public override void ModifySalesman(SalesmanInfo info, bool saveOld)
        {
            if (saveOld)
            {
                int oldId = info.Id;
                // The old row stays, outdated, for forms that name it; the new row is a full copy
                // of info, stored as current.
                Execute("UPDATE salesmen SET outdated = 1 WHERE id = @id", "@id", info.Id);
                info.Id = AddSalesman(info, false);
                // The default salesman moves only if it named the old row.
                MoveDefaultValue("DefaultSalesman", oldId, info.Id);
            }
            else
                Execute("UPDATE salesmen SET " + SALESMAN_COLUMNS + " WHERE id = @id", SalesmanArgs(info, false));
        }

        /// <summary>
        /// newInfo is stored (in place when its id is one of ids, else as a new salesman); the
        /// forms and the default of every salesman in ids move to it and the others become outdated
        /// </summary>
        public override void MergeSalesman(List<int> ids, SalesmanInfo newInfo)
        {
            // newInfo is written first so that it has an id the other salesmen can move to.
            if (newInfo.Id != -1)
                ModifySalesman(newInfo, false);
            else
                newInfo.Id = AddSalesman(newInfo);
            foreach (int id in ids)
            {
                // With ids {3, 5, 8} and newInfo id 5, row 5 is updated in place; the forms of 3
                // and 8 then name 5, rows 3 and 8 become outdated, and a default on 3 or 8 moves
                // to 5. With newInfo id -1, all three move to a new row.
                if (id == newInfo.Id)
                    continue;
                Execute("UPDATE forms SET salesman_id = @to WHERE salesman_id = @from", "@to", newInfo.Id, "@from", id);
                Execute("UPDATE salesmen SET outdated = 1 WHERE id = @id", "@id", id);
                MoveDefaultValue("DefaultSalesman", id, newInfo.Id);
            }
        }

        public override SalesmanInfo GetSalesman(int id)
        {
            return QueryOne("SELECT * FROM salesmen WHERE id = @id", ReadSalesman, "@id", id);
        }

        public override List<SalesmanInfo> GetAllSalesmen(bool includeOutdated)
        {
            return Query("SELECT * FROM salesmen WHERE outdated = 0 OR @all ORDER BY name, id", ReadSalesman, "@all", includeOutdated);
        }
        #endregion

        #region Customer Functions
        private static CustomerInfo ReadCustomer(MySqlDataReader r)
        {
            CustomerInfo info = new CustomerInfo();
            info.Id = Int(r, "id");
            info.Outdated = Bool(r, "outdated");
            info.CustomerID = Str(r, "customer_id");
            info.SalesContact = Str(r, "sales_contact");
            info.CompanyName = Str(r, "company_name");
            info.Address1 = Str(r, "address1");
            info.Address2 = Str(r, "address2");
            info.City = Str(r, "city");
            info.State = Str(r, "state");
            info.Zip = Str(r, "zip");
            info.County = Str(r, "county");
            info.Country = Str(r, "country");
            info.Phone = Str(r, "phone");
            info.Fax1 = Str(r, "fax1");
            info.Email = Str(r, "email");
            return info;
        }

        private const string CUSTOMER_COLUMNS = "customer_id = @customer_id, sales_contact = @sales_contact, " +
            "company_name = @company_name, address1 = @address1, address2 = @address2, city = @city, state = @state, " +
            "zip = @zip, county = @county, country = @country, phone = @phone, fax1 = @fax1, email = @email";

        private static object[] CustomerArgs(CustomerInfo info, bool outdated)
        {
            return new object[]
            {
                "@id", info.Id, "@customer_id", info.CustomerID ?? "", "@sales_contact", info.SalesContact ?? "",
                "@company_name", info.CompanyName ?? "", "@address1", info.Address1 ?? "", "@address2", info.Address2 ?? "",
                "@city", info.City ?? "", "@state", info.State ?? "", "@zip", info.Zip ?? "", "@county", info.County ?? "",
                "@country", info.Country ?? "", "@phone", info.Phone ?? "", "@fax1", info.Fax1 ?? "", "@email", info.Email ?? "",
                "@outdated", outdated
            };
        }

        public override int AddCustomer(CustomerInfo info)
        {
            return AddCustomer(info, false);
        }

        public override int AddCustomer(CustomerInfo info, bool outdated)
        {
            // Inserts a row and returns its id; the caller stores it, as AddCustomers does.
            return Insert("INSERT INTO customers SET " + CUSTOMER_COLUMNS + ", outdated = @outdated", CustomerArgs(info, outdated));
        }

        /// <summary>
        /// Adds the customers one by one, calling callback after each and completeCallback at the
        /// end (either may be null); returns how many were added
        /// </summary>
        public override int AddCustomers(List<CustomerInfo> customers, bool outdated, StepComplete callback,
            AllComplete completeCallback, object callbackObj)
        {
            // count is passed to callback after each insert, so a progress handler sees 1, 2, 3
            // and so on; both callbacks run on the calling thread.
            int count = 0;
            foreach (CustomerInfo info in customers)
            {
                // The new id is written back into the list's object.
                info.Id = AddCustomer(info, outdated);
                count++;
                if (callback != null)
                    callback(callbackObj, count);
            }
            if (completeCallback != null)
                completeCallback(callbackObj);
            return count;
        }

        /// <summary>
        /// Stores a blank customer and returns it with its id
        /// </summary>
        public override CustomerInfo AddCustomer()
        {
            // All fields keep their defaults, and null strings are stored as "".
            CustomerInfo info = new CustomerInfo();
            info.Id = AddCustomer(info, false);
            return info;
        }

        /// <summary>
        /// With saveOld the old record stays, outdated, for the forms that name it, and info (and
        /// the default salesman) gets the id of the new record
        /// </summary>
        public override void ModifyCustomer(CustomerInfo info, bool saveOld)
        {
            if (saveOld)
            {
                // The old row is marked outdated and info is stored whole as a new current row,
                // whose id info takes.
                Execute("UPDATE customers SET outdated = 1 WHERE id = @id", "@id", info.Id);
                info.Id = AddCustomer(info, false);
            }
            else
                Execute("UPDATE customers SET " + CUSTOMER_COLUMNS + " WHERE id = @id", CustomerArgs(info, info.Outdated));
        }

        public override CustomerInfo GetCustomer(int id)
        {
            return QueryOne("SELECT * FROM customers WHERE id = @id", ReadCustomer, "@id", id);
        }

        /// <summary>
        /// The current customer with this customer ID, or null
        /// </summary>
        public override CustomerInfo GetCustomer(string customerId)
        {
            // The newest current row with that customer ID, or null.
            return QueryOne("SELECT * FROM customers WHERE customer_id = @cid AND outdated = 0 ORDER BY id DESC LIMIT 1",
                ReadCustomer, "@cid", customerId);
        }

        /// <summary>
        /// The discount and discount comments of the customer's latest form (billed to the
        /// customer); 0 and "" when there is none
        /// </summary>
        public override void GetCustomerDiscount(int customerId, out decimal discount, out string discountComments)
        {
            // The customer's newest form as billing customer, by form date and then by id.
            FormInfo form = QueryOne("SELECT * FROM forms WHERE billing_id = @customer ORDER BY form_date DESC, id DESC LIMIT 1",
                ReadForm, "@customer", customerId);
            discount = form == null ? 0 : form.DiscountPercent;
            discountComments = form == null ? "" : form.DiscountComments;
        }

        public override List<CustomerInfo> getAllCustomers()
        {
            // Only current customers, ordered by id.
            return Query("SELECT * FROM customers WHERE outdated = 0 ORDER BY id", ReadCustomer);
        }

        public override List<CustomerInfo> getCustomers(string custName, string companyName, string addr1)
        {
            // Each term matches as a substring, and an empty or null term matches any value, so
            // getCustomers("", "", "") lists every current customer.
            return Query("SELECT * FROM customers WHERE outdated = 0 AND sales_contact LIKE @name AND company_name LIKE @company " +
                "AND address1 LIKE @address ORDER BY id", ReadCustomer,
                "@name", Like(custName, false), "@company", Like(companyName, false), "@address", Like(addr1, false));
        }

        public override void clearCustomers()
        {
            // The rows are kept for the forms that name them but leave the current lists.
            Execute("UPDATE customers SET outdated = 1");
        }
        #endregion

        #region Item Functions
        /// <summary>
        /// The custom fields of every field set: id, type name
        /// </summary>
        private Dictionary<int, string> GetCustomFieldTypes()
        {
            // Covers fields of every set, not just the latest, so values of fields dropped from
            // the latest set are still read.
            Dictionary<int, string> types = new Dictionary<int, string>();
            foreach (KeyValuePair<int, string> field in Query("SELECT f.id, t.type_name FROM item_fields f JOIN item_field_types t ON t.id = f.type_id",
                r => new KeyValuePair<int, string>(Int(r, "id"), Str(r, "type_name"))))
                types[field.Key] = field.Value;
            return types;
        }

        /// <summary>
        /// The custom field values of the row r: an int (INT), decimal (FLOAT), string (STRING),
        /// bool (BOOL) or the option's text (LIST); fields without a value are left out
        /// </summary>
        private Dictionary<int, object> ReadCustomFields(MySqlDataReader r, Dictionary<int, string> types)
        {
            // A LIST field with value 3 in custom_12 becomes entry 12 holding the text of option
            // 3.
            Dictionary<int, object> fields = new Dictionary<int, object>();
            for (int i = 0; i < r.FieldCount; i++)
            {
                int fieldId;
                // Skips columns that are not custom columns, NULL values, suffixes that are not
                // numbers, and ids with no item_fields row.
                if (!r.GetName(i).StartsWith(CUSTOM_COLUMN) || r.IsDBNull(i)
                    || !int.TryParse(r.GetName(i).Substring(CUSTOM_COLUMN.Length), out fieldId) || !types.ContainsKey(fieldId))
                    continue;
                string type = types[fieldId];
                object value = r.GetValue(i);
                // The type name selects the conversion; STRING and any unlisted type fall through
                // to ToString.
                if (type == ItemFieldTypeInfo.TYPE_INT)
                    fields[fieldId] = Convert.ToInt32(value);
                else if (type == ItemFieldTypeInfo.TYPE_FLOAT)
                    fields[fieldId] = Convert.ToDecimal(value);
                else if (type == ItemFieldTypeInfo.TYPE_BOOL)
                    fields[fieldId] = Convert.ToInt32(value) != 0;
                else if (type == ItemFieldTypeInfo.TYPE_LIST)
                    fields[fieldId] = getListOptionString(Convert.ToInt32(value));
                else
                    fields[fieldId] = value.ToString();
            }
            return fields;
        }

        /// <summary>
        /// A custom field value as stored: bools as 1 or 0, a list option's text as its id
        /// </summary>
        private object CustomFieldValue(int fieldId, object value, Dictionary<int, string> types)
        {
            // A true value is stored as 1.
            if (value is bool)
                return (bool)value ? 1 : 0;
            // For a LIST field, text is looked up among that field's options; with no match the
            // value becomes null, meaning NULL. An int given for a list field passes through as
            // the option id.
            if (value is string && types.ContainsKey(fieldId) && types[fieldId] == ItemFieldTypeInfo.TYPE_LIST)
            {
                int optionId = getListOptionID(fieldId, (string)value);
                return optionId == -1 ? null : (object)optionId;
            }
            return value;
        }

        private Func<MySqlDataReader, SalesItemInfo> SalesItemReader(Dictionary<int, string> types)
        {
            // The field types are read once per query and captured by the returned reader.
            return r =>
            {
                SalesItemInfo info = new SalesItemInfo();
                info.Id = Int(r, "id");
                info.Description = Str(r, "description");
                info.Price = Dec(r, "price");
                info.Taxable = Bool(r, "taxable");
                info.Outdated = Bool(r, "outdated");
                info.CustomFields = ReadCustomFields(r, types);
                return info;
            };
        }

        public override Dictionary<int, object> getSalesItemCustomFields(int id)
        {
            SalesItemInfo item = getSalesItem(id);
            // An unknown item gives an empty dictionary instead of null.
            return item == null ? new Dictionary<int, object>() : item.CustomFields;
        }

        public override SalesItemInfo getSalesItem(int id)
        {
            return QueryOne("SELECT * FROM sales_items WHERE id = @id", SalesItemReader(GetCustomFieldTypes()), "@id", id);
        }

        public override List<SalesItemInfo> getAllSalesItems()
        {
            // Current items only, by description and then by id.
            return Query("SELECT * FROM sales_items WHERE outdated = 0 ORDER BY description, id", SalesItemReader(GetCustomFieldTypes()));
        }

        /// <summary>
        /// The id of a stored item (a current one first) with the same description, price, taxable
        /// flag and values of the custom fields item has, or -1
        /// </summary>
        public override int getSalesItem(SalesItemInfo item)
        {
            // One condition is added per custom field that item carries, and fields it lacks are
            // not compared. ORDER BY outdated puts current rows before outdated ones, and then the
            // newest.
            Dictionary<int, string> types = GetCustomFieldTypes();
            string sql = "SELECT id FROM sales_items WHERE description = @description AND price = @price AND taxable = @taxable";
            List<object> args = new List<object> { "@description", item.Description ?? "", "@price", item.Price, "@taxable", item.Taxable };
            if (item.CustomFields != null)
            {
                foreach (KeyValuePair<int, object> field in item.CustomFields)
                {
                    object value = CustomFieldValue(field.Key, field.Value, types);
                    // A null value, including a list text with no option, is compared with IS
                    // NULL, because = NULL matches nothing.
                    if (value == null)
                        sql += " AND " + CUSTOM_COLUMN + field.Key + " IS NULL";
                    else
                    {
                        // Parameter names come from the field id, e.g. @c4, so each field has its
                        // own name.
                        sql += " AND " + CUSTOM_COLUMN + field.Key + " = @c" + field.Key;
                        args.Add("@c" + field.Key);
                        args.Add(value);
                    }
                }
            }
            object id = Scalar(sql + " ORDER BY outdated, id DESC LIMIT 1", args.ToArray());
            return id == null ? -1 : Convert.ToInt32(id);
        }

        /// <summary>
        /// The form's items in their order, with their quantities
        /// </summary>
        public override List<SalesItemInfo> getSalesItems(int formId)
        {
            // The reader gets s.* plus the link's quantity and sort index from the join.
            Func<MySqlDataReader, SalesItemInfo> read = SalesItemReader(GetCustomFieldTypes());
            return Query("SELECT s.*, fi.quantity, fi.sort_index FROM form_items fi JOIN sales_items s ON s.id = fi.item_id " +
                "WHERE fi.form_id = @form ORDER BY fi.sort_index", r =>
                {
                    SalesItemInfo info = read(r);
                    info.Quantity = Int(r, "quantity");
                    info.SortIndex = Int(r, "sort_index");
                    return info;
                }, "@form", formId);
        }

        /// <summary>
        /// Stores the item with its custom fields (see ReadCustomFields for the value types; a
        /// list value may be the option's text or id); returns the new id
        /// </summary>
        public override int addSalesItem(SalesItemInfo item, bool outdated)
        {
            // CustomFields {7: 12} adds ", custom_7 = @c7" to the statement; the column must
            // already exist, as added by setFieldComplexData.
            Dictionary<int, string> types = GetCustomFieldTypes();
            string sql = "INSERT INTO sales_items SET description = @description, price = @price, taxable = @taxable, outdated = @outdated";
            List<object> args = new List<object> { "@description", item.Description ?? "", "@price", item.Price,
                "@taxable", item.Taxable, "@outdated", outdated };
            if (item.CustomFields != null)
            {
                foreach (KeyValuePair<int, object> field in item.CustomFields)
                {
                    sql += ", " + CUSTOM_COLUMN + field.Key + " = @c" + field.Key;
                    args.Add("@c" + field.Key);
                    args.Add(CustomFieldValue(field.Key, field.Value, types));
                }
            }
            return Insert(sql, args.ToArray());
        }

        public override int addSalesItems(List<SalesItemInfo> items, bool outdated, StepComplete callback, AllComplete completeCallback, object callbackObj)
        {
            // Same callback and count contract as AddCustomers; the new ids are written into the
            // list's objects.
            int count = 0;
            foreach (SalesItemInfo item in items)
            {
                item.Id = addSalesItem(item, outdated);
                count++;
                if (callback != null)
                    callback(callbackObj, count);
            }
            if (completeCallback != null)
                completeCallback(callbackObj);
            return count;
        }

        public override void setSalesItemOutdated(int itemId, bool outdated)
        {
            Execute("UPDATE sales_items SET outdated = @outdated WHERE id = @id", "@outdated", outdated, "@id", itemId);
        }

        /// <summary>
        /// Links the stored item (its id) to the form at sortIndex with its quantity; returns the
        /// link's id
        /// </summary>
        public override int addSalesItemAssoc(SalesItemInfo salesInfo, FormInfo formInfo, int sortIndex)
        {
            // Links by salesInfo.Id, which saveItems has resolved first.
            return Insert("INSERT INTO form_items (form_id, item_id, quantity, sort_index) VALUES (@form, @item, @quantity, @sort)",
                "@form", formInfo.Id, "@item", salesInfo.Id, "@quantity", salesInfo.Quantity, "@sort", sortIndex);
        }

        /// <summary>
        /// Replaces the form's items with the list, in its order. The blank item stays the blank
        /// item; an item that differs from every stored one is stored as a new outdated item (so
        /// it stays out of the sales item list).
        /// </summary>
        public override void saveItems(List<SalesItemInfo> salesItems, FormInfo formInfo)
        {
            // The form's existing links are deleted first, and one link per entry is inserted in
            // list order with sort_index set to its position. An item other than the blank one is
            // resolved to an identical stored item (current first) or else stored as outdated, and
            // its id is written into the passed object.
            int blankId = getBlankItem().Id;
            Execute("DELETE FROM form_items WHERE form_id = @form", "@form", formInfo.Id);
            for (int i = 0; i < salesItems.Count; i++)
            {
                SalesItemInfo item = salesItems[i];
                if (item.Id != blankId)
                {
                    item.Id = getSalesItem(item);
                    if (item.Id == -1)
                        item.Id = addSalesItem(item, true);
                }
                item.SortIndex = i;
                addSalesItemAssoc(item, formInfo, i);
            }
        }

        /// <summary>
        /// Marks every sales item outdated (forms keep theirs)
        /// </summary>
        public override void clearSalesItems()
        {
            // Rows stay for the forms that use them; DatabaseManager.DownloadSalesItems relies on
            // this before adding the copied items.
            Execute("UPDATE sales_items SET outdated = 1");
        }

        public override SalesItemInfo getBlankItem()
        {
            string value;
            int id;
            // The blank item's id is kept under BLANK_ITEM by CreateStaticDatabase.
            GetDefaultValue(BLANK_ITEM, out value, out id);
            return getSalesItem(id);
        }
        #endregion

        #region Search Functions
        /// <summary>
        /// Parameters for each value, added to args; returns them separated by commas
        /// </summary>
        private static string InList<T>(string name, List<T> values, List<object> args)
        {
            // With name @salesman and values {4, 9}, the result is "@salesman0, @salesman1", and
            // args gains both pairs.
            List<string> names = new List<string>();
            for (int i = 0; i < values.Count; i++)
            {
                names.Add(name + i);
                args.Add(name + i);
                args.Add(values[i]);
            }
            return string.Join(", ", names);
        }

        /// <summary>
        /// Forms from the start day through the end day
        /// </summary>
        private static void AddDates(DateTime start, DateTime end, List<string> where, List<object> args)
        {
            // A start of DateTime.MinValue means no lower bound; otherwise the bound is the start
            // of the start day.
            if (start > DateTime.MinValue)
            {
                where.Add("form_date >= @start");
                args.AddRange(new object[] { "@start", start.Date });
            }
            // The end day is included by comparing with the start of the following day. The
            // MaxValue check leaves the bound out and keeps AddDays(1) from running past the last
            // representable date.
            if (end.Date < DateTime.MaxValue.Date)
            {
                where.Add("form_date < @end");
                args.AddRange(new object[] { "@end", end.Date.AddDays(1) });
            }
        }

        /// <summary>
        /// Forms whose customer (in customerColumn) has a contact or company name containing name
        /// </summary>
        private static void AddCustomerName(string name, string customerColumn, List<string> where, List<object> args)
        {
            // An empty name adds no condition.
            if (string.IsNullOrEmpty(name))
                return;
            where.Add(customerColumn + " IN (SELECT id FROM customers WHERE sales_contact LIKE @customer OR company_name LIKE @customer)");
            args.AddRange(new object[] { "@customer", Like(name, false) });
        }

        /// <summary>
        /// Forms with an item whose description contains description
        /// </summary>
        private static void AddItemDescription(string description, List<string> where, List<object> args)
        {
            // An empty description adds no condition; otherwise a form matches if any of its item
            // lines matches.
            if (string.IsNullOrEmpty(description))
                return;
            where.Add("id IN (SELECT fi.form_id FROM form_items fi JOIN sales_items s ON s.id = fi.item_id WHERE s.description LIKE @item)");
            args.AddRange(new object[] { "@item", Like(description, false) });
        }

        /// <summary>
        /// The forms meeting every condition, newest first, with their items, expenses and trades
        /// </summary>
        private List<FormInfo> FindForms(List<string> where, List<object> args)
        {
            // Conditions are joined with AND, and no condition selects every form.
            string sql = "SELECT id FROM forms" + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "") +
                " ORDER BY form_date DESC, id DESC";
            // Each id is loaded through getForm, which runs its own queries for the form's items,
            // expenses and trades.
            return Query(sql, r => Int(r, "id"), args.ToArray()).ConvertAll(getForm);
        }

        /// <summary>
        /// The forms of the given type (-1: any), salespeople (empty: any) and days, whose
        /// billing or shipping customer, reference number, an item's description and PO number
        /// contain the strings given (empty: any)
        /// </summary>
        public override List<FormInfo> searchForms(int type, List<int> salesmanIds, DateTime startDateTime, DateTime endDateTime,
            string customerName, string referenceId, string itemDescription, string poNumber)
        {
            // type -1 means any form type, and null or empty salesmanIds means any salesperson.
            List<string> where = new List<string>();
            List<object> args = new List<object>();
            if (type != -1)
            {
                where.Add("form_type = @type");
                args.AddRange(new object[] { "@type", type });
            }
            if (salesmanIds != null && salesmanIds.Count > 0)
                where.Add("salesman_id IN (" + InList("@salesman", salesmanIds, args) + ")");
            AddDates(startDateTime, endDateTime, where, args);
            // Customer names are matched on the billing customer here.
            AddCustomerName(customerName, "billing_id", where, args);
            AddItemDescription(itemDescription, where, args);
            if (!string.IsNullOrEmpty(referenceId))
            {
                where.Add("reference_num LIKE @reference");
                args.AddRange(new object[] { "@reference", Like(referenceId, false) });
            }
            if (!string.IsNullOrEmpty(poNumber))
            {
                where.Add("po_number LIKE @po");
                args.AddRange(new object[] { "@po", Like(poNumber, false) });
            }
            return FindForms(where, args);
        }
        #endregion

        #region Expense Functions
        private static ExpenseItemInfo ReadExpense(MySqlDataReader r)
        {
            ExpenseItemInfo info = new ExpenseItemInfo();
            info.Id = Int(r, "id");
            info.Description = Str(r, "description");
            info.UnitPrice = Dec(r, "unit_price");
            info.ExtraPrice = Dec(r, "extra_price");
            info.Freight = Dec(r, "freight");
            info.Prep = Dec(r, "prep");
            info.Outdated = Bool(r, "outdated");
            return info;
        }

        public override ExpenseItemInfo getExpense(int id)
        {
            return QueryOne("SELECT * FROM expenses WHERE id = @id", ReadExpense, "@id", id);
        }

        /// <summary>
        /// The id of a stored expense with the same description and prices (a current one
        /// first), or -1
        /// </summary>
        public override int getExpense(ExpenseItemInfo item)
        {
            // Matches on description and every price column, current rows first, then the newest.
            object id = Scalar("SELECT id FROM expenses WHERE description = @description AND unit_price = @unit_price " +
                "AND extra_price = @extra_price AND freight = @freight AND prep = @prep ORDER BY outdated, id DESC LIMIT 1",
                "@description", item.Description ?? "", "@unit_price", item.UnitPrice, "@extra_price", item.ExtraPrice,
                "@freight", item.Freight, "@prep", item.Prep);
            return id == null ? -1 : Convert.ToInt32(id);
        }

        public override List<ExpenseItemInfo> getExpenses(int formId)
        {
            // Lines in their stored order, with the link's quantity and sort index.
            return Query("SELECT e.*, fe.quantity, fe.sort_index FROM form_expenses fe JOIN expenses e ON e.id = fe.expense_id " +
                "WHERE fe.form_id = @form ORDER BY fe.sort_index", r =>
                {
                    ExpenseItemInfo info = ReadExpense(r);
                    info.Quantity = Int(r, "quantity");
                    info.SortIndex = Int(r, "sort_index");
                    return info;
                }, "@form", formId);
        }

        public override int addExpense(ExpenseItemInfo item, bool outdated)
        {
            return Insert("INSERT INTO expenses (description, unit_price, extra_price, freight, prep, outdated) " +
                "VALUES (@description, @unit_price, @extra_price, @freight, @prep, @outdated)",
                "@description", item.Description ?? "", "@unit_price", item.UnitPrice, "@extra_price", item.ExtraPrice,
                "@freight", item.Freight, "@prep", item.Prep, "@outdated", outdated);
        }

        public override int addExpenseAssoc(ExpenseItemInfo expenseInfo, FormInfo formInfo, int sortIndex)
        {
            return Insert("INSERT INTO form_expenses (form_id, expense_id, quantity, sort_index) VALUES (@form, @expense, @quantity, @sort)",
                "@form", formInfo.Id, "@expense", expenseInfo.Id, "@quantity", expenseInfo.Quantity, "@sort", sortIndex);
        }

        /// <summary>
        /// Replaces the form's expenses with the list, in its order, as saveItems does
        /// </summary>
        public override void saveExpenses(List<ExpenseItemInfo> expenseItems, FormInfo formInfo)
        {
            // Works as saveItems does, except that an expense not found is stored as current.
            int blankId = getBlankExpense().Id;
            Execute("DELETE FROM form_expenses WHERE form_id = @form", "@form", formInfo.Id);
            for (int i = 0; i < expenseItems.Count; i++)
            {
                ExpenseItemInfo item = expenseItems[i];
                if (item.Id != blankId)
                {
                    item.Id = getExpense(item);
                    if (item.Id == -1)
                        item.Id = addExpense(item, false);
                }
                item.SortIndex = i;
                addExpenseAssoc(item, formInfo, i);
            }
        }

        public override ExpenseItemInfo getBlankExpense()
        {
            string value;
            int id;
            GetDefaultValue(BLANK_EXPENSE, out value, out id);
            return getExpense(id);
        }

        /// <summary>
        /// The latest stored expense with this description, or null
        /// </summary>
        public override ExpenseItemInfo getPreviousExpense(string description)
        {
            // Any stored expense, outdated ones included, takes part; the highest id wins.
            return QueryOne("SELECT * FROM expenses WHERE description = @description ORDER BY id DESC LIMIT 1", ReadExpense,
                "@description", description);
        }
        #endregion

        #region Trade Functions
        private static TradeItemInfo ReadTrade(MySqlDataReader r)
        {
            TradeItemInfo info = new TradeItemInfo();
            info.Id = Int(r, "id");
            info.Description = Str(r, "description");
            info.Make = Str(r, "make");
            info.Model = Str(r, "model");
            info.Year = Int(r, "year");
            info.Hours = Int(r, "hours");
            info.Tag = Str(r, "tag");
            info.SerialNumber = Str(r, "serial_number");
            info.Comments = Str(r, "comments");
            info.Allow = Dec(r, "allow");
            info.Book = Dec(r, "book");
            info.Ask = Dec(r, "ask");
            return info;
        }

        /// <summary>
        /// The same pairs serve the INSERT in addTrade and the TRADE_MATCH lookup in getTrade.
        /// </summary>
        private static object[] TradeArgs(TradeItemInfo item, bool outdated)
        {
            return new object[]
            {
                "@description", item.Description ?? "", "@make", item.Make ?? "", "@model", item.Model ?? "", "@year", item.Year,
                "@hours", item.Hours, "@tag", item.Tag ?? "", "@serial_number", item.SerialNumber ?? "",
                "@comments", item.Comments ?? "", "@allow", item.Allow, "@book", item.Book, "@ask", item.Ask, "@outdated", outdated
            };
        }

        /// <summary>
        /// Compares every stored column except outdated.
        /// </summary>
        private const string TRADE_MATCH = "description = @description AND make = @make AND model = @model AND year = @year " +
            "AND hours = @hours AND tag = @tag AND serial_number = @serial_number AND comments = @comments AND allow = @allow " +
            "AND book = @book AND ask = @ask";

        public override TradeItemInfo getTrade(int id)
        {
            return QueryOne("SELECT * FROM trades WHERE id = @id", ReadTrade, "@id", id);
        }

        /// <summary>
        /// The id of an identical stored trade, or -1
        /// </summary>
        public override int getTrade(TradeItemInfo item)
        {
            // Current rows first, then the newest.
            object id = Scalar("SELECT id FROM trades WHERE " + TRADE_MATCH + " ORDER BY outdated, id DESC LIMIT 1", TradeArgs(item, false));
            return id == null ? -1 : Convert.ToInt32(id);
        }

        public override List<TradeItemInfo> getTrades(int formId)
        {
            // form_id comes from the link row and is copied into FormId.
            return Query("SELECT t.*, ft.form_id, ft.sort_index FROM form_trades ft JOIN trades t ON t.id = ft.trade_id " +
                "WHERE ft.form_id = @form ORDER BY ft.sort_index", r =>
                {
                    TradeItemInfo info = ReadTrade(r);
                    info.FormId = Int(r, "form_id");
                    info.SortIndex = Int(r, "sort_index");
                    return info;
                }, "@form", formId);
        }

        public override int addTrade(TradeItemInfo item, bool outdated)
        {
            return Insert("INSERT INTO trades (description, make, model, year, hours, tag, serial_number, comments, allow, book, ask, outdated) " +
                "VALUES (@description, @make, @model, @year, @hours, @tag, @serial_number, @comments, @allow, @book, @ask, @outdated)",
                TradeArgs(item, outdated));
        }

        public override int addTradeAssoc(TradeItemInfo tradeInfo, FormInfo formInfo, int sortIndex)
        {
            return Insert("INSERT INTO form_trades (form_id, trade_id, sort_index) VALUES (@form, @trade, @sort)",
                "@form", formInfo.Id, "@trade", tradeInfo.Id, "@sort", sortIndex);
        }

        /// <summary>
        /// Replaces the form's trades with the list, in its order, as saveItems does
        /// </summary>
        public override void saveTrades(List<TradeItemInfo> tradeItems, FormInfo formInfo)
        {
            // Works as saveExpenses does, and also sets each trade's FormId to the form.
            int blankId = getBlankTrade().Id;
            Execute("DELETE FROM form_trades WHERE form_id = @form", "@form", formInfo.Id);
            for (int i = 0; i < tradeItems.Count; i++)
            {
                TradeItemInfo item = tradeItems[i];
                if (item.Id != blankId)
                {
                    item.Id = getTrade(item);
                    if (item.Id == -1)
                        item.Id = addTrade(item, false);
                }
                item.SortIndex = i;
                item.FormId = formInfo.Id;
                addTradeAssoc(item, formInfo, i);
            }
        }

        public override TradeItemInfo getBlankTrade()
        {
            string value;
            int id;
            GetDefaultValue(BLANK_TRADE, out value, out id);
            return getTrade(id);
        }
        #endregion

        #region Report Functions
        private static ReportField ReadReportField(MySqlDataReader r)
        {
            return new ReportField(Int(r, "id"), Str(r, "friendly_name"), Str(r, "property_name"));
        }

        private static ReportInfo ReadReport(MySqlDataReader r)
        {
            ReportInfo info = new ReportInfo();
            info.ID = Int(r, "id");
            info.Name = Str(r, "name");
            // begin_date and end_date are NOT NULL, so they are converted without a NULL check.
            info.BeginDate = Convert.ToDateTime(r["begin_date"]);
            info.EndDate = Convert.ToDateTime(r["end_date"]);
            info.TimeSpanId = Int(r, "time_span_id");
            info.CompanyId = Int(r, "company_id");
            info.SalesmanId = Int(r, "salesman_id");
            info.CustomerName = Str(r, "customer_name");
            info.States = Str(r, "states");
            info.ItemDescription = Str(r, "item_description");
            info.Comments = Str(r, "comments");
            return info;
        }

        /// <summary>
        /// Adds the report's form types and fields, and the dates of its time span
        /// </summary>
        private ReportInfo LoadReport(ReportInfo info)
        {
            // The report's chosen form types, in id order.
            info.Types = Query("SELECT t.id, t.name FROM report_types rt JOIN form_types t ON t.id = rt.type_id " +
                "WHERE rt.report_id = @id ORDER BY t.id", r => new MatchingResult(Int(r, "id"), Str(r, "name")), "@id", info.ID);
            // The count of all form types is set on the report alongside its chosen ones.
            info.AllTypesCount = GetAllFormTypes().Count;
            info.Fields = Query("SELECT f.* FROM report_selected_fields s JOIN report_fields f ON f.id = s.field_id " +
                "WHERE s.report_id = @id ORDER BY s.sort_index", ReadReportField, "@id", info.ID);
            // Stored dates are replaced when the report has a time span.
            ApplyTimeSpan(info);
            return info;
        }

        /// <summary>
        /// A report with a time span covers the span that holds today
        /// </summary>
        private void ApplyTimeSpan(ReportInfo info)
        {
            // A TimeSpanId that matches a stored span sets the dates to run from the span's begin
            // date to today; -1 or an unknown id keeps the stored dates.
            ReportTimeSpan span = GetAllReportTimeSpans().Find(t => t.ID == info.TimeSpanId);
            if (span != null)
            {
                info.BeginDate = span.GetBeginDate();
                info.EndDate = DateTime.Today;
            }
        }

        private const string REPORT_COLUMNS = "name = @name, begin_date = @begin, end_date = @end, time_span_id = @span, " +
            "company_id = @company, salesman_id = @salesman, customer_name = @customer, states = @states, " +
            "item_description = @item, comments = @comments";

        private static object[] ReportArgs(ReportInfo info)
        {
            return new object[]
            {
                "@id", info.ID, "@name", info.Name ?? "", "@begin", info.BeginDate, "@end", info.EndDate, "@span", info.TimeSpanId,
                "@company", info.CompanyId, "@salesman", info.SalesmanId, "@customer", info.CustomerName ?? "",
                "@states", info.States ?? "", "@item", info.ItemDescription ?? "", "@comments", info.Comments ?? ""
            };
        }

        /// <summary>
        /// Stores the report's form types and fields in place of the old ones
        /// </summary>
        private void SaveReportLists(ReportInfo info)
        {
            // The old lists are deleted first, so this serves both new and changed reports.
            Execute("DELETE FROM report_types WHERE report_id = @id", "@id", info.ID);
            Execute("DELETE FROM report_selected_fields WHERE report_id = @id", "@id", info.ID);
            foreach (MatchingResult type in info.Types)
                Execute("INSERT INTO report_types (report_id, type_id) VALUES (@id, @type)", "@id", info.ID, "@type", type.mId);
            for (int i = 0; i < info.Fields.Count; i++)
                Execute("INSERT INTO report_selected_fields (report_id, field_id, sort_index) VALUES (@id, @field, @sort)",
                    "@id", info.ID, "@field", info.Fields[i].ID, "@sort", i);
        }

        public override List<ReportTimeSpan> GetAllReportTimeSpans()
        {
            return Query("SELECT * FROM report_time_spans ORDER BY id", r =>
                new ReportTimeSpan { ID = Int(r, "id"), Name = Str(r, "name"), Unit = Str(r, "unit") });
        }

        public override List<string> GetAllUsedStates()
        {
            // States of customers that are the billing or shipping customer of at least one form,
            // each once, sorted, with empty states left out.
            return Query("SELECT DISTINCT state FROM customers WHERE state <> '' AND (id IN (SELECT billing_id FROM forms) " +
                "OR id IN (SELECT shipping_id FROM forms)) ORDER BY state", r => Str(r, "state"));
        }

        public override List<ReportField> GetAllReportFields()
        {
            return Query("SELECT * FROM report_fields ORDER BY id", ReadReportField);
        }

        public override List<FormInfo> RunReport(ReportInfo reportInfo, bool searchShipping)
        {
            // The time span is applied first, so a saved report covers the current period.
            ApplyTimeSpan(reportInfo);
            List<string> where = new List<string>();
            List<object> args = new List<object>();
            AddDates(reportInfo.BeginDate, reportInfo.EndDate, where, args);
            if (reportInfo.CompanyId != -1)
            {
                where.Add("company_id = @company");
                args.AddRange(new object[] { "@company", reportInfo.CompanyId });
            }
            if (reportInfo.SalesmanId != -1)
            {
                where.Add("salesman_id = @salesman");
                args.AddRange(new object[] { "@salesman", reportInfo.SalesmanId });
            }
            // Types are filtered only when CheckTypes says so, e.g. for a partial selection.
            if (reportInfo.CheckTypes())
                where.Add("form_type IN (" + InList("@type", reportInfo.Types.ConvertAll(t => t.mId), args) + ")");
            // searchShipping picks whether both the customer-name and the state conditions apply
            // to the shipping or the billing customer.
            string customerColumn = searchShipping ? "shipping_id" : "billing_id";
            AddCustomerName(reportInfo.CustomerName, customerColumn, where, args);
            if (reportInfo.CheckStates())
                where.Add(customerColumn + " IN (SELECT id FROM customers WHERE state IN (" + InList("@state", reportInfo.GetStates(), args) + "))");
            AddItemDescription(reportInfo.ItemDescription, where, args);
            if (!string.IsNullOrEmpty(reportInfo.Comments))
            {
                where.Add("comments LIKE @comments");
                args.AddRange(new object[] { "@comments", Like(reportInfo.Comments, false) });
            }
            return FindForms(where, args);
        }

        public override List<ReportInfo> GetAllReports()
        {
            // Each report is completed with its lists and time span dates.
            return Query("SELECT * FROM reports ORDER BY name", ReadReport).ConvertAll(LoadReport);
        }

        public override ReportInfo GetReport(int id)
        {
            ReportInfo info = QueryOne("SELECT * FROM reports WHERE id = @id", ReadReport, "@id", id);
            return info == null ? null : LoadReport(info);
        }

        public override int GetReportID(string name)
        {
            // MIN(id) picks the oldest report with that name; none gives -1.
            object id = Scalar("SELECT MIN(id) FROM reports WHERE name = @name", "@name", name);
            return id == null ? -1 : Convert.ToInt32(id);
        }

        public override ReportInfo GetReport(string name)
        {
            // An unknown name yields -1, which no AUTO_INCREMENT id equals, so the result is null.
            return GetReport(GetReportID(name));
        }

        public override void DeleteReport(int id)
        {
            // The report's type and field lists are removed with it.
            Execute("DELETE FROM reports WHERE id = @id", "@id", id);
            Execute("DELETE FROM report_types WHERE report_id = @id", "@id", id);
            Execute("DELETE FROM report_selected_fields WHERE report_id = @id", "@id", id);
        }

        public override int SaveReport(ReportInfo info)
        {
            // Always inserts a new row, even when a report of that name exists.
            info.ID = Insert("INSERT INTO reports SET " + REPORT_COLUMNS, ReportArgs(info));
            SaveReportLists(info);
            return info.ID;
        }

        public override void ModifyReportByName(ReportInfo info)
        {
            // Finds the report by name (the oldest of that name) and updates it, or saves a new
            // one when there is none.
            info.ID = GetReportID(info.Name);
            if (info.ID == -1)
            {
                SaveReport(info);
                return;
            }
            Execute("UPDATE reports SET " + REPORT_COLUMNS + " WHERE id = @id", ReportArgs(info));
            SaveReportLists(info);
        }
        #endregion

        #region Default Values
        public override bool SetDefaultValue(string name, string value, int intValue)
        {
            // name is the primary key, so an existing default is overwritten instead of
            // duplicated.
            Execute("INSERT INTO default_values (name, value, int_value) VALUES (@name, @value, @int) " +
                "ON DUPLICATE KEY UPDATE value = @value, int_value = @int", "@name", name, "@value", value ?? "", "@int", intValue);
            return true;
        }

        public override bool GetDefaultValue(string name, out string value, out int intValue)
        {
            // Both values are returned as strings in one array because QueryOne needs a reference
            // type; a missing name gives "", 0 and false.
            string[] found = QueryOne("SELECT value, int_value FROM default_values WHERE name = @name",
                r => new string[] { Str(r, "value"), Int(r, "int_value").ToString() }, "@name", name);
            value = found == null ? "" : found[0];
            intValue = found == null ? 0 : int.Parse(found[1]);
            return found != null;
        }

        /// <summary>
        /// A default that names record oldId (DefaultCompany, DefaultSalesman) names newId instead
        /// </summary>
        private void MoveDefaultValue(string name, int oldId, int newId)
        {
            // Changes the default only if it currently names oldId.
            Execute("UPDATE default_values SET int_value = @new WHERE name = @name AND int_value = @old",
                "@name", name, "@old", oldId, "@new", newId);
        }
        #endregion

        #region Matches
        public override List<MatchingResult> GetMatches(string table, string column, string searchString, bool notOutdated)
        {
            return GetMatches(table, column, searchString, notOutdated, false);
        }

        public override List<MatchingResult> GetMatches(string table, string column, string searchString, bool notOutdated, bool mustBeginWith)
        {
            // table and column go into the SQL text as identifiers inside backticks, so they must
            // be schema names such as those listed in the class summary; only the search text is a
            // parameter. The outdated filter is added only for tables that have that column.
            string outdated = notOutdated && OUTDATED_TABLES.Contains(table) ? " AND outdated = 0" : "";
            // Grouping by the column lists each distinct value once, paired with the lowest id
            // that holds it.
            return Query("SELECT MIN(id) AS id, `" + column + "` AS value FROM `" + table + "` WHERE `" + column + "` LIKE @search" +
                outdated + " GROUP BY `" + column + "` ORDER BY `" + column + "`",
                r => new MatchingResult(Int(r, "id"), Str(r, "value")), "@search", Like(searchString, mustBeginWith));
        }

        public override List<MatchingResult> GetMatchesCustomFields(int customFieldId, string searchString, bool notOutdated, bool mustBeginWith)
        {
            Dictionary<int, string> types = GetCustomFieldTypes();
            // A list field is searched among its option texts and returns option ids.
            if (types.ContainsKey(customFieldId) && types[customFieldId] == ItemFieldTypeInfo.TYPE_LIST)
                return Query("SELECT id, text FROM item_field_options WHERE field_id = @field AND text LIKE @search ORDER BY text",
                    r => new MatchingResult(Int(r, "id"), Str(r, "text")), "@field", customFieldId, "@search", Like(searchString, mustBeginWith));
            // Other custom columns are cast to text so that LIKE also works on numbers and flags.
            string column = "CAST(" + CUSTOM_COLUMN + customFieldId + " AS CHAR)";
            return Query("SELECT MIN(id) AS id, " + column + " AS value FROM sales_items WHERE " + column + " LIKE @search" +
                (notOutdated ? " AND outdated = 0" : "") + " GROUP BY value ORDER BY value",
                r => new MatchingResult(Int(r, "id"), Str(r, "value")), "@search", Like(searchString, mustBeginWith));
        }

        public override List<MatchingResult> GetDistinctMatches(string table, string column, string searchString)
        {
            // notOutdated is false, so outdated rows take part.
            return GetMatches(table, column, searchString, false, false);
        }

        public override List<MatchingResult> GetDistinctMatches(string table, string column, string searchString, bool mustBeginWith)
        {
            return GetMatches(table, column, searchString, false, mustBeginWith);
        }
        #endregion

        #region Connection
        /// <summary>
        /// An open connection to the database; the caller closes it
        /// </summary>
        public override DbConnection OpenConnection()
        {
            // Returns an open connection; the caller must dispose it, as the SQL helpers do with
            // using.
            MySqlConnection conn = new MySqlConnection(mConnectionString);
            conn.Open();
            return conn;
        }

        public override bool ConnectionGood()
        {
            try
            {
                // Opens and disposes a connection; only a MySqlException is reported as false.
                using (OpenConnection())
                    return true;
            }
            catch (MySqlException)
            {
                return false;
            }
        }

        public override bool CreatedNew
        {
            get { return mCreatedNew; }
        }

        public override bool Failed
        {
            get { return mFailed; }
        }
        #endregion
    }
}
