/*
 * Drives the customer and sales item import forms through their private controls inside Gui.Run.
 * Each test writes a CSV file and feeds its path to the form, then presses Next and reads the
 * results back from the database. Import records whether Next was enabled before and after the
 * mapping page. Dialogs are either answered by a callback (Yes or No to update prompts) or closed,
 * and the assertions check the summary dialog text in Gui.Dialogs. Custom sales item fields are
 * first defined in the database so the import can fill them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OrderMonkey.Database.Structures;
using OrderMonkey.Forms;
using Xunit;

namespace OrderMonkey.Tests
{
    /// <summary>
    /// Add > Customers and Add > Sales Items: CSV files imported through their forms
    /// </summary>
    [Collection("Database")]
    public class ImportTests : DatabaseFixture
    {
        /// <summary>
        /// The header row for a full customer CSV, whose columns the import form must match on its
        /// own.
        /// </summary>
        private const string CUSTOMER_HEADERS = "Customer ID,Last Name,First Name,Company,Address,City,State,Zip,Area Code,Phone\n";

        /// <summary>
        /// A private field of a form (its controls)
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            // Throws if no private instance field has that name, so a renamed control fails the
            // test at once.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Clicks the button of a dialog whose text (without its mnemonic) is text; false when
        /// there is none
        /// </summary>
        public static bool Click(Form form, string text)
        {
            // Only the form's direct child controls are searched.
            foreach (Control control in form.Controls)
            {
                // Removing & lets "Yes" match a button captioned "&Yes".
                if (control is Button && control.Text.Replace("&", "") == text)
                {
                    ((Button)control).PerformClick();
                    return true;
                }
            }
            return false;
        }

        public static string WriteCsv(string text)
        {
            // Appending .csv names a new file next to the empty one GetTempFileName created;
            // WriteAllText then creates it with the text.
            string file = Path.GetTempFileName() + ".csv";
            File.WriteAllText(file, text);
            return file;
        }

        /// <summary>
        /// Opens the import form as Add > Customers or Add > Sales Items does, types the path,
        /// presses Next and, when it is enabled, Finish; answer gets the dialogs it opens.
        /// Returns whether Next was enabled after typing the path and on the mapping page.
        /// </summary>
        private static bool[] Import(Func<Form> create, string csv, Func<Form, bool> answer = null)
        {
            // Slot 0 holds Next's state after the path is typed, and slot 1 its state after the
            // first press.
            bool[] enabled = new bool[2];
            Form form = null;
            Gui.Run(() =>
            {
                form = create();
                form.Shown += (s, e) =>
                {
                    Button next = Field<Button>(form, "mNextBtn");
                    Field<TextBox>(form, "mPathTxt").Text = csv;
                    enabled[0] = next.Enabled;
                    next.PerformClick();
                    enabled[1] = next.Enabled;
                    if (next.Enabled)
                        next.PerformClick();
                    else
                        form.Close();
                };
                form.ShowDialog();
            }, f => f == form || (answer != null && answer(f)));
            return enabled;
        }

        [Fact]
        public void CustomerImportGuessesColumnsTurnsNamesAndAddsAreaCodes()
        {
            string csv = WriteCsv(CUSTOMER_HEADERS +
                "c1,Smith,John,Acme,1 Main St,Springfield,il,62701,217,5551234\n" +
                "c2,Doe,Jane,Beta,2 Oak Ave,Portland,OR,97201,(503),555-9876\n" +
                "c3,Roe,Rick,Gamma,3 Elm St,Austin,TX,73301,,5550000\n" +
                "c4,Poe,Edgar,Delta,4 Pine St,Boston,MA,02101,617,\n" +
                "c5,Low,Lee,Eps,5 Ash St,Denver,CO,80201,303,555-1111\n");
            bool[] enabled = Import(() => new ImportCustomerForm(), csv);

            Assert.Equal(new[] { true, true }, enabled);
            Assert.Contains(Gui.Dialogs, d => d.Contains("5 customers created"));
            // Customer ids are stored upper case: "c1" in the file is read back as C1.
            CustomerInfo c1 = DB.GetCustomer("C1");
            Assert.Equal("John Smith", c1.SalesContact);
            Assert.Equal("Acme", c1.CompanyName);
            Assert.Equal("1 Main St", c1.Address1);
            Assert.Equal("IL", c1.State);
            // Area code 217 and phone 5551234 join as "(217)555-1234". C2's "(503)" and "555-9876"
            // end up in the same format, and C4's missing phone stays empty.
            Assert.Equal("(217)555-1234", c1.Phone);
            Assert.Equal("(503)555-9876", DB.GetCustomer("C2").Phone);
            Assert.Equal("", DB.GetCustomer("C4").Phone);

            // only a last-name column: "Last, First" is turned around
            Import(() => new ImportCustomerForm(), WriteCsv("ID,Name,Street\nn1,\"Smith, Jane\",9 Bay Rd\n"));
            Assert.Equal("Jane Smith", DB.GetCustomer("N1").SalesContact);
        }

        [Fact]
        public void CustomerFileWithoutAddressIsRefused()
        {
            ImportCustomerForm form = null;
            bool[] enabled = Import(() => form = new ImportCustomerForm(), WriteCsv("ID,Name,City\nx1,Smith,Rome\n"));

            // The path is accepted, but mapping finds no address column, so Next is disabled and
            // the form closes without importing.
            Assert.Equal(new[] { true, false }, enabled);
            Assert.Equal("Address1 is required.", Field<ToolStripStatusLabel>(form, "mStatusLabel").Text);
            Assert.Null(DB.GetCustomer("X1"));
        }

        [Fact]
        public void ReimportedCustomersAreUpdatedWhenAgreedOrCountedUnchanged()
        {
            Import(() => new ImportCustomerForm(), WriteCsv(CUSTOMER_HEADERS +
                "r1,Ames,Al,A Co,1 A St,Aville,AA,11111,111,1111111\n" +
                "r2,Baker,Bo,B Co,2 B St,Bville,BB,22222,222,2222222\n" +
                "r3,Cole,Cy,C Co,3 C St,Cville,CC,33333,333,3333333\n"));

            // r2 and r3 changed: the first question is answered Yes, the second No
            int asked = 0;
            Import(() => new ImportCustomerForm(), WriteCsv(CUSTOMER_HEADERS +
                "r1,Ames,Al,A Co,1 A St,Aville,AA,11111,111,1111111\n" +
                "r2,Baker,Bo,B Co,22 New St,Bville,BB,22222,222,2222222\n" +
                "r3,Cole,Cy,C Co,33 New St,Cville,CC,33333,333,3333333\n"),
                f => f is MessageBoxPersistent && Click(f, asked++ == 0 ? "Yes" : "No"));

            Assert.Equal(2, Gui.Dialogs.Count(d => d.StartsWith("Update customer")));
            // R1 counts as unchanged, R2 as updated after Yes, and R3 as not updated after No.
            Assert.Contains(Gui.Dialogs, d => d.Contains("0 customers created, 1 updated, 1 unchanged, 1 not updated."));
            Assert.Equal("22 New St", DB.GetCustomer("R2").Address1);
            Assert.Equal("3 C St", DB.GetCustomer("R3").Address1);
            // The updated customer replaces the old row rather than adding a second R2.
            Assert.Single(DB.getAllCustomers(), c => c.CustomerID == "R2");
        }

        [Fact]
        public void SalesItemImportParsesPricesAndCustomFieldsAndCountsExistingItems()
        {
            List<ItemFieldComplexInfo> fields = new List<ItemFieldComplexInfo>();
            // One custom field each of string, integer and boolean type, so that every conversion
            // path is tested.
            foreach (string[] field in new[] { new[] { "Color", "STRING" }, new[] { "Wheels", "INT" }, new[] { "Used", "BOOL" } })
            {
                ItemFieldComplexInfo info = new ItemFieldComplexInfo();
                info.FieldInfo.Name = field[0];
                info.TypeInfo = DB.GetItemFieldTypes().Find(t => t.TypeName == field[1]);
                info.FieldInfo.TypeId = info.TypeInfo.ID;
                fields.Add(info);
            }
            DB.setFieldComplexData(fields);
            // The custom columns must exist in the database before items that fill them are
            // imported.
            DB.CreateDynamicDatabase(DB.getFieldComplexData());
            // Custom values come back keyed by field id, so names are mapped to ids here.
            Dictionary<string, int> ids = DB.getFieldComplexData().ToDictionary(f => f.FieldInfo.Name, f => f.FieldInfo.ID);

            // Prices test currency signs and thousands separators ("$1,234.50" → 1234.50), "$99" →
            // 99 and an empty price → 0. Trike's "x" and "0" test bad or zero custom values.
            string csv = WriteCsv("Description,Price,Color,Wheels,Used\n" +
                "Wagon,\"$1,234.50\",Red,4,yes\nBike,$99,Blue,2,no\nTrike,12.5,Green,x,0\nCart,,Black,3,false\n");
            bool[] enabled = Import(() => new ImportSalesItemForm(), csv);

            Assert.Equal(new[] { true, true }, enabled);
            Assert.Contains(Gui.Dialogs, d => d.Contains("4 sales items created, 0 already exist."));
            List<SalesItemInfo> items = DB.getAllSalesItems();
            SalesItemInfo wagon = items.Single(i => i.Description == "Wagon");
            Assert.Equal(1234.50m, wagon.Price);
            Assert.Equal(99m, items.Single(i => i.Description == "Bike").Price);
            Assert.Equal(0m, items.Single(i => i.Description == "Cart").Price);
            Dictionary<int, object> custom = DB.getSalesItemCustomFields(wagon.Id);
            Assert.Equal("Red", custom[ids["Color"]]);
            Assert.Equal(4, Convert.ToInt32(custom[ids["Wheels"]]));
            Assert.True(Convert.ToBoolean(custom[ids["Used"]]));
            Dictionary<int, object> trike = DB.getSalesItemCustomFields(items.Single(i => i.Description == "Trike").Id);
            // The unparsable wheel count "x" is stored as 0, and "0" reads as false.
            Assert.Equal(0, Convert.ToInt32(trike[ids["Wheels"]]));
            Assert.False(Convert.ToBoolean(trike[ids["Used"]]));

            // back on the first page, Next maps the file again
            int page = -1;
            Gui.Run(() =>
            {
                ImportSalesItemForm form = new ImportSalesItemForm();
                form.Shown += (s, e) =>
                {
                    Field<TextBox>(form, "mPathTxt").Text = csv;
                    Button next = Field<Button>(form, "mNextBtn");
                    TabControl tabs = Field<TabControl>(form, "mTabControl1");
                    next.PerformClick();
                    // Going back to the first tab and pressing Next again must re-map the file and
                    // land on the mapping page (index 1) without any dialog.
                    tabs.SelectedIndex = 0;
                    next.PerformClick();
                    page = tabs.SelectedIndex;
                    form.Close();
                };
                form.ShowDialog();
            }, f => f is ImportSalesItemForm);
            Assert.Equal(1, page);
            Assert.Empty(Gui.Dialogs);

            // again: all four exist
            Import(() => new ImportSalesItemForm(), csv);
            // Items already present are counted rather than added, and the total stays at four.
            Assert.Contains(Gui.Dialogs, d => d.Contains("0 sales items created, 4 already exist."));
            Assert.Equal(4, DB.getAllSalesItems().Count);

            // one of them again, clearing the old items first; a name column is no price
            Import(() => new ImportSalesItemForm(), WriteCsv("Description,Item Name,Price\nWagon,Red wagon,\"$1,234.50\"\n"), f => Click(f, "Yes"));
            Assert.Equal(new[] { "Wagon" }, DB.getAllSalesItems().Select(i => i.Description));
            Assert.Equal(1234.50m, DB.getAllSalesItems()[0].Price);
        }
    }
}
