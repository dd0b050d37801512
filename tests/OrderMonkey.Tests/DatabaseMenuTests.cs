/*
 * Exercises the main window's Database menu by invoking its private click handlers through
 * reflection inside Gui.Run. The second Gui.Run argument receives each dialog and returns whether
 * it answered it. Results are checked through DB, the accessor DatabaseFixture opens on this
 * class's own databases. Custom sales item fields go through three dialog sessions that add,
 * rename and remove fields. Backup, clear and restore run in one session, and clearing the local
 * database is first cancelled and then confirmed. A last test reads registry values through
 * RegistryHelper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OrderMonkey.Database;
using OrderMonkey.Database.Structures;
using OrderMonkey.Forms;
using OrderMonkey.Forms.Controls;
using OrderMonkey.Util;
using Xunit;
using static OrderMonkey.Tests.ImportTests;

namespace OrderMonkey.Tests
{
    /// <summary>
    /// The Database menu: custom fields of sales items, clearing, backup and restore
    /// </summary>
    [Collection("Database")]
    public class DatabaseMenuTests : DatabaseFixture
    {
        /// <summary>
        /// Runs a menu handler of the main window
        /// </summary>
        private static void Menu(MainForm form, string handler)
        {
            // Handlers are private instance methods taking (sender, EventArgs), so the form itself
            // is passed as sender. A misspelled handler name makes GetMethod return null and the
            // Invoke call throw.
            typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// Answers a save or open dialog with file; false for any other dialog
        /// </summary>
        private static bool ChooseFile(Form dialog, string file)
        {
            // Only a combo box of exactly type ComboBox with the editable DropDown style gets the
            // path. Subclasses and drop-down lists are left alone.
            foreach (Control control in dialog.Controls)
            {
                if (control.GetType() == typeof(ComboBox) && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
                    control.Text = file;
            }
            // Tries Save first and Open only if that fails. It returns false when the dialog has
            // neither button, which lets the caller fall back to another answer, as at 415.
            return Click(dialog, "Save") || Click(dialog, "Open");
        }

        /// <summary>
        /// Opens Database > Modify Sales Item Information from the main window, lets edit change
        /// the dialog, and returns the headers of the sale items grid afterwards
        /// </summary>
        private static List<string> EditFields(Action<ModifySalesItemFieldsForm> edit)
        {
            // Filled inside the Gui.Run action and read after it returns, so the headers leave the
            // GUI session through this captured list.
            List<string> columns = new List<string>();
            Gui.Run(() =>
            {
                MainForm main = new MainForm();
                Menu(main, "modifySalesItemsToolStripMenuItem_Click");
                // Read after the menu handler returns, so the headers show the fields as saved by
                // the dialog.
                foreach (DataGridViewColumn column in Field<OrderTable>(main, "mOrderTable").Table.Columns)
                    columns.Add(column.HeaderText);
            }, f =>
            {
                // Every other dialog, such as a confirmation, is answered Yes. The removal at 386
                // depends on this to go through.
                if (!(f is ModifySalesItemFieldsForm))
                    return Click(f, "Yes");
                // after this tick, so that the dialogs it opens get answered too
                f.BeginInvoke(new Action(() => edit((ModifySalesItemFieldsForm)f)));
                return true;
            });
            return columns;
        }

        private static void AddOption(ModifySalesItemFieldsForm form, string text)
        {
            // Sets the text first and then presses Add, so the options are stored in call order:
            // Matte then Gloss, as asserted at 356.
            Field<TextBox>(form, "mOptionTxt").Text = text;
            Field<Button>(form, "mAddOptionBtn").PerformClick();
        }

        [Fact]
        public void CustomFieldsRoundTripThroughTheDialog()
        {
            List<string> columns = EditFields(form =>
            {
                Field<Button>(form, "mAddBtn").PerformClick();
                Field<TextBox>(form, "mNameTxt").Text = "Finish";
                // The combo shows the friendly type name, while the stored type is TYPE_LIST,
                // which is checked at 355.
                Field<ComboBox>(form, "mTypeCombo").SelectedItem = ItemFieldTypeInfo.FRIENDLY_TYPE_LIST;
                AddOption(form, "Matte");
                AddOption(form, "Gloss");
                Field<Button>(form, "mSaveBtn").PerformClick();
            });

            Assert.Contains("Finish", columns);
            // Assert.Single both checks that exactly one field exists and returns it for the
            // checks that follow.
            ItemFieldComplexInfo finish = Assert.Single(DB.getFieldComplexData());
            Assert.Equal("Finish", finish.FieldInfo.Name);
            Assert.Equal(ItemFieldTypeInfo.TYPE_LIST, finish.TypeInfo.TypeName);
            Assert.Equal(new[] { "Matte", "Gloss" }, finish.Options.Select(o => o.Text));
            // the sales items have its column now
            SalesItemInfo item = new SalesItemInfo();
            item.Description = "Desk";
            // Custom field values are keyed by the field's ID and hold the chosen option text.
            item.CustomFields = new Dictionary<int, object> { { finish.FieldInfo.ID, "Gloss" } };
            int id = DB.addSalesItem(item, false);
            Assert.Equal("Gloss", DB.getSalesItemCustomFields(id)[finish.FieldInfo.ID]);

            // rename it and an option, add a number field
            columns = EditFields(form =>
            {
                // No field is selected first. The assertion at 378 expects this name to replace
                // Finish, the one existing field.
                Field<TextBox>(form, "mNameTxt").Text = "Surface";
                // Changes option 0 (Matte) to Satin. That leaves the order Satin, Gloss, checked
                // at 379.
                Field<ListBox>(form, "mOptionsList").SelectedIndex = 0;
                Field<TextBox>(form, "mOptionTxt").Text = "Satin";
                Field<Button>(form, "mChangeOptionBtn").PerformClick();
                Field<Button>(form, "mAddBtn").PerformClick();
                Field<TextBox>(form, "mNameTxt").Text = "Weight";
                Field<ComboBox>(form, "mTypeCombo").SelectedItem = ItemFieldTypeInfo.FRIENDLY_TYPE_FLOAT;
                Field<Button>(form, "mSaveBtn").PerformClick();
            });
            Assert.Contains("Weight", columns);
            List<ItemFieldComplexInfo> fields = DB.getFieldComplexData();
            Assert.Equal(new[] { "Surface", "Weight" }, fields.Select(f => f.FieldInfo.Name));
            Assert.Equal(new[] { "Satin", "Gloss" }, fields[0].Options.Select(o => o.Text));
            Assert.Equal(ItemFieldTypeInfo.TYPE_FLOAT, fields[1].TypeInfo.TypeName);

            // remove the list field (the removal is confirmed)
            EditFields(form =>
            {
                // Index 0 is Surface, the list field, since 378 showed the order Surface, Weight.
                Field<ListBox>(form, "mFieldsList").SelectedIndex = 0;
                Field<Button>(form, "mRemoveBtn").PerformClick();
                Field<Button>(form, "mSaveBtn").PerformClick();
            });
            // After the confirmed removal, only the number field is left.
            Assert.Equal(new[] { "Weight" }, DB.getFieldComplexData().Select(f => f.FieldInfo.Name));
        }

        [Fact]
        public void ClearBackupClearRestoreBringsTheDataBack()
        {
            CustomerInfo customer = new CustomerInfo();
            customer.CustomerID = "K1";
            customer.Address1 = "1 Kayak Way";
            DB.AddCustomer(customer);
            SalesItemInfo item = new SalesItemInfo();
            item.Description = "Kayak";
            item.Price = 450m;
            DB.addSalesItem(item, false);
            // The spaces in the file name check that the backup and restore paths survive a path
            // with spaces. The GUID keeps runs apart.
            string file = Path.Combine(Path.GetTempPath(), "om backup " + Guid.NewGuid().ToString("N") + ".sql");
            // Filled inside the GUI session and asserted afterwards: the customer count and the
            // Kayak count taken between clearing and restore.
            int[] counts = new int[2];

            Gui.Run(() =>
            {
                MainForm main = new MainForm();
                // All four handlers run in order in one session. Backup writes the file through
                // the save dialog, both clears are confirmed with Yes, and restore reads the same
                // file through the open dialog.
                Menu(main, "backupToolStripMenuItem_Click");
                Menu(main, "clearCustomersToolStripMenuItem_Click");
                Menu(main, "clearSalesItemsToolStripMenuItem_Click");
                counts[0] = DB.getAllCustomers().Count;
                // Counts only the item added here, so other sales items cannot affect the check.
                counts[1] = DB.getAllSalesItems().Count(i => i.Description == "Kayak");
                Menu(main, "restoreToolStripMenuItem_Click");
            }, f => ChooseFile(f, file) || Click(f, "Yes"));

            Assert.Contains("Kayak", File.ReadAllText(file));
            // Both counts are zero, so the clears really emptied the tables before restore brought
            // the data back.
            Assert.Equal(new[] { 0, 0 }, counts);
            Assert.Equal("1 Kayak Way", DB.GetCustomer("K1").Address1);
            Assert.Equal(450m, DB.getAllSalesItems().Single(i => i.Description == "Kayak").Price);
        }

        [Fact]
        public void ClearLocalDatabaseAsksAboutUnsavedChangesThenDeletesItAndRestarts()
        {
            // Puts a row into the local database. CreatedNew at 441 and 452 then shows whether
            // that database was kept or made anew.
            DatabaseManager.OpenLocalDatabase().AddCustomer(new CustomerInfo());
            bool restart = false;

            // Cancel at the unsaved-changes question leaves the form and the database
            Gui.Run(() =>
            {
                MainForm main = new MainForm();
                // Loads the form so that changing the comments box below counts as an unsaved
                // change.
                main.initAll(false);
                Field<TextBox>(main, "mCommentsTxt").Text = "spring delivery";
                Menu(main, "clearDatabaseToolStripMenuItem_Click");
                restart = main.RestartApp;
                Assert.Equal("spring delivery", Field<TextBox>(main, "mCommentsTxt").Text);
            }, f => Click(f, Gui.GetMessage(f).Contains("unsaved changes") ? "Cancel" : "Yes"));
            Assert.Equal(2, Gui.Dialogs.Count);
            Assert.False(restart);
            // The local database was not deleted, because reopening it does not report a new
            // database.
            Assert.False(DatabaseManager.OpenLocalDatabase().CreatedNew);

            Gui.Run(() =>
            {
                // No initAll and no edits here, so no unsaved-changes question comes up and every
                // dialog is answered Yes.
                MainForm main = new MainForm();
                Menu(main, "clearDatabaseToolStripMenuItem_Click");
                restart = main.RestartApp;
            }, f => Click(f, "Yes"));

            Assert.True(restart);
            // the next start finds a new local database, so the setup wizard runs again
            Assert.True(DatabaseManager.OpenLocalDatabase().CreatedNew);
        }

        [Fact]
        public void RegistryHelperReadsTheMariaDBFolderTheInstallerRecords()
        {
            string key = @"SOFTWARE\MariaDB Corporation Ab\MariaDB 10.11 (x64)";
            // The second call uses the 32-bit view, an upper-case key and a lower-case value name,
            // and still expects "/usr/". This means lookup ignores case and both views return this
            // value.
            Assert.Equal("/usr/", RegistryHelper.GetRegKey64(RegistryHelper.HKEY_LOCAL_MACHINE, key, "INSTALLDIR"));
            Assert.Equal("/usr/", RegistryHelper.GetRegKey32(RegistryHelper.HKEY_LOCAL_MACHINE, key.ToUpper(), "installdir"));
            // a missing value or key reads as null
            Assert.Null(RegistryHelper.GetRegKey64(RegistryHelper.HKEY_LOCAL_MACHINE, key, "NoSuchValue"));
            // Same key path but under HKEY_CURRENT_USER, where the value is expected to be absent.
            Assert.Null(RegistryHelper.GetRegKey64(RegistryHelper.HKEY_CURRENT_USER, key, "INSTALLDIR"));
        }
    }
}
