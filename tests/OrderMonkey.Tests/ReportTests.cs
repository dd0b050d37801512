/*
 * Drives the Reports menu: building a report in the report dialog, running it to a PDF whose text
 * is read back, and saving, reopening and deleting a stored report. The constructor seeds
 * salespeople, customers and forms once, keyed on the static mAnn id, and points the PDF viewer
 * setting at a script that writes to a per-test log. Tests open dialogs through ClickMenu inside
 * Gui.Run, and their answer delegates fill criteria with SetCriteria and drive the report and save
 * dialogs through RunReport. The last test checks ReportInfo.GetResultString directly against the
 * seeded AN100 quote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OrderMonkey.Database.Structures;
using OrderMonkey.Forms;
using OrderMonkey.Util;
using Xunit;

namespace OrderMonkey.Tests
{
    /// <summary>
    /// Reports > New and Reports > Open: the report dialog, saved reports and the PDF report
    /// </summary>
    [Collection("Database")]
    public class ReportTests : DatabaseFixture
    {
        /// <summary>
        /// Id of the seeded first salesperson, kept static so later instances see it; it starts at
        /// -1 and is set once the data is seeded.
        /// </summary>
        private static int mAnn = -1;
        /// <summary>
        /// A unique name per instance, so a log never holds another test's lines and its absence
        /// can be asserted.
        /// </summary>
        private string mViewerLog = Path.Combine(Path.GetTempPath(), "viewer-" + Guid.NewGuid().ToString("N") + ".log");

        public ReportTests()
        {
            // Five folders up from the test binaries; the viewer script path is built from here.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
            Context.Instance.AddValue(PdfViewer.VIEWER_KEY, Path.Combine(root, "stubs/pdf/xdg-open"));
            Environment.SetEnvironmentVariable("PDF_VIEWER_LOG", mViewerLog);
            // Seeds only when no salesperson has the stored id, so later tests reuse the rows.
            if (DB.GetAllSalesmen().Any(s => s.Id == mAnn))
                return;

            // two salespeople, two states, quotes and an order: Ann's quotes of this month are
            // AN100 (sale 2500, profit 1300) and AN101 (sale 300, profit 300)
            mAnn = DB.AddSalesman(new SalesmanInfo { Name = "Ann Seller", Prefix = "AN" });
            int bob = DB.AddSalesman(new SalesmanInfo { Name = "Bob Seller", Prefix = "B" });
            int green = DB.AddCustomer(new CustomerInfo { CompanyName = "Green Farms", SalesContact = "Gus Green", State = "IA" });
            int kim = DB.AddCustomer(new CustomerInfo { SalesContact = "Kim Other", State = "NE" });
            // The first day of this month minus one day is the last day of the previous month, so
            // it always falls outside This Month.
            DateTime lastMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddDays(-1);
            FormInfo first = NewForm("QUOTE", "AN100", mAnn, green, DateTime.Today, "Tractor", 1000, 2);
            first.SalesItems.Add(new SalesItemInfo { Description = "Loader", Price = 500, Quantity = 1 });
            // AN100's sale is 2 × 1000 + 500 = 2500 and its expenses 2 × 600 = 1200, giving 2500 −
            // 1200 = 1300 profit.
            first.Expenses.Add(new ExpenseItemInfo { Description = "Tractor cost", UnitPrice = 600, Quantity = 2 });
            DB.saveNewForm(first);
            // No expenses, so the profit equals the 300 sale.
            DB.saveNewForm(NewForm("QUOTE", "AN101", mAnn, kim, DateTime.Today, "Baler", 300, 1));
            // Each of these is excluded by one criterion: an order, another salesperson, the
            // previous month.
            DB.saveNewForm(NewForm("ORDER", "AN102", mAnn, green, DateTime.Today, "Rake", 999, 1));
            DB.saveNewForm(NewForm("QUOTE", "B100", bob, green, DateTime.Today, "Disc", 777, 1));
            DB.saveNewForm(NewForm("QUOTE", "AN099", mAnn, kim, lastMonth, "Spreader", 555, 1));
        }

        private FormInfo NewForm(string type, string reference, int salesman, int customer, DateTime date, string item, decimal price, int quantity)
        {
            FormInfo form = new FormInfo();
            // Finds the type id by name; First throws InvalidOperationException if no type has
            // that name.
            form.FormType = DB.GetAllFormTypes().First(t => t.mName == type).mId;
            form.ReferenceNum = reference;
            form.SalesmanId = salesman;
            // Each form gets a new company record of its own.
            form.CompanyId = DB.AddCompany(new CompanyInfo { Name = "Acme" });
            form.BillingId = customer;
            form.ShippingId = customer;
            form.Date = date;
            form.SalesItems.Add(new SalesItemInfo { Description = item, Price = price, Quantity = quantity });
            return form;
        }

        private static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Clicks a Reports menu item of the main window
        /// </summary>
        private static void ClickMenu(string handler)
        {
            // A new window without initAll, used only to fire the menu handler.
            MainForm main = new MainForm();
            typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Sets the criteria a user sets: this month, Ann, quotes, and the fields named
        /// </summary>
        private static void SetCriteria(Form report, params string[] fields)
        {
            Get<TextBox>(report, "mNameTxt").Text = "Ann's quotes";
            ComboBox span = Get<ComboBox>(report, "mTimeSpanCombo");
            // The MONTH span, shown as This Month when the saved report reopens.
            span.SelectedItem = span.Items.OfType<ReportTimeSpan>().First(t => t.Unit == "MONTH");
            ComboBox salesman = Get<ComboBox>(report, "mSalesmanCombo");
            salesman.SelectedItem = salesman.Items.OfType<SalesmanInfo>().First(s => s.Id == mAnn);
            CheckedListBox types = Get<CheckedListBox>(report, "mTypesList");
            // SetItemChecked needs an index, so the QUOTE entry's position is looked up first.
            types.SetItemChecked(types.Items.IndexOf(types.Items.OfType<MatchingResult>().First(t => t.mName == "QUOTE")), true);
            ListBox available = Get<ListBox>(report, "mAvailableFieldsList");
            foreach (string field in fields)
            {
                // Each field is selected, then Add pressed, so the chosen list keeps the order
                // given, such as "Reference Number|Total Sale".
                available.SelectedItem = available.Items.OfType<ReportField>().First(f => f.PropertyName == field);
                Get<Button>(report, "mAddFieldBtn").PerformClick();
            }
        }

        /// <summary>
        /// Answers the report dialog with criteria, Run (then Close), and the save dialog with file
        /// </summary>
        private static bool RunReport(Form form, string file, params string[] fields)
        {
            if (form is ReportForm)
            {
                SetCriteria(form, fields);
                // BeginInvoke queues Run and Close on the form's message loop, so they run after
                // this delegate has returned true.
                form.BeginInvoke((Action)(() => { Get<Button>(form, "mRunBtn").PerformClick(); form.Close(); }));
                return true;
            }
            // Any other window is answered only if it has a Save button; otherwise false.
            Button save = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save");
            if (save == null)
                return false;
            foreach (Control control in form.Controls)
            {
                // The combo box whose text ends in .pdf is where the file name goes.
                if (control is ComboBox && control.Text.EndsWith(".pdf"))
                    control.Text = file;
            }
            save.PerformClick();
            return true;
        }

        [Fact]
        public void ReportsNewRunsOneSalespersonsQuotesOfThisMonthToAPdfWithItemsAndTotals()
        {
            string file = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N") + ".pdf");
            Gui.Run(() => ClickMenu("newToolStripMenuItem1_Click"),
                form => RunReport(form, file, "REFERENCE_NUMBER", "CUSTOMER_NAME", "TOTAL_SALE", "FORM_PROFIT", "ITEM_DESCRIPTION"));

            string text = DocumentTests.Poppler("pdftotext", file);
            // Totals over both quotes: 2500 + 300 = 2800 sales and 1300 + 300 = 1600 profit.
            foreach (string line in new[] { "Ann Seller", "AN100", "Green Farms", "$2500.00", "$1300.00", "Tractor", "Loader", "AN101", "Kim Other", "Baler", "Total Sales:", "$2800.00", "Total Profit:", "$1600.00" })
                Assert.Contains(line, text);
            // The order, the other salesperson's quote and last month's quote stay out.
            foreach (string line in new[] { "AN102", "Rake", "B100", "Disc", "AN099", "Spreader" })
                Assert.DoesNotContain(line, text);
            // the viewer runs on its own: wait for its line
            for (int i = 0; i < 100 && !(File.Exists(mViewerLog) && File.ReadAllText(mViewerLog).EndsWith("\n")); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal("shown " + file + " (1 pages)", File.ReadAllText(mViewerLog).Trim());
        }

        [Fact]
        public void ARunWithNoFieldsShowsTheExportersErrorAndNoPdf()
        {
            string file = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N") + ".pdf");
            // No fields are passed, so the report runs with an empty chosen list.
            Gui.Run(() => ClickMenu("newToolStripMenuItem1_Click"), form => RunReport(form, file));

            string error;
            // The exporter is called with empty input to obtain the error text to compare with the
            // dialog.
            Assert.False(OrderMonkeyReportExporter.SavePDF(file, new ReportInfo(), new List<FormInfo>(), new Dictionary<int, List<SalesItemInfo>>(), new CompanyInfo(), new SalesmanInfo(), out error));
            Assert.Contains(Gui.Dialogs, d => d.StartsWith("Report Failed: ") && d.Contains(error));
            // No PDF was shown, so the viewer never wrote its log.
            Assert.False(File.Exists(mViewerLog));
        }

        [Fact]
        public void ASavedReportOpensAgainWithItsCriteriaAndIsReplacedAndDeletedByName()
        {
            // Reports > New: save, then save again under the same name with one more field
            Gui.Run(() => ClickMenu("newToolStripMenuItem1_Click"), form =>
            {
                if (!(form is ReportForm))
                    return false;
                SetCriteria(form, "REFERENCE_NUMBER");
                // Extra criteria whose values must reappear when the report is reopened.
                Get<TextBox>(form, "mCustomerNameTxt").Text = "green";
                CheckedListBox states = Get<CheckedListBox>(form, "mStatesList");
                states.SetItemChecked(states.Items.IndexOf("IA"), true);
                Get<TextBox>(form, "mItemDescriptionTxt").Text = "Tractor";
                Get<TextBox>(form, "mCommentsTxt").Text = "spring";
                Get<Button>(form, "mSaveBtn").PerformClick();
                // Adds TOTAL_SALE and saves under the same name; one report remains, so the second
                // save replaced the first.
                SetCriteria(form, "TOTAL_SALE");
                Get<Button>(form, "mSaveBtn").PerformClick();
                form.Close();
                return true;
            });
            Assert.Single(DB.GetAllReports());

            // Reports > Open lists it and opens it in the report dialog
            Dictionary<string, string> shown = new Dictionary<string, string>();
            Gui.Run(() => ClickMenu("openToolStripMenuItem_Click"), form =>
            {
                if (form is OpenReportForm)
                {
                    ListBox reports = Get<ListBox>(form, "mReportsList");
                    // The report names, joined so the list can be compared as one string.
                    shown["list"] = string.Join("|", reports.Items.Cast<object>());
                    reports.SelectedIndex = 0;
                    Get<Button>(form, "mOpenBtn").PerformClick();
                    return true;
                }
                foreach (string name in new[] { "mNameTxt", "mTimeSpanCombo", "mCompanyCombo", "mSalesmanCombo", "mCustomerNameTxt", "mItemDescriptionTxt", "mCommentsTxt" })
                    shown[name] = Get<Control>(form, name).Text;
                shown["types"] = string.Join("|", Get<CheckedListBox>(form, "mTypesList").CheckedItems.Cast<object>());
                shown["states"] = string.Join("|", Get<CheckedListBox>(form, "mStatesList").CheckedItems.Cast<object>());
                shown["fields"] = string.Join("|", Get<ListBox>(form, "mChosenFieldsList").Items.Cast<object>());
                // The begin and end dates the This Month span sets, compared as dates only.
                shown["dates"] = Get<DateTimePicker>(form, "mBeginDatePicker").Value.Date + "-" + Get<DateTimePicker>(form, "mEndDatePicker").Value.Date;

                // Delete removes it by name
                Get<Button>(form, "mDeleteBtn").PerformClick();
                // Delete is pressed last, after the shown values are read.
                return false;
            });

            Assert.Equal("Ann's quotes", shown["list"]);
            Assert.Equal("Ann's quotes", shown["mNameTxt"]);
            Assert.Equal("This Month", shown["mTimeSpanCombo"]);
            // This Month runs from the first of the month to today.
            Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1) + "-" + DateTime.Today, shown["dates"]);
            // The company was never chosen, so it stays All.
            Assert.Equal("All", shown["mCompanyCombo"]);
            Assert.Equal("Ann Seller", shown["mSalesmanCombo"]);
            Assert.Equal("QUOTE", shown["types"]);
            Assert.Equal("green", shown["mCustomerNameTxt"]);
            Assert.Equal("IA", shown["states"]);
            Assert.Equal("Tractor", shown["mItemDescriptionTxt"]);
            Assert.Equal("spring", shown["mCommentsTxt"]);
            Assert.Equal("Reference Number|Total Sale", shown["fields"]);
            // The delete removed the one stored report.
            Assert.Empty(DB.GetAllReports());
        }

        [Fact]
        public void GetResultStringGivesTheTextOfEveryReportField()
        {
            FormInfo form = DB.getForm("AN100", DB.GetAllFormTypes().First(t => t.mName == "QUOTE").mId);
            // A 10% tax in memory only: 2500 plus 10% gives the 2750 ACTUAL_SALE.
            form.SalesTax = 10;
            Dictionary<string, string> expected = new Dictionary<string, string>
            {
                { "REFERENCE_NUMBER", "AN100" }, { "FORM_DATE", DateTime.Today.ToShortDateString() }, { "FORM_TYPE", "QUOTE" },
                { "FORM_STATUS", "Open" }, { "CUSTOMER_NAME", "Green Farms" }, { "SALESMAN_NAME", "Ann Seller" },
                { "TOTAL_SALE", "$2500.00" }, { "ACTUAL_SALE", "$2750.00" }, { "FORM_PROFIT", "$1300.00" },
                { "ITEM_DESCRIPTION", "Tractor, Loader" }
            };
            List<ReportField> fields = DB.GetAllReportFields();
            // The stored fields must match the expected names exactly, so a new field fails here
            // until its text is added above.
            Assert.Equal(expected.Keys.OrderBy(k => k), fields.Select(f => f.PropertyName).OrderBy(k => k));
            foreach (ReportField field in fields)
                Assert.Equal(expected[field.PropertyName], ReportInfo.GetResultString(form, field));

            // a customer without a company name shows its contact
            FormInfo other = DB.getForm("AN101", form.FormType);
            // A status changed in memory, read back as Sold.
            other.Status = FormInfo.FORM_STATUS.Sold;
            // Its customer has no company name, so the contact name is shown.
            Assert.Equal("Kim Other", ReportInfo.GetResultString(other, fields.First(f => f.PropertyName == "CUSTOMER_NAME")));
            Assert.Equal("Sold", ReportInfo.GetResultString(other, fields.First(f => f.PropertyName == "FORM_STATUS")));
        }
    }
}
