/*
 * Drives the main window against the shared test database, reaching its private controls and
 * handlers by reflection instead of through the screen. The constructor stores a company, a
 * salesperson with a fresh prefix and the default settings, so each test's forms are numbered from
 * its own prefix followed by 100. Tests build the window with Open, fill it with Type, FillQuote
 * and the grids' setItems, fire handlers with Call, and read results back with Text and Get.
 * Window work runs inside Gui.Run, whose second delegate answers the windows that open, and the
 * texts of shown dialogs are checked afterwards through Gui.Dialogs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using OrderMonkey.Database;
using OrderMonkey.Database.Structures;
using OrderMonkey.Forms;
using OrderMonkey.Forms.Controls;
using Xunit;

namespace OrderMonkey.Tests
{
    /// <summary>
    /// The main window driven through its own controls and handlers
    /// </summary>
    [Collection("Database")]
    public class MainFormTests : DatabaseFixture
    {
        /// <summary>
        /// The window's controls and handlers are private instance members, so every reflective
        /// lookup in this class uses these flags.
        /// </summary>
        private const BindingFlags PRIVATE = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// Shared by all instances; xUnit builds a new instance for each test, so the first test
        /// gets prefix T1, the next T2, and so on.
        /// </summary>
        private static int sTestCount = 0;

        /// <summary>
        /// Each test has its own salesperson, so its reference numbers start anew
        /// </summary>
        private string mPrefix;

        /// <summary>
        /// Runs before each test. Example: with prefix T3 and StartingReferenceNumber 100, the
        /// first saved form is T3100, which is why the tests expect mPrefix + "100".
        /// </summary>
        public MainFormTests()
        {
            mPrefix = "T" + (++sTestCount);
            DatabaseAccessor db = DB;
            CompanyInfo company = new CompanyInfo();
            company.Name = "Acme Farm Supply";
            company.Address1 = "1 Mill Road";
            // This is the 6% rate the totals test expects in mSalesTaxTxt and applies to the
            // taxable amount.
            company.SalesTax = 6;
            int companyId = db.AddCompany(company);
            SalesmanInfo salesman = new SalesmanInfo();
            salesman.Name = "Jo Seller";
            salesman.Prefix = mPrefix;
            int salesmanId = db.AddSalesman(salesman);
            // Points a new window at the company and salesperson made above; tests that open a
            // window depend on these defaults.
            db.SetDefaultValue("DefaultCompany", "", companyId);
            db.SetDefaultValue("DefaultSalesman", "", salesmanId);
            db.SetDefaultValue("StartingReferenceNumber", "", 100);
        }

        #region Helpers
        /// <summary>
        /// A misspelled field makes GetField return null and the call throw NullReferenceException;
        /// a wrong T throws InvalidCastException.
        /// </summary>
        private static T Get<T>(MainForm form, string field)
        {
            return (T)typeof(MainForm).GetField(field, PRIVATE).GetValue(form);
        }

        private static object Call(object target, string method, params object[] args)
        {
            // With no arguments it passes a null sender and EventArgs.Empty, which fits the
            // (sender, e) handlers the tests fire.
            if (args.Length == 0)
                args = new object[] { null, EventArgs.Empty };
            // Looks the method up on the runtime type, so it also works on dialogs; a missing name
            // makes GetMethod return null and Invoke throw.
            return target.GetType().GetMethod(method, PRIVATE).Invoke(target, args);
        }

        private static string Text(MainForm form, string field)
        {
            return Get<Control>(form, field).Text;
        }

        /// <summary>
        /// Sets Text directly rather than by keystrokes; the totals test reads new totals straight
        /// after such a call.
        /// </summary>
        private static void Type(MainForm form, string field, string text)
        {
            Get<Control>(form, field).Text = text;
        }

        /// <summary>
        /// A window as Program opens it after the first run
        /// </summary>
        private static MainForm Open()
        {
            MainForm form = new MainForm();
            form.initAll(false);
            return form;
        }

        private static SalesItemInfo Item(string description, decimal price, int quantity, bool taxable)
        {
            SalesItemInfo item = new SalesItemInfo();
            item.Description = description;
            item.Price = price;
            item.Quantity = quantity;
            item.Taxable = taxable;
            return item;
        }

        /// <summary>
        /// A quote for a new customer: two items, an expense and a trade-in
        /// </summary>
        private static void FillQuote(MainForm form)
        {
            Type(form, "mBillingContactTxt", "Ann Buyer");
            Type(form, "mBillingAddr1Txt", "5 Elm Street");
            Type(form, "mBillingCityTxt", "Springfield");
            // Tractor 100 × 2 = 200 is taxable and Manual 50 × 1 is not, so the items total 250,
            // of which 200 is taxable.
            Get<OrderTable>(form, "mOrderTable").setItems(new List<SalesItemInfo> {
                Item("Tractor", 100, 2, true), Item("Manual", 50, 1, false) });
            ExpenseItemInfo expense = new ExpenseItemInfo();
            expense.Description = "Delivery";
            expense.Quantity = 1;
            // The one 40 expense is what the totals test reads back as mTotalCostsTxt.
            expense.UnitPrice = 40;
            Get<ExpensesTable>(form, "mExpensesTable").setItems(new List<ExpenseItemInfo> { expense });
            TradeItemInfo trade = new TradeItemInfo();
            trade.Description = "Old mower";
            // The 30 allowance over the 20 book value gives the 10 in mTotalOverAllowTxt, and the
            // 30 also comes off the taxable amount.
            trade.Allow = 30;
            trade.Book = 20;
            trade.Ask = -1;
            trade.Year = -1;
            trade.Hours = -1;
            Get<TradeInTable>(form, "mTradeTable").setItems(new List<TradeItemInfo> { trade });
        }

        /// <summary>
        /// Answers a MessageBox with the given result
        /// </summary>
        private static Func<Form, bool> Answer(DialogResult result)
        {
            return f =>
            {
                // Returns true, as the other answer delegates here do once they have handled a
                // window.
                f.DialogResult = result;
                return true;
            };
        }

        private static bool Click(Form form, string button)
        {
            // Only the form's top-level controls are searched, so a button inside a panel is not
            // found and the method returns false.
            foreach (Control control in form.Controls)
            {
                // Ampersands are removed so a mnemonic caption such as "&Open" matches "Open".
                if (control is Button && control.Text.Replace("&", "") == button)
                {
                    ((Button)control).PerformClick();
                    return true;
                }
            }
            return false;
        }
        #endregion

        [Fact]
        public void TotalsFollowTheGridsDiscountTaxAndDownPayment()
        {
            Gui.Run(() =>
            {
                MainForm form = Open();
                FillQuote(form);
                // The 10% discount and the 20 down payment feed the figures traced below.
                Type(form, "mDiscountPercentTxt", "10");
                Type(form, "mDownPaymentTxt", "20");

                // items 250 less 10% = 225; taxable 180 less the 30 allowance = 150 at the
                // company's 6% = 9 tax; actual sale 150 + 9 + 45 = 204; due 204 - 20
                Assert.Equal("6", Text(form, "mSalesTaxTxt").TrimEnd('0').TrimEnd('.'));
                Assert.Equal("225.00", Text(form, "mTotalSaleTxt"));
                Assert.Equal("150.00", Text(form, "mTotalTaxableTxt"));
                Assert.Equal("9.00", Text(form, "mTotalTaxTxt"));
                Assert.Equal("204.00", Text(form, "mTotalActualSaleTxt"));
                // 30 allowance less 20 book value.
                Assert.Equal("10.00", Text(form, "mTotalOverAllowTxt"));
                Assert.Equal("40.00", Text(form, "mTotalCostsTxt"));
                // 185 equals the 225 discounted sale less the 40 expense.
                Assert.Equal("185.00", Text(form, "mTotalProfitTxt"));
                Assert.Equal("184.00", Text(form, "mTotalDueTxt"));

                // insurance counts only while checked
                Get<CheckBox>(form, "mInsuranceChk").Checked = true;
                // 184 due plus 16 insurance gives 200.
                Type(form, "mInsurancetxt", "16");
                Assert.Equal("200.00", Text(form, "mTotalDueTxt"));
                Get<CheckBox>(form, "mInsuranceChk").Checked = false;
                Assert.Equal("184.00", Text(form, "mTotalDueTxt"));
            });
        }

        [Fact]
        public void SaveSearchOpenEditAndConvertKeepTheFormAndNumberIt()
        {
            DatabaseAccessor db = DB;
            Gui.Run(() =>
            {
                MainForm form = Open();
                FillQuote(form);

                // a new customer without an address is refused as CreateCustomerForm refuses it
                Type(form, "mBillingAddr1Txt", "");
                // The save is refused, so no reference number is given; the refusal's message is
                // checked after Gui.Run ends.
                Call(form, "saveFormToolStripMenuItem_Click");
                Assert.Equal("", Text(form, "mReferenceTxt"));
                Type(form, "mBillingAddr1Txt", "5 Elm Street");
                Call(form, "saveFormToolStripMenuItem_Click");
                string quoteRef = Text(form, "mReferenceTxt");
                Assert.Equal(mPrefix + "100", quoteRef);
                Assert.False(form.Modified);
                // A successful save clears Modified and disables the save button until the next
                // change.
                Assert.False(Get<Control>(form, "mSaveFormBtn").Enabled);

                // the next form continues the salesperson's numbers
                Call(form, "newToolStripMenuItem_Click");
                Assert.Equal("", Text(form, "mBillingContactTxt"));
                Type(form, "mBillingAddr1Txt", "9 Oak Lane");
                Call(form, "saveFormToolStripMenuItem_Click");
                // The second saved form takes the next number, 101, after the first form's 100.
                Assert.Equal(mPrefix + "101", Text(form, "mReferenceTxt"));

                // Open Search finds the quote by its reference number and opens it read-only
                Call(form, "newToolStripMenuItem_Click");
                // The answer delegate below fills the search dialog, so this call returns with the
                // found form loaded.
                Call(form, "openSearchToolStripMenuItem_Click");
                Assert.Equal(quoteRef, Text(form, "mReferenceTxt"));
                Assert.Equal("Ann Buyer", Text(form, "mBillingContactTxt"));
                Assert.Equal("Springfield", Text(form, "mBillingCityTxt"));
                Assert.Equal(2, Get<OrderTable>(form, "mOrderTable").getItems(true).Count);
                // taxable 200 less the 30 allowance, 6% tax, plus 50
                Assert.Equal("230.20", Text(form, "mTotalActualSaleTxt"));
                // An opened form is read-only, with the grid disabled until Edit is pressed.
                Assert.False(Get<Control>(form, "mOrderTable").Enabled);

                // Edit, change a quantity, save: the same form and number
                Call(form, "mEditFormBtn_Click");
                // The id of the form being edited, used below to read its stored items back.
                int quoteId = Get<int>(form, "mCurrentFormID");
                List<SalesItemInfo> items = Get<OrderTable>(form, "mOrderTable").getItems(true);
                items[0].Quantity = 3;
                // The changed quantity reaches the grid only through setItems, and the save then
                // stores it, as the next assertion shows.
                Get<OrderTable>(form, "mOrderTable").setItems(items);
                Call(form, "saveFormToolStripMenuItem_Click");
                Assert.Equal(quoteRef, Text(form, "mReferenceTxt"));
                Assert.Equal(3, db.getSalesItems(quoteId)[0].Quantity);

                // Convert: the quote becomes a new order with the next number, then an invoice
                Call(form, "mConvertBtn_Click");
                Assert.Equal("ORDER", Text(form, "mTypeCombo"));
                Assert.Equal(mPrefix + "102", Text(form, "mReferenceTxt"));
                Assert.Equal("Ann Buyer", Text(form, "mBillingContactTxt"));
                Assert.Equal(2, db.getSalesItems(Get<int>(form, "mCurrentFormID")).Count);
                Call(form, "mConvertBtn_Click");
                Assert.Equal("INVOICE", Text(form, "mTypeCombo"));
                // An invoice has nothing to convert to, so the button is hidden.
                Assert.False(Get<Control>(form, "mConvertBtn").Visible);
                // Converting left the original quote's record as a QUOTE.
                Assert.Equal("QUOTE", db.GetFormType(db.getForm(quoteId).FormType));
            }, f =>
            {
                // Only the search dialog is answered; any other window gets false.
                if (!(f is OpenSearchForm))
                    return false;
                ((Control)typeof(OpenSearchForm).GetField("mReferenceTxt", PRIVATE).GetValue(f)).Text = mPrefix + "100";
                Click(f, "Search");
                ListView results = (ListView)typeof(OpenSearchForm).GetField("mResultsList", PRIVATE).GetValue(f);
                results.Items[0].Selected = true;
                return Click(f, "Open");
            });
            // The message of the refused save made at the start of the run.
            Assert.Contains(Gui.Dialogs, d => d.Contains("Please enter an address."));
        }

        [Fact]
        public void AFormOfOutdatedSalespersonAndCompanyRecordsIsFoundWithEveryoneTickedAndShowsTheirLogo()
        {
            DatabaseAccessor db = DB;
            List<string> found = new List<string>();
            Gui.Run(() =>
            {
                MainForm form = Open();
                // The company the new window loaded; its logo is stored before the form is saved.
                CompanyInfo company = Get<CompanyInfo>(form, "mCurrentCompany");
                using (System.Drawing.Bitmap logo = new System.Drawing.Bitmap(3, 2))
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    logo.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    // A 3 × 2 PNG; the width of 3 is checked at the end to show the stored logo is
                    // displayed.
                    db.SetCompanyLogo(new CompanyInfo() { LogoType = "PNG", LogoBin = ms.ToArray() }, company.Id);
                }
                FillQuote(form);
                // Saved as mPrefix + "100" against the records as they are now.
                Call(form, "saveFormToolStripMenuItem_Click");
                // Modify > Salesperson and Modify > Company > Basic Info, each answered No to
                // previous forms: the saved form keeps the old records
                SalesmanInfo salesman = Get<SalesmanInfo>(form, "mCurrentSalesman");
                salesman.Name = "Jo Sellers";
                // The changes below come after the save, so the form must still show the earlier
                // name and address.
                db.ModifySalesman(salesman, true);
                company.Address1 = "2 New Road";
                db.ModifyCompany(company, true);

                // A fresh window, so nothing loaded earlier carries over into what the search
                // opens.
                form = Open();
                Call(form, "openSearchToolStripMenuItem_Click");
                Assert.Equal(mPrefix + "100", Text(form, "mReferenceTxt"));
                Assert.Equal("Jo Seller", Text(form, "mSalesmanNameTxt"));
                Assert.Contains("1 Mill Road", Text(form, "mCompanyInfoBox"));
                Assert.Equal(3, Get<PictureBox>(form, "mCompanyLogo").Image.Width);
            }, f =>
            {
                if (!(f is OpenSearchForm))
                    return false;
                // Searches with the criteria left as they open, then collects every result and
                // selects only this test's form.
                Click(f, "Search");
                ListView results = (ListView)typeof(OpenSearchForm).GetField("mResultsList", PRIVATE).GetValue(f);
                foreach (ListViewItem item in results.Items)
                {
                    found.Add(item.Text);
                    item.Selected = item.Text == mPrefix + "100";
                }
                // Open is pressed only if the form was among the results; found is checked again
                // after the run.
                return found.Contains(mPrefix + "100") && Click(f, "Open");
            });
            Assert.Contains(mPrefix + "100", found);
        }

        [Fact]
        public void UnsavedChangesAreAskedAboutBeforeANewForm()
        {
            Gui.Run(() =>
            {
                MainForm form = Open();
                Type(form, "mCommentsTxt", "call back Monday");
                // Typing into the comments marks the form modified, which triggers the question on
                // New.
                Assert.True(form.Modified);

                // Cancel keeps the form
                Call(form, "newToolStripMenuItem_Click");
                Assert.Equal("call back Monday", Text(form, "mCommentsTxt"));
            }, Answer(DialogResult.Cancel));
            // Exactly one dialog text has been recorded: the question answered with Cancel.
            Assert.Single(Gui.Dialogs);

            Gui.Run(() =>
            {
                MainForm form = Open();
                Type(form, "mCommentsTxt", "call back Monday");
                // No drops the changes
                Call(form, "newToolStripMenuItem_Click");
                Assert.Equal("", Text(form, "mCommentsTxt"));
                Assert.False(form.Modified);
            }, Answer(DialogResult.No));
        }

        [Fact]
        public void PreferencesSetTheNewFormsSalespersonAboutShowsTheTrialEndAndExitAsksFirst()
        {
            SalesmanInfo second = new SalesmanInfo();
            second.Name = "Al Second";
            // A prefix distinct from the first salesperson's.
            second.Prefix = mPrefix + "B";
            int secondId = DB.AddSalesman(second);
            // The expiration is stored as a tick count string; the About text must show it as a
            // short date.
            Context.Instance.AddValue("ExpirationDate", new DateTime(2031, 5, 6).Ticks.ToString());
            MainForm form = null;
            Gui.Run(() =>
            {
                form = Open();
                // Shown as a modeless window, so closing it on exit disposes it, as the final
                // assertion checks.
                form.Show();
                Call(form, "preferencesToolStripMenuItem_Click");
                Call(form, "newToolStripMenuItem_Click");
                // After the preference change, the new form takes the second salesperson.
                Assert.Equal(secondId, Get<SalesmanInfo>(form, "mCurrentSalesman").Id);

                // The About window is left to the delegate's false; its text is checked after the
                // run.
                Call(form, "aboutToolStripMenuItem_Click");

                Type(form, "mCommentsTxt", "call back Monday");
                // With unsaved comments, exit asks first; the delegate answers No, so the window
                // closes without saving.
                Call(form, "exitToolStripMenuItem_Click");
            }, f =>
            {
                if (f is PreferencesForm)
                {
                    // Selects the second salesperson by id, then presses OK.
                    ComboBox salesmen = (ComboBox)typeof(PreferencesForm).GetField("mSalesmanCombo", PRIVATE).GetValue(f);
                    foreach (object item in salesmen.Items)
                    {
                        if (((SalesmanInfo)item).Id == secondId)
                            salesmen.SelectedItem = item;
                    }
                    return Click(f, "OK");
                }
                if (f is AboutForm)
                    return false;
                // the unsaved-changes question: No closes without saving
                f.DialogResult = DialogResult.No;
                return true;
            });
            string value;
            int id;
            // The preference is stored as the DefaultSalesman default value, with the
            // salesperson's id in id.
            Assert.True(DB.GetDefaultValue("DefaultSalesman", out value, out id));
            Assert.Equal(secondId, id);
            Assert.Contains(Gui.Dialogs, d => d.Contains("Trial ends " + new DateTime(2031, 5, 6).ToShortDateString()));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void CustomerIdsAreLookedUpCreatedAndUpdatesAsked()
        {
            DatabaseAccessor db = DB;
            CustomerInfo known = new CustomerInfo();
            known.CustomerID = "K1";
            known.SalesContact = "Kim";
            known.Address1 = "2 Pine Road";
            known.City = "Shelbyville";
            // Stored before the window opens, so the billing ID below is found.
            db.AddCustomer(known);

            Gui.Run(() =>
            {
                MainForm form = Open();
                // a known ID fills the whole customer
                Type(form, "mBillingIDTxt", "K1");
                // Leaving the ID box looks the customer up and fills the billing fields.
                Call(form, "mBillingIDTxt_Leave");
                Assert.Equal("Kim", Text(form, "mBillingContactTxt"));
                Assert.Equal("Shelbyville", Text(form, "mBillingCityTxt"));

                // an unknown ID offers CreateCustomerForm; the new customer is stored and shown
                Type(form, "mShippingIDTxt", "N7");
                // N7 is unknown, so CreateCustomerForm opens; the delegate types the address and
                // presses Save.
                Call(form, "mShippingIDTxt_Leave");
                Assert.Equal("7 New Road", Text(form, "mShippingAddr1Txt"));
                Assert.Equal("7 New Road", db.GetCustomer("N7").Address1);

                // a changed stored customer is updated when the user says Always, then without asking
                Type(form, "mBillingCityTxt", "Capital City");
                // The stored customer differs from the form, so saving asks whether to update it;
                // the delegate answers Always.
                Call(form, "saveFormToolStripMenuItem_Click");
                Assert.Equal("Capital City", db.GetCustomer("K1").City);
                // The saved form is read-only, so Edit is needed before another change.
                Call(form, "mEditFormBtn_Click");
                Type(form, "mBillingCityTxt", "Ogdenville");
                // With Always stored, this save updates the customer without asking, so only one
                // Update Customer question is recorded.
                Call(form, "saveFormToolStripMenuItem_Click");
                Assert.Equal("Ogdenville", db.GetCustomer("K1").City);
            }, f =>
            {
                if (f is CreateCustomerForm)
                {
                    ((Control)typeof(CreateCustomerForm).GetField("mAddr1Txt", PRIVATE).GetValue(f)).Text = "7 New Road";
                    return Click(f, "Save");
                }
                if (f is YesNoAlwaysDialog)
                    return Click(f, "Always");
                // Any other window is answered Yes.
                f.DialogResult = DialogResult.Yes;
                return true;
            });
            Assert.Single(Gui.Dialogs.FindAll(d => d.StartsWith("Update Customer")));
            // The Always answer is kept in Context under UpdateCustomer.
            Assert.Equal("ALWAYS", Context.Instance.GetStringValue("UpdateCustomer", ""));
            // two reads of one customer are equal, so a set finds one by the other
            Assert.Contains(db.GetCustomer("K1"), new HashSet<CustomerInfo> { db.GetCustomer("K1") });
        }
    }
}
