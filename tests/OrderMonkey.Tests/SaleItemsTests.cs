/*
 * Drives the sale item, expense and trade-in grids and the autocomplete field on a hosted form in
 * the way a user's input arrives, then checks what the controls show, what they return and the
 * totals they report. Each test builds its controls inside Gui.Run and records every totals event
 * into a list. Most assertions run after the run returns, on values captured during it. Host comes
 * first so that handles and layout exist. Type, Press and ClickCell each pump messages with
 * Application.DoEvents, so handlers queued by one step run before the next. Where a test needs
 * stored items, expenses or customers, it adds them to DB before Gui.Run starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OrderMonkey.Database.Structures;
using OrderMonkey.Forms.Controls;
using Xunit;

namespace OrderMonkey.Tests
{
    /// <summary>
    /// The Sale Items and Expenses grids and the autocomplete fields, driven as a user drives them
    /// (typing into cells, keys in the suggestion list, buttons), against the test database
    /// </summary>
    [Collection("Database")]
    public class SaleItemsTests : DatabaseFixture
    {
        #region helpers
        /// <summary>
        /// Stacks the controls top to bottom by each one's height on a 1400 by 800 form, so two
        /// grids never overlap. Showing the form and pumping messages gives the controls the
        /// handles and layout that cell rectangles and focus need.
        /// </summary>
        private static Form Host(params Control[] controls)
        {
            Form form = new Form();
            form.Width = 1400;
            form.Height = 800;
            int y = 0;
            foreach (Control control in controls)
            {
                control.Top = y;
                y += control.Height;
                form.Controls.Add(control);
            }
            form.Show();
            Application.DoEvents();
            return form;
        }

        // types text into a cell and leaves it, as a user does
        private static void Type(DataGridView grid, string column, int row, string text)
        {
            // BeginEdit(true) selects the cell's current text, so setting Text replaces it. The
            // DoEvents before EndEdit lets text-change handlers, such as the suggestion list, run
            // while the editor is still open; the one after lets handlers queued by the commit
            // run.
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            Application.DoEvents();
            grid.EndEdit();
            Application.DoEvents();
        }

        private static void Press(Control control, Keys key)
        {
            // ProcessCmdKey is protected, so it is found by reflection and called with an empty
            // Message and the key. Invoke dispatches virtually, so an override in the control's
            // own class handles the key.
            MethodInfo method = control.GetType().GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
            method.Invoke(control, new object[] { new Message(), key });
            Application.DoEvents();
        }

        private static List<string> Suggestions(Form form)
        {
            // Only a visible ListBox added directly to the form counts, so a hidden suggestion
            // list and an absent one both give an empty list. Items are read through ToString.
            ListBox list = form.Controls.OfType<ListBox>().FirstOrDefault(l => l.Visible);
            return list == null ? new List<string>() : list.Items.Cast<object>().Select(o => o.ToString()).ToList();
        }

        /// <summary>
        /// Looks the button up by Name among the owner's direct children only. PerformClick runs
        /// its Click handler, and DoEvents lets any work that handler posts finish.
        /// </summary>
        private static void Click(Control owner, string button)
        {
            ((Button)owner.Controls[button]).PerformClick();
            Application.DoEvents();
        }

        // presses and releases the mouse in the middle of a cell, as a user's click does
        private static void ClickCell(DataGridView grid, string column, int row)
        {
            // The click point is the cell's centre in grid coordinates. GetCellDisplayRectangle
            // gives an empty rectangle for a cell that is not displayed, which would put the click
            // at 0,0.
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // The protected handlers run in the order a real click raises them (down, up, then
            // click), so the grid's own hit testing decides which cell responds.
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(DataGridView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { click });
            Application.DoEvents();
        }
        #endregion

        [Fact]
        public void SaleItemRowsReadBackInOrderWithBlankRowTotalsAndBadInputBlanked()
        {
            // Each TotalsChangedEvent adds one pair, sale total then taxable total. totals.Last()
            // is the latest state, and the list also counts how often the event fired.
            List<decimal[]> totals = new List<decimal[]>();
            List<SalesItemInfo> items = null, reloaded = null;
            string shownPrice = null;
            // The id of the database's blank item, which an inserted empty row is expected to
            // carry.
            int blankId = DB.getBlankItem().Id;
            Gui.Run(() =>
            {
                OrderTable table = new OrderTable();
                Host(table);
                table.TotalsChangedEvent = (source, sale, taxable) => totals.Add(new[] { sale, taxable });
                DataGridView grid = table.Table;
                Type(grid, "mDescriptionColumn", 0, "Widget");
                Type(grid, "mQuantityColumn", 0, "3");
                Type(grid, "mPriceColumn", 0, "2.5");
                Type(grid, "mDescriptionColumn", 1, "Gadget");
                // Row 1 gets text that is not a number in both number cells. The grid blanks them,
                // so the totals still hold only row 0: 3 * 2.5 = 7.5.
                Type(grid, "mQuantityColumn", 1, "x");
                Type(grid, "mPriceColumn", 1, "abc");
                Assert.Equal("", grid["mQuantityColumn", 1].Value);
                Assert.Equal("", grid["mPriceColumn", 1].Value);
                Assert.Equal(7.5m, totals.Last()[0]);
                // With 2 * 10 = 20 added, the sale total becomes 27.5. The taxable total stays 0
                // because no row is ticked taxable.
                Type(grid, "mQuantityColumn", 1, "2");
                Type(grid, "mPriceColumn", 1, "10");
                // With row 0 current, the empty row lands below it, between Widget and Gadget, as
                // the description order asserted later shows.
                grid.CurrentCell = grid[0, 0];
                Click(table, "mInsertEmptyBtn");
                shownPrice = (string)grid["mPriceColumn", 0].Value;
                // getItems(false) reads every row back as SalesItemInfo, including the blank one.
                // clear followed by setItems then round-trips them through the same grid.
                items = table.getItems(false);

                table.clear();
                table.setItems(items);
                reloaded = table.getItems(false);
            });

            // Typed 2.5 is shown with two decimals.
            Assert.Equal("2.50", shownPrice);
            Assert.Equal(new[] { "Widget", "", "Gadget" }, items.Select(i => i.Description));
            Assert.Equal(blankId, items[1].Id);
            Assert.Equal(new[] { 3, 2 }, new[] { items[0].Quantity, items[2].Quantity });
            Assert.Equal(new[] { 2.5m, 10m }, new[] { items[0].Price, items[2].Price });
            Assert.Equal(new[] { 27.5m, 0m }, totals.Last());
            // clear, then setItems, raises the totals again
            Assert.Equal(2, totals.Count(t => t[0] == 27.5m));
            // Each row is compared as one string of description, quantity and price; for example,
            // row 0 gives Widget32.5.
            Assert.Equal(items.Select(i => i.Description + i.Quantity + i.Price), reloaded.Select(i => i.Description + i.Quantity + i.Price));
            Assert.Equal(blankId, reloaded[1].Id);
        }

        [Fact]
        public void TickingTaxableChangesTheTotalsBeforeTheCellIsLeft()
        {
            List<decimal[]> totals = new List<decimal[]>();
            Gui.Run(() =>
            {
                OrderTable table = new OrderTable();
                Host(table);
                table.TotalsChangedEvent = (source, sale, taxable) => totals.Add(new[] { sale, taxable });
                // Both rows start untaxed: the sale total is 2 * 30 + 1 * 5 = 65 and the taxable
                // total is 0.
                table.setItems(new List<SalesItemInfo> { new SalesItemInfo { Description = "Plow", Quantity = 2, Price = 30, Taxable = false },
                    new SalesItemInfo { Description = "Rake", Quantity = 1, Price = 5, Taxable = false } });
                // Only a mouse click on the check box, with no EndEdit and no change of cell. The
                // last totals therefore show that ticking row 0 took effect while the cell is
                // still current: taxable becomes 2 * 30 = 60.
                ClickCell(table.Table, "mTaxableColumn", 0);
            });

            Assert.Equal(new[] { 65m, 60m }, totals.Last());
        }

        [Fact]
        public void DescriptionSuggestsStoredItemsAndChoosingOneFillsPriceTaxableAndCustomFields()
        {
            // Three custom fields of list, bool and int type are stored. After setFieldComplexData
            // each FieldInfo.ID is used as the key in the item's custom fields and in the custom
            // column names.
            List<ItemFieldTypeInfo> types = DB.GetItemFieldTypes();
            ItemFieldComplexInfo color = new ItemFieldComplexInfo();
            color.FieldInfo.Name = "Color";
            color.TypeInfo = types.First(t => t.TypeName == ItemFieldTypeInfo.TYPE_LIST);
            color.Options.Add(new ItemFieldOptionInfo { Text = "Green" });
            color.Options.Add(new ItemFieldOptionInfo { Text = "Red" });
            ItemFieldComplexInfo used = new ItemFieldComplexInfo();
            used.FieldInfo.Name = "Used";
            used.TypeInfo = types.First(t => t.TypeName == ItemFieldTypeInfo.TYPE_BOOL);
            ItemFieldComplexInfo hours = new ItemFieldComplexInfo();
            hours.FieldInfo.Name = "Hours";
            hours.TypeInfo = types.First(t => t.TypeName == ItemFieldTypeInfo.TYPE_INT);
            DB.setFieldComplexData(new List<ItemFieldComplexInfo> { color, used, hours });
            DB.addSalesItem(new SalesItemInfo { Description = "Tractor 5000", Price = 1234.5m, Taxable = true, CustomFields =
                new Dictionary<int, object> { { color.FieldInfo.ID, "Red" }, { used.FieldInfo.ID, true }, { hours.FieldInfo.ID, 40 } } }, false);
            // Tractor 1990 is added with the second argument true and Mower does not match, so
            // "tract" is expected to offer only Tractor 5000, matched regardless of case.
            DB.addSalesItem(new SalesItemInfo { Description = "Tractor 1990", Price = 5 }, true);
            DB.addSalesItem(new SalesItemInfo { Description = "Mower", Price = 7 }, false);

            List<string> headers = null, offered = null;
            List<decimal[]> totals = new List<decimal[]>();
            object[] row = null;
            SalesItemInfo item = null;
            Gui.Run(() =>
            {
                OrderTable table = new OrderTable();
                Form form = Host(table);
                // Custom columns appear only after reloadCustomFields. They are named
                // mCustomColumn plus the field id and follow Description, Quantity, Price and
                // Taxable.
                table.reloadCustomFields();
                table.TotalsChangedEvent = (source, sale, taxable) => totals.Add(new[] { sale, taxable });
                DataGridView grid = table.Table;
                headers = grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToList();

                grid.CurrentCell = grid["mDescriptionColumn", 0];
                grid.BeginEdit(true);
                // Text is set and messages are pumped without ending the edit, so the suggestion
                // list is captured while it is open. Down then Enter picks its first entry.
                grid.EditingControl.Text = "tract";
                Application.DoEvents();
                offered = Suggestions(form);
                Press(grid.EditingControl, Keys.Down);
                Press(grid.EditingControl, Keys.Enter);
                grid.EndEdit();
                Application.DoEvents();
                Type(grid, "mQuantityColumn", 0, "2");
                // Hours gets text that is not a number. The cell is blanked, and getItems leaves
                // that field out of CustomFields rather than storing an empty value.
                Type(grid, "mCustomColumn" + hours.FieldInfo.ID, 0, "many");
                row = grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
                item = table.getItems(false)[0];
            });

            Assert.Equal(new[] { "Description", "Quantity", "Price", "Taxable", "Color", "Used", "Hours" }, headers);
            Assert.Equal(new[] { "Tractor 5000" }, offered);
            Assert.Equal(new object[] { "Tractor 5000", "2", "1234.50", true, "Red", true, "" }, row);
            // Choosing the item filled in price 1234.5 and ticked taxable, so both totals are 2 *
            // 1234.5 = 2469.
            Assert.Equal(new[] { 2469m, 2469m }, totals.Last());
            Assert.Equal("Red", item.CustomFields[color.FieldInfo.ID]);
            Assert.Equal(true, item.CustomFields[used.FieldInfo.ID]);
            Assert.False(item.CustomFields.ContainsKey(hours.FieldInfo.ID));
        }

        [Fact]
        public void CopiedItemsBecomeExpensesFilledFromEarlierOnesAndTotalsFollowQtyAffectsFreightPrep()
        {
            // The stored expense that any description typed as Baler is filled from.
            DB.addExpense(new ExpenseItemInfo { Description = "Baler", UnitPrice = 900, ExtraPrice = 50, Freight = 20, Prep = 10 }, false);
            List<decimal[]> totals = new List<decimal[]>();
            List<ExpenseItemInfo> expenses = null;
            string typedUnit = null;
            Gui.Run(() =>
            {
                OrderTable order = new OrderTable();
                ExpensesTable table = new ExpensesTable();
                Host(order, table);
                // The order table hands the copied rows to the expenses grid through this event.
                // Each expenses totals pair is the unit total, then the extra total.
                order.CopyExpensesEvent = (source, items) => table.addItems(items);
                table.TotalsChangedEvent = (source, unit, extra) => totals.Add(new[] { unit, extra });
                DataGridView grid = order.Table;
                Type(grid, "mDescriptionColumn", 0, "Baler");
                Type(grid, "mQuantityColumn", 0, "2");
                Type(grid, "mDescriptionColumn", 1, "Rake");
                Type(grid, "mDescriptionColumn", 2, "Not copied");
                // Cells in row 1 and then row 0 are selected, and row 2 is not. The copied
                // expenses still come out in row order, Baler then Rake, and Baler keeps the
                // order's quantity of 2.
                grid.ClearSelection();
                grid[1, 1].Selected = true;
                grid[0, 0].Selected = true;
                Click(order, "mCopyExpensesBtn");

                // Row 1 is Rake, which matches no stored expense. Its freight text is not a
                // number, so freight reads back as 0.
                Type(table.Table, "mQuantityColumn", 1, "1");
                Type(table.Table, "mFreightColumn", 1, "lots");
                // Typing Baler in the third row fills its unit price from the stored expense,
                // shown as 900.00 before any quantity is entered.
                Type(table.Table, "mDescriptionColumn", 2, "Baler");
                typedUnit = (string)table.Table["mUnitPriceColumn", 2].Value;
                Type(table.Table, "mQuantityColumn", 2, "3");
                expenses = table.getItems(false);
                // Turning QtyAffectsFreightPrep off raises the totals once more. That is why the
                // second-to-last pair is the one with freight and prep scaled by quantity.
                table.QtyAffectsFreightPrep = false;
            });

            Assert.Equal(new[] { "Baler", "Rake", "Baler" }, expenses.Select(e => e.Description));
            Assert.Equal(new[] { 2, 1, 3 }, expenses.Select(e => e.Quantity));
            Assert.Equal(new[] { 900m, 50m, 20m, 10m }, new[] { expenses[0].UnitPrice, expenses[0].ExtraPrice, expenses[0].Freight, expenses[0].Prep });
            Assert.Equal(0m, expenses[1].Freight);
            Assert.Equal("900.00", typedUnit);
            // unit 900*2 + 0 + 900*3; extra 50+2*20+2*10 + 0 + 50+3*20+3*10
            Assert.Equal(new[] { 4500m, 250m }, totals[totals.Count - 2]);
            // freight and prep once per row: (50+20+10) * 2
            Assert.Equal(new[] { 4500m, 160m }, totals.Last());
        }

        [Fact]
        public void TradeGridOnMonoSeesEditedValuesAsOnDotNet()
        {
            List<decimal> totals = new List<decimal>();
            List<object> shown = new List<object>();
            Gui.Run(() =>
            {
                TradeInTable table = new TradeInTable();
                Host(table);
                // Only the allow total is kept from each event. The exact two-entry list asserted
                // below shows that the description and year edits raised no totals event.
                table.TotalsChangedEvent = (source, allow, book, ask) => totals.Add(allow);
                DataGridView grid = table.Table;
                Type(grid, "mTradeInDescriptionColumn", 0, "Baler");
                // 250.5 is shown as 250.50 and counted. abc is blanked, and the allow total drops
                // to 0.
                foreach (string text in new[] { "250.5", "abc" })
                {
                    Type(grid, "mTradeInAllowColumn", 0, text);
                    shown.Add(grid["mTradeInAllowColumn", 0].Value);
                }
                // A year that contains a letter is blanked as well.
                Type(grid, "mTradeInYearColumn", 0, "19x8");
                Application.DoEvents();
                shown.Add(grid["mTradeInYearColumn", 0].Value);
            });

            Assert.Equal(new object[] { "250.50", "", "" }, shown);
            Assert.Equal(new[] { 250.5m, 0m }, totals);
        }

        [Fact]
        public void BillingFieldSuggestsStoredCustomersAndTellsItsOwnerTheChosenOne()
        {
            // Acme Old is added with the second argument true and Beta Acres does not begin with
            // the text, so "acme" is expected to offer only Acme Farms, whose id the selection
            // reports.
            int id = DB.AddCustomer(new CustomerInfo { CompanyName = "Acme Farms" });
            DB.AddCustomer(new CustomerInfo { CompanyName = "Acme Old" }, true);
            DB.AddCustomer(new CustomerInfo { CompanyName = "Beta Acres" });
            List<string> offered = null, disabled = null;
            int chosen = -1;
            string text = null;
            Gui.Run(() =>
            {
                // off uses the same source with autocomplete disabled, so text typed into it shows
                // no suggestion list.
                AutoCompleteControl field = new AutoCompleteControl();
                AutoCompleteControl off = new AutoCompleteControl();
                Form form = Host(field, off);
                field.SourceTable = off.SourceTable = "customers";
                field.SourceColumn = off.SourceColumn = "company_name";
                field.MustBeginWith = off.MustBeginWith = true;
                field.DisableAutoComplete = false;
                off.DisableAutoComplete = true;
                // ResultSelectedEvent passes the chosen row's id; chosen stays -1 if no choice is
                // made.
                field.ResultSelectedEvent = (source, result) => chosen = result;

                off.Focus();
                off.Text = "Acme";
                Application.DoEvents();
                disabled = Suggestions(form);

                // Lower-case "acme" still matches Acme Farms. Down then Enter picks the first
                // suggestion and puts its full text into the field.
                field.Focus();
                field.Text = "acme";
                Application.DoEvents();
                offered = Suggestions(form);
                Press(field, Keys.Down);
                Press(field, Keys.Enter);
                text = field.Text;
            });

            Assert.Empty(disabled);
            Assert.Equal(new[] { "Acme Farms" }, offered);
            Assert.Equal(id, chosen);
            Assert.Equal("Acme Farms", text);
        }
    }
}
