/*
 * Exercises the main window's Server menu handlers against the server database and a local one
 * that DatabaseManager opens. Each test checks which database is in use, what is copied down and
 * what the window shows. The constructor seeds the server with a default company and salesman.
 * Dispose shuts DatabaseManager down and writes the port setting back, because one test changes
 * it. The handlers and fields are private, so they are reached by reflection; dialogs are answered
 * by the function passed to Gui.Run, and their texts collect in Gui.Dialogs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using OrderMonkey.Database;
using OrderMonkey.Database.Structures;
using OrderMonkey.Forms;
using Xunit;

namespace OrderMonkey.Tests
{
    /// <summary>
    /// The Server menu: Settings, Go Offline, Restore Connection and Download Sales Items, driven
    /// through the main window's handlers
    /// </summary>
    [Collection("Database")]
    public class ServerTests : DatabaseFixture, IDisposable
    {
        private const BindingFlags PRIVATE = BindingFlags.Instance | BindingFlags.NonPublic;

        public ServerTests()
        {
            AddCompanyAndSalesman(DB);
        }

        /// <summary>
        /// Each test starts online on fresh databases with the test server's settings
        /// </summary>
        public void Dispose()
        {
            // Terminate runs first. The port written back undoes the settings test, which stores
            // port 1.
            DatabaseManager.Instance.Terminate();
            Context.Instance.AddValue("ServerPort", Port.ToString());
        }

        #region Helpers
        /// <summary>
        /// Stores a company and a salesman in db and makes each the default, using the id its Add
        /// call returns.
        /// </summary>
        private static void AddCompanyAndSalesman(DatabaseAccessor db)
        {
            CompanyInfo company = new CompanyInfo();
            company.Name = "Acme Farm Supply";
            SalesmanInfo salesman = new SalesmanInfo();
            salesman.Name = "Jo Seller";
            salesman.Prefix = "JS";
            db.SetDefaultValue("DefaultCompany", "", db.AddCompany(company));
            db.SetDefaultValue("DefaultSalesman", "", db.AddSalesman(salesman));
        }

        private static T Get<T>(object target, string field)
        {
            // Reads a private instance field by name. A wrong name gives a null FieldInfo and then
            // a NullReferenceException.
            return (T)target.GetType().GetField(field, PRIVATE).GetValue(target);
        }

        private static void Call(MainForm form, string handler)
        {
            typeof(MainForm).GetMethod(handler, PRIVATE).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static MainForm Open()
        {
            MainForm form = new MainForm();
            // false opens the window without the first-run setup wizard that initAll(true) runs in
            // the company menu tests.
            form.initAll(false);
            return form;
        }

        private static ItemFieldComplexInfo Field(string name, string type, params string[] options)
        {
            ItemFieldComplexInfo field = new ItemFieldComplexInfo();
            field.FieldInfo.Name = name;
            field.TypeInfo.TypeName = type;
            foreach (string option in options)
                field.Options.Add(new ItemFieldOptionInfo { Text = option });
            return field;
        }

        private static SalesItemInfo Item(string description, Dictionary<int, object> customFields = null)
        {
            SalesItemInfo item = new SalesItemInfo();
            item.Description = description;
            // Every item costs 10; only the description and custom fields vary.
            item.Price = 10;
            item.CustomFields = customFields;
            return item;
        }

        /// <summary>
        /// The state the window shows for the connection
        /// </summary>
        private static string Status(MainForm form)
        {
            // Joins the status label text with the names of whichever Go Offline, Download and
            // Restore items are enabled, for example "Online GoOffline Download" or "Offline
            // Restore".
            return Get<ToolStripStatusLabel>(form, "mConnectionStatus").Text
                + (Get<ToolStripMenuItem>(form, "mGoOfflineToolStripMenuItem").Enabled ? " GoOffline" : "")
                + (Get<ToolStripMenuItem>(form, "mDownloadSalesItemsToolStripMenuItem").Enabled ? " Download" : "")
                + (Get<ToolStripMenuItem>(form, "mRestoreConnectionToolStripMenuItem").Enabled ? " Restore" : "");
        }
        #endregion

        [Fact]
        public void DownloadCopiesTheCurrentItemsWithTheirCustomFieldsInPlaceOfTheLocalOnes()
        {
            DatabaseAccessor server = DB;
            // Fields of string, list and bool type. setFieldComplexData gives them the ids that
            // the items' custom field keys use.
            List<ItemFieldComplexInfo> fields = new List<ItemFieldComplexInfo> { Field("Color", ItemFieldTypeInfo.TYPE_STRING),
                Field("Size", ItemFieldTypeInfo.TYPE_LIST, "Small", "Large"), Field("Diesel", ItemFieldTypeInfo.TYPE_BOOL) };
            server.setFieldComplexData(fields);
            server.addSalesItem(Item("Tractor", new Dictionary<int, object> {
                { fields[0].FieldInfo.ID, "Red" }, { fields[1].FieldInfo.ID, "Large" }, { fields[2].FieldInfo.ID, true } }), false);
            server.addSalesItem(Item("Mower", new Dictionary<int, object> { { fields[1].FieldInfo.ID, "Small" } }), false);
            // Old plow is added with true and is not downloaded, so the dialog counts 2 items.
            // Local only is replaced, not kept.
            server.addSalesItem(Item("Old plow"), true);
            DatabaseAccessor local = DatabaseManager.OpenLocalDatabase();
            local.addSalesItem(Item("Local only"), false);

            List<int> firstIds = new List<int>();
            Gui.Run(() =>
            {
                MainForm form = Open();
                Call(form, "downloadSalesItemsToolStripMenuItem_Click");
                // The ids of the local fields after the first download. They are compared after
                // the second download to show that no field was added or renumbered.
                local.getFieldComplexData().ForEach(f => firstIds.Add(f.FieldInfo.ID));
                // downloading again keeps the local fields (no new columns)
                Call(form, "downloadSalesItemsToolStripMenuItem_Click");
            });
            Assert.Contains("2 sales item(s) downloaded", Gui.Dialogs[0]);

            List<ItemFieldComplexInfo> localFields = local.getFieldComplexData();
            Assert.Equal(new[] { "Color", "Size", "Diesel" }, localFields.ConvertAll(f => f.FieldInfo.Name));
            Assert.Equal(firstIds, localFields.ConvertAll(f => f.FieldInfo.ID));
            Assert.Equal(new[] { "Small", "Large" }, localFields[1].Options.ConvertAll(o => o.Text));
            List<SalesItemInfo> items = local.getAllSalesItems();
            Assert.Equal(new[] { "Mower", "Tractor" }, items.ConvertAll(i => i.Description));
            // The custom fields are checked against the local field ids, so the download maps each
            // value onto the local copy of its field.
            Assert.Equal(new Dictionary<int, object> { { localFields[1].FieldInfo.ID, "Small" } }, items[0].CustomFields);
            Assert.Equal(new Dictionary<int, object> { { localFields[0].FieldInfo.ID, "Red" }, { localFields[1].FieldInfo.ID, "Large" },
                { localFields[2].FieldInfo.ID, true } }, items[1].CustomFields);
        }

        [Fact]
        public void GoingOfflineAndBackSwitchesTheDatabaseInUseAfterAskingAboutChanges()
        {
            DatabaseAccessor server = DB;
            server.addSalesItem(Item("Tractor"), false);
            // The answer function reads this when each Save Changes question opens, so changing it
            // between calls changes the answer.
            DialogResult saveAnswer = DialogResult.Cancel;
            Gui.Run(() =>
            {
                MainForm form = Open();
                form.Show();
                Assert.Equal("Online GoOffline Download", Status(form));
                // Downloading first puts Tractor into the local database that going offline
                // switches to.
                Call(form, "downloadSalesItemsToolStripMenuItem_Click");

                // cancelling the question about unsaved changes keeps the server
                form.Modified = true;
                Call(form, "mGoOfflineToolStripMenuItem_Click");
                Assert.Same(server, DatabaseManager.Instance.DBInstance);

                // the new local database gets the setup wizard; a new form offers the items
                saveAnswer = DialogResult.No;
                Call(form, "mGoOfflineToolStripMenuItem_Click");
                Assert.True(DatabaseManager.Instance.Offline);
                Assert.NotSame(server, DatabaseManager.Instance.DBInstance);
                Assert.Equal("Offline Restore", Status(form));
                Assert.False(form.Modified);
                Assert.Contains(DatabaseManager.Instance.DBInstance.GetMatches("sales_items", "description", "Trac", true, true),
                    m => m.mName == "Tractor");

                Call(form, "restoreConnectionToolStripMenuItem_Click");
                Assert.False(DatabaseManager.Instance.Offline);
                Assert.Equal("Online GoOffline Download", Status(form));
                Assert.Equal("Acme Farm Supply", DatabaseManager.Instance.DBInstance.GetAllCompanies()[0].Name);
                form.Close();
            }, f =>
            {
                // Answers only the Save Changes question, with whatever saveAnswer holds at that
                // moment.
                if (f.Text != "Save Changes")
                    return false;
                f.DialogResult = saveAnswer;
                return true;
            });
            // Two Save Changes questions, the cancelled one and the one answered No, and one setup
            // dialog for the fresh local database.
            Assert.Equal(2, Gui.Dialogs.FindAll(d => d.StartsWith("Save Changes")).Count);
            Assert.Single(Gui.Dialogs.FindAll(d => d.StartsWith("OrderMonkey Setup")));
        }

        [Fact]
        public void RestoreWithSettingsOfAWrongPortFailsAndStaysOffline()
        {
            // Seeds the local database with a company and a salesman as well. Unlike in the
            // offline test, no setup dialog is among the two dialogs counted below.
            AddCompanyAndSalesman(DatabaseManager.OpenLocalDatabase());
            Gui.Run(() =>
            {
                MainForm form = Open();
                Call(form, "mGoOfflineToolStripMenuItem_Click");
                DatabaseAccessor local = DatabaseManager.Instance.DBInstance;

                // The answer function below sets port 1 and presses OK, which writes ServerPort
                // and ServerHost to Context.
                Call(form, "settingsToolStripMenuItem_Click");
                Assert.Equal(1, Context.Instance.GetIntValue("ServerPort", 0));
                Assert.Equal("127.0.0.1", Context.Instance.GetStringValue("ServerHost", ""));

                // Restoring with port 1 fails: the same local instance stays in use, and the menu
                // still shows Offline Restore.
                Call(form, "restoreConnectionToolStripMenuItem_Click");
                Assert.Same(local, DatabaseManager.Instance.DBInstance);
                Assert.Equal("Offline Restore", Status(form));
            }, f =>
            {
                if (!(f is ServerSettingsForm))
                    return false;
                Get<NumericUpDown>(f, "mPortNum").Value = 1;
                Get<Button>(f, "mOKBtn").PerformClick();
                return true;
            });
            Assert.Equal(2, Gui.Dialogs.Count);
            Assert.Contains("Could not connect to the server", Gui.Dialogs[1]);
            Assert.Contains("still working offline", Gui.Dialogs[1]);
        }
    }
}
