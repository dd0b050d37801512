/*
 * Exports a fixed form as each document type to a temporary PDF and checks the text and page count
 * that the poppler tools read back. A second test drives the main window's File menu through
 * reflection. It points the mail outbox, viewer log and print spool at a fresh directory through
 * environment variables, and points the viewer and print commands at scripts under a stubs/pdf
 * folder. Gui.Run executes the clicks on an STA thread and answers the modal dialogs they open.
 * The assertions then read the files those processes leave behind.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OrderMonkey.Database.Structures;
using OrderMonkey.Forms;
using OrderMonkey.Forms.Controls;
using OrderMonkey.Util;
using Xunit;
using DOCUMENT_TYPE = OrderMonkey.Util.OrderMonkeyFormExporter.DOCUMENT_TYPE;

namespace OrderMonkey.Tests
{
    public class DocumentTests
    {
        /// <summary>
        /// Output of a poppler tool (pdftotext -layout, pdfinfo) for the file
        /// </summary>
        public static string Poppler(string tool, string file)
        {
            // pdftotext gets -layout and the output name "-" so the text goes to standard output;
            // any other tool, such as pdfinfo, gets only the quoted file path.
            ProcessStartInfo start = new ProcessStartInfo(tool, tool == "pdftotext" ? "-layout \"" + file + "\" -" : "\"" + file + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process process = Process.Start(start))
            {
                // Standard output is read to the end before WaitForExit, so a child process cannot
                // block on a full pipe while the test waits for it to exit.
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // A nonzero exit code fails the test here, so callers never parse output from a
                // failed run.
                Assert.Equal(0, process.ExitCode);
                return text;
            }
        }

        /// <summary>
        /// A form with two items (one taxable), a 10% discount, 6% sales tax, a trade allowed at
        /// 700 on a book of 600, 12% FET on 100, a paid rental of 50 and a down payment of 200.
        /// Sale 2250; taxable 1800 - 700 - 50 = 1050; tax 63; total 1050 + 63 + 450 + 12 = 1575.
        /// </summary>
        public static FormInfo KnownForm()
        {
            // With 2 × 1000 + 500 = 2500 of items, the 10% discount gives the 2250 sale, and the
            // taxable item alone gives 1800. The untaxed 500 becomes 450, and FET is 12% of 100 =
            // 12.
            FormInfo form = new FormInfo();
            form.ReferenceNum = "JD1001";
            form.PONumber = "PO-77";
            form.Date = new DateTime(2026, 3, 2);
            form.ExpireDate = new DateTime(2026, 4, 1);
            form.SalesItems.Add(new SalesItemInfo { Description = "Tractor X100", Quantity = 2, Price = 1000, Taxable = true });
            form.SalesItems.Add(new SalesItemInfo { Description = "Mower Deck", Quantity = 1, Price = 500, Taxable = false });
            // Per the worksheet assertions, unit costs are 2 × 600 = 1200 and extras 60, so total
            // costs are 1260.
            form.Expenses.Add(new ExpenseItemInfo { Description = "Tractor cost", Quantity = 2, UnitPrice = 600, ExtraPrice = 10, Freight = 20, Prep = 5 });
            // Allow 700 against book 600 gives the 100 "Over Allowance" that the Deal document
            // shows.
            form.Trades.Add(new TradeItemInfo { Description = "loader", Make = "Deere", Model = "5055E", Year = 2015, SerialNumber = "SN123", Allow = 700, Book = 600 });
            form.DiscountPercent = 10;
            form.DiscountComments = "Fleet";
            form.SalesTax = 6;
            form.FET = 12;
            form.FET_Taxable = 100;
            form.PaidRental = 50;
            form.DownPayment = 200;
            form.PaymentMethod = FormInfo.PAYMENT_METHODS.Financing;
            form.FinanceRate = 4.5m;
            form.FinanceTerm = 36;
            form.FinanceComments = "Bank of Iowa";
            form.Insurance = 120;
            form.Comments = "Deliver Tuesday";
            form.Notes = "Call before delivery";
            return form;
        }

        public static int Pages(string file)
        {
            // Reads the number after "Pages:" in pdfinfo's output.
            return int.Parse(System.Text.RegularExpressions.Regex.Match(Poppler("pdfinfo", file), @"Pages:\s+(\d+)").Groups[1].Value);
        }

        public static CompanyInfo KnownCompany()
        {
            CompanyInfo company = new CompanyInfo { Id = 1, Name = "Acme Equipment", Address1 = "1 Main St", City = "Ames", State = "IA", Zip = "50010", Bottom = "Thank you for your business" };
            // A blank 40×20 bitmap is saved as GIF, so the company logo is real image bytes that
            // the exporter can place.
            using (Bitmap logo = new Bitmap(40, 20))
            using (MemoryStream ms = new MemoryStream())
            {
                logo.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                company.LogoBin = ms.ToArray();
            }
            return company;
        }

        public static CompanyLegalInfo KnownLegal()
        {
            return new CompanyLegalInfo { TradeInText = "Trades are taken as is", Page1Text = CompanyLegalInfo.GetBytes("Terms and Conditions of Sale"), Page2Text = CompanyLegalInfo.GetBytes("Limited Warranty") };
        }

        private static string Export(DOCUMENT_TYPE type, CompanyLegalInfo legal, out string file)
        {
            // A GUID in the name gives each export its own temporary file. The path goes back
            // through the out parameter so callers can count its pages.
            file = Path.Combine(Path.GetTempPath(), "doc-" + Guid.NewGuid().ToString("N") + ".pdf");
            CustomerInfo billing = new CustomerInfo { CompanyName = "Green Farms", SalesContact = "Ann Green", City = "Boone", State = "IA", Email = "ann@example.com" };
            CustomerInfo shipping = new CustomerInfo { CompanyName = "Green Farms North", Address1 = "9 Field Rd" };
            SalesmanInfo salesman = new SalesmanInfo { Name = "Bob Seller", Phone = "555-0100" };
            string error;
            // The exporter's error text becomes the assertion message, so a failed save reports
            // why.
            Assert.True(OrderMonkeyFormExporter.SavePDF(file, type, KnownForm(), KnownCompany(), salesman, billing, shipping, legal, out error), error);
            return Poppler("pdftotext", file);
        }

        /// <summary>
        /// Each row pairs a document type with strings its text must contain and strings it must
        /// not. For example, only the Worksheet shows the expense line, the notes and the comments.
        /// The Deal's balance due is 1575 − 200 down payment + 120 insurance = 1495.
        /// </summary>
        [Theory]
        [InlineData(DOCUMENT_TYPE.Quote, new[] { "Quote JD1001", "Valid until: " , "Trades are taken as is", "2015 Deere 5055E loader", "Sales Tax (6%)", "$63.00", "FET (12%)", "$12.00", "Total", "$1575.00", "Financing, 4.5% for 36 months (Bank of Iowa)", "Thank you for your business" }, new[] { "Call before delivery", "Deliver Tuesday", "Tractor cost" })]
        [InlineData(DOCUMENT_TYPE.Order, new[] { "Order JD1001", "Discount 10% (Fleet)", "Trade Allowance", "-$700.00", "Paid Rental", "Taxable", "$1050.00", "$1575.00" }, new[] { "Valid until", "Terms and Conditions", "Deliver Tuesday" })]
        [InlineData(DOCUMENT_TYPE.Invoice, new[] { "Invoice JD1001", "$2250.00", "$1575.00", "Thank you for your business" }, new[] { "Valid until", "Terms and Conditions", "Deliver Tuesday" })]
        [InlineData(DOCUMENT_TYPE.Worksheet, new[] { "Worksheet JD1001", "Tractor cost", "$600.00", "Total Unit Costs", "$1200.00", "Total Extras", "$60.00", "Total Costs", "$1260.00", "Trade Book", "Profit Margin", "$990.00", "44.00%", "Call before delivery", "Comments: Deliver Tuesday" }, new[] { "Trades are taken as is", "Terms and Conditions" })]
        [InlineData(DOCUMENT_TYPE.Deal, new[] { "Deal JD1001", "Over Allowance", "$100.00", "Down Payment", "-$200.00", "Rental Recap", "Insurance", "$120.00", "Balance Due", "$1495.00", "Financing, 4.5% for 36 months" }, new[] { "Tractor cost", "Terms and Conditions", "Deliver Tuesday" })]
        public void EachDocumentHoldsItsTitleCustomersItemsAndTotals(DOCUMENT_TYPE type, string[] expected, string[] absent)
        {
            string file;
            string text = Export(type, KnownLegal(), out file);

            // These company, salesman, PO, customer and item strings must appear in every document
            // type.
            foreach (string line in new[] { "Acme Equipment", "1 Main St", "Bob Seller", "PO Number: PO-77", "Green Farms", "Ann Green", "Green Farms North", "9 Field Rd", "Tractor X100", "$1000.00", "$2000.00", "Mower Deck", "$500.00" })
                Assert.Contains(line, text);
            foreach (string line in expected)
                Assert.Contains(line, text);
            foreach (string line in absent)
                Assert.DoesNotContain(line, text);
        }

        /// <summary>
        /// The Order serves as the page baseline: the Order row of the theory asserts that it
        /// carries no "Terms and Conditions".
        /// </summary>
        [Fact]
        public void QuoteEndsWithTheLegalPagesOrTheStoredAppendix()
        {
            string file;
            Export(DOCUMENT_TYPE.Order, KnownLegal(), out file);
            // Every later page count is measured against this number, so the checks do not depend
            // on how many pages the form body takes.
            int orderPages = Pages(file);

            // two pages of written text
            string text = Export(DOCUMENT_TYPE.Quote, KnownLegal(), out file);
            // Each of the two legal texts adds one page, and the terms come after the quote total.
            Assert.Equal((orderPages + 2), Pages(file));
            Assert.True(text.IndexOf("Terms and Conditions of Sale") > text.IndexOf("$1575.00"));
            Assert.Contains("Limited Warranty", text);

            // a stored PDF is appended as it is
            string appendix = Path.GetTempFileName();
            // The legal exporter writes a one-page PDF from a single text. That PDF is read back
            // as bytes and stored as the appendix.
            Assert.True(OrderMonkeyLegalExporter.ExportPDF(new CompanyLegalInfo { Page1Text = CompanyLegalInfo.GetBytes("Stored appendix page") }, appendix));
            text = Export(DOCUMENT_TYPE.Quote, new CompanyLegalInfo { UsePDF = true, PDFAppendix = File.ReadAllBytes(appendix) }, out file);
            // With UsePDF set, the stored PDF adds exactly its one page. The written legal text
            // does not appear, because this legal info has no TradeInText.
            Assert.Equal((orderPages + 1), Pages(file));
            Assert.Contains("Stored appendix page", text);
            Assert.DoesNotContain("Trades are taken as is", text);

            // no legal information: the quote alone
            text = Export(DOCUMENT_TYPE.Quote, null, out file);
            // A null legal info adds no pages.
            Assert.Equal(orderPages, Pages(file));
        }
    }

    /// <summary>
    /// The File menu's documents, run from the main window on a form with items, a trade and
    /// legal text
    /// </summary>
    [Collection("Database")]
    public class DocumentMenuTests : DatabaseFixture
    {
        /// <summary>
        /// Flags that reach MainForm's private instance fields and handler methods.
        /// </summary>
        private const BindingFlags PRIVATE = BindingFlags.Instance | BindingFlags.NonPublic;

        private static T Get<T>(MainForm form, string field)
        {
            // Reads a private field of the main window by name, cast to the type the caller asks
            // for.
            return (T)typeof(MainForm).GetField(field, PRIVATE).GetValue(form);
        }

        /// <summary>
        /// Clicks the menu item: its handler gets the item as sender
        /// </summary>
        private static void Click(MainForm form, string item, string handler)
        {
            // The menu item object is fetched from its field and passed as sender, so one shared
            // handler, such as the preview handler, can tell which document was chosen.
            typeof(MainForm).GetMethod(handler, PRIVATE).Invoke(form, new object[] { Get<object>(form, item), EventArgs.Empty });
        }

        private static string Stub(string name)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test's base directory until one holding stubs/pdf is found.
            while (!Directory.Exists(Path.Combine(dir, "stubs", "pdf")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return Path.Combine(dir, "stubs", "pdf", name);
        }

        /// <summary>
        /// Waits for a file the stand-ins write (they run as their own processes)
        /// </summary>
        private static string[] WaitForFiles(string dir, string pattern)
        {
            // Polls up to 100 times at 100 ms, about ten seconds, until the directory exists and
            // holds a matching file. The result may still be empty after that.
            for (int i = 0; i < 100 && (!Directory.Exists(dir) || Directory.GetFiles(dir, pattern).Length == 0); i++)
                Thread.Sleep(100);
            // The extra 200 ms gives the writing process time to finish the file after it first
            // appears.
            Thread.Sleep(200);
            return Directory.GetFiles(dir, pattern);
        }

        [Fact]
        public void MenuItemsEmailPreviewPrintAndExportTheSavedForm()
        {
            CompanyInfo company = DocumentTests.KnownCompany();
            // The stored company gets its database id so that the legal text and the default
            // company point at it.
            company.Id = DB.AddCompany(company);
            DB.SetCompanyLegal(DocumentTests.KnownLegal(), company.Id, false);
            SalesmanInfo salesman = new SalesmanInfo { Name = "Bob Seller", Prefix = "D" };
            DB.SetDefaultValue("DefaultCompany", "", company.Id);
            DB.SetDefaultValue("DefaultSalesman", "", DB.AddSalesman(salesman));
            // The salesman prefix D plus starting number 500 gives the expected reference D500.
            DB.SetDefaultValue("StartingReferenceNumber", "", 500);

            string dir = Path.Combine(Path.GetTempPath(), "documents-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Each variable sends one kind of output (mail, viewer log, print spool) into this
            // test's own directory, so runs do not mix.
            Environment.SetEnvironmentVariable("MAPI_OUTBOX", Path.Combine(dir, "outbox"));
            Environment.SetEnvironmentVariable("PDF_VIEWER_LOG", Path.Combine(dir, "viewer", "log"));
            Environment.SetEnvironmentVariable("PRINT_SPOOL", Path.Combine(dir, "spool"));
            Context.Instance.AddValue(PdfViewer.VIEWER_KEY, Stub("xdg-open"));
            Context.Instance.AddValue(PdfViewer.PRINT_KEY, Stub("lp"));
            string exported = Path.Combine(dir, "deal.pdf");

            Gui.Run(() =>
            {
                MainForm form = new MainForm();
                // Presumably prepares the window as at startup; the argument's meaning is not
                // shown.
                form.initAll(false);

                // a form without items is refused
                Click(form, "mPreviewQuoteToolStripMenuItem", "mPreviewToolStripMenuItem_Click");
                // An empty reference shows that the refused preview saved nothing.
                Assert.Equal("", Get<Control>(form, "mReferenceTxt").Text);

                Get<Control>(form, "mBillingContactTxt").Text = "Ann Green";
                Get<Control>(form, "mBillingAddr1Txt").Text = "5 Elm Street";
                Get<Control>(form, "mBillingEmailTxt").Text = "ann@example.com";
                // Fresh copies from KnownForm fill the order and trade tables.
                Get<OrderTable>(form, "mOrderTable").setItems(DocumentTests.KnownForm().SalesItems);
                Get<TradeInTable>(form, "mTradeTable").setItems(DocumentTests.KnownForm().Trades);

                // Email saves the new form first, then mails the quote to the billing email
                Click(form, "mEmailQuoteToolStripMenuItem", "emailAsAttachmentToolStripMenuItem_Click");
                // The email handler must save first, which assigns the reference D500 and clears
                // the modified flag.
                Assert.Equal("D500", Get<Control>(form, "mReferenceTxt").Text);
                Assert.False(form.Modified);

                Click(form, "mPreviewWorksheetToolStripMenuItem", "mPreviewToolStripMenuItem_Click");
                Click(form, "mPrintInvoiceToolStripMenuItem", "mPrintToolStripMenuItem_Click");
                Click(form, "mExportDealToolStripMenuItem", "mExportToolStripMenuItem_Click");
            }, dialog =>
            {
                // the save dialog (Mono's own): the file name, then Save
                if (!dialog.Text.StartsWith("Export Deal"))
                    return false;
                foreach (Control control in dialog.Controls)
                {
                    // The combo box whose text ends in .pdf holds the file name, and it is
                    // replaced by the export path.
                    if (control is ComboBox && control.Text.EndsWith(".pdf"))
                        control.Text = exported;
                }
                foreach (Control control in dialog.Controls)
                {
                    if (control is Button && control.Text == "Save")
                        ((Button)control).PerformClick();
                }
                return true;
            });
            // Two dialogs are expected: the "no items" message and the export save dialog.
            Assert.Equal(2, Gui.Dialogs.Count);
            Assert.Contains("This form has no items.", Gui.Dialogs[0]);

            string[] messages = Directory.GetFiles(Path.Combine(dir, "outbox"));
            Assert.Single(messages);
            string message = File.ReadAllText(messages[0]);
            Assert.Contains("Subject: Quote D500\n", message);
            Assert.Contains("To: ann@example.com\n", message);
            // The attachment path runs from after "Attachment: " (12 characters) to the end of
            // that line.
            string attachment = message.Substring(message.IndexOf("Attachment: ") + 12).Split('\n')[0];
            Assert.EndsWith("Quote D500.pdf", attachment);
            string text = DocumentTests.Poppler("pdftotext", attachment);
            foreach (string line in new[] { "Quote D500", "Acme Equipment", "Ann Green", "5 Elm Street", "Tractor X100", "Trades are taken as is", "2015 Deere 5055E loader", "Terms and Conditions of Sale", "Limited Warranty" })
                Assert.Contains(line, text);

            WaitForFiles(Path.Combine(dir, "viewer"), "log");
            // Preview writes the worksheet as "Worksheet D500.pdf" in the temporary directory, and
            // the viewer log records it as one page.
            Assert.Contains("shown " + Path.Combine(Path.GetTempPath(), "Worksheet D500.pdf") + " (1 pages)", File.ReadAllText(Path.Combine(dir, "viewer", "log")));
            string[] printed = WaitForFiles(Path.Combine(dir, "spool"), "*");
            Assert.Single(printed);
            // The one spooled file must be the invoice.
            Assert.Contains("Invoice D500", DocumentTests.Poppler("pdftotext", printed[0]));
            // "Balance Due" appears in the Deal document, so it confirms the export wrote that
            // type.
            Assert.Contains("Balance Due", DocumentTests.Poppler("pdftotext", exported));
        }
    }
}
