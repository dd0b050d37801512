/*
 * Builds one PDF for a form, using MigraDoc for the layout and PdfSharp for the rendered file.
 * SavePDF registers the styles, sets up a single letter-size section, prints the header and
 * customer blocks that every document shares, and then prints one body chosen by the document
 * type: worksheet, deal, or the sale body shared by orders, quotes and invoices. Quotes then get
 * the company's legal pages appended to the rendered PDF before it is saved. Every body printer
 * builds its output from the same helpers (AddTable, AddRow, AddTotalsTable, AddTotal, GetMoney).
 * Any exception becomes a false return with its message.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using OrderMonkey.Database.Structures;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using PdfSharpCore.Utils;
using SixLabors.ImageSharp.PixelFormats;
using System;
using System.Collections.Generic;
using System.IO;

namespace OrderMonkey.Util
{
    /// <summary>
    /// Writes the documents of one form (worksheet, order, quote, invoice, deal) to PDF
    /// </summary>
    public class OrderMonkeyFormExporter
    {
        /// <summary>
        /// The page is letter size with half-inch margins, which leaves 7.5in of width. Every table
        /// below is sized to fill it: 4.5 + 3.0, 3.75 + 3.75, 4.5 + 0.75 + 1.125 + 1.125, and the
        /// totals table's 4.0in indent + 2.0 + 1.5.
        /// </summary>
        static Unit PAGE_WIDTH = Unit.FromInch(8.5);
        static Unit PAGE_HEIGHT = Unit.FromInch(11);
        /// <summary>
        /// TOP_MARGIN is also used as the bottom margin.
        /// </summary>
        static Unit TOP_MARGIN = Unit.FromInch(.5);
        static Unit SIDE_MARGIN = Unit.FromInch(.5);

        // style names
        const string STYLE_INFO = "Info";
        /// <summary>
        /// Item, trade, expense and totals tables all use this style.
        /// </summary>
        const string STYLE_ITEMS_TABLE = "Table";
        const string STYLE_TYPE = "Type";

        /// <summary>
        /// The documents a form can be written as; the names are the titles they carry
        /// </summary>
        public enum DOCUMENT_TYPE
        {
            /// <summary>
            /// The names print through ToString in the title and the header, so renaming a value
            /// changes the documents. Order, Quote and Invoice share PrintSale, and only Quote adds
            /// the expiry line and the legal pages.
            /// </summary>
            Worksheet,
            Order,
            Quote,
            Invoice,
            Deal
        }

        /// <summary>
        /// Saves one document of the form to PDF; a quote ends with the company's legal pages
        /// </summary>
        /// <param name="filename">The filename to save to</param>
        /// <param name="type">The document to write</param>
        /// <param name="form">The form with its items, expenses and trades</param>
        /// <param name="company">The form's company, with its logo when it has one</param>
        /// <param name="salesman">The form's salesperson</param>
        /// <param name="billing">The billing customer</param>
        /// <param name="shipping">The shipping customer</param>
        /// <param name="legal">The company's legal information, or null when it has none</param>
        /// <param name="errorStr">The error (if any) that resulted from this action</param>
        /// <returns>True if the action succeeded, false otherwise</returns>
        public static bool SavePDF(string filename, DOCUMENT_TYPE type, FormInfo form,
                                   CompanyInfo company, SalesmanInfo salesman,
                                   CustomerInfo billing, CustomerInfo shipping,
                                   CompanyLegalInfo legal, out string errorStr)
        {
            // Stays true unless the catch block runs.
            bool saveSuccessful = true;
            errorStr = "";

            try
            {
                Document doc = new Document();
                // The title is the type name, a space and the reference number, for example "Quote
                // 1042".
                doc.Info.Title = type.ToString() + " " + form.ReferenceNum;

                // The styles must exist before any table or paragraph refers to them by name.
                SetUpStyles(doc);

                Section section = doc.AddSection();
                section.PageSetup.PageWidth = PAGE_WIDTH;
                section.PageSetup.PageHeight = PAGE_HEIGHT;
                section.PageSetup.TopMargin = TOP_MARGIN;
                section.PageSetup.BottomMargin = TOP_MARGIN;
                section.PageSetup.LeftMargin = SIDE_MARGIN;
                section.PageSetup.RightMargin = SIDE_MARGIN;

                // The header and the customers come first in every document type.
                PrintHeader(section, type, form, company, salesman);
                PrintCustomers(section, form, billing, shipping);

                // Worksheet and Deal have their own bodies; every other type prints the sale body.
                if (type == DOCUMENT_TYPE.Worksheet)
                {
                    PrintWorksheet(section, form);
                }
                else if (type == DOCUMENT_TYPE.Deal)
                {
                    PrintDeal(section, form);
                }
                else
                {
                    PrintSale(section, type, form, company, legal);
                }

                // This is set before rendering so that it applies to the rendered output.
                doc.UseCmykColor = true;

                PdfDocumentRenderer pdfDocumentRenderer = new PdfDocumentRenderer(true);
                pdfDocumentRenderer.Document = doc;
                pdfDocumentRenderer.RenderDocument();

                // Legal pages are added to the already rendered PdfDocument, so they follow the
                // form's pages and are not laid out by MigraDoc.
                if (type == DOCUMENT_TYPE.Quote)
                {
                    AppendLegal(pdfDocumentRenderer.PdfDocument, legal);
                }

                pdfDocumentRenderer.Save(filename);
            }
            catch (Exception e)
            {
                // Failures in building, rendering, appending or saving all end here, and only the
                // message is passed back.
                errorStr = e.Message;

                saveSuccessful = false;
            }

            return saveSuccessful;
        }

        /// <summary>
        /// Defines the style properties for each section of the document
        /// </summary>
        /// <param name="doc">The document to apply the styles to</param>
        private static void SetUpStyles(Document doc)
        {
            // The other styles derive from Normal, so they inherit Arial and change only the size
            // or weight.
            Style style = doc.Styles["Normal"];
            style.Font.Name = "Arial";
            style.Font.Size = 10;

            // Used by the header and customer tables.
            style = doc.Styles.AddStyle(STYLE_INFO, "Normal");
            style.Font.Size = 9;

            // Used for the large title, for example "Invoice 1042".
            style = doc.Styles.AddStyle(STYLE_TYPE, "Normal");
            style.Font.Size = 16;
            style.Font.Bold = true;

            style = doc.Styles.AddStyle(STYLE_ITEMS_TABLE, "Normal");
            style.Font.Size = 9;
        }

        /// <summary>
        /// Appends the company's legal pages (the written text, or the stored PDF appendix)
        /// </summary>
        /// <param name="pdf">The rendered document to append to</param>
        /// <param name="legal">The company's legal information, or null when it has none</param>
        private static void AppendLegal(PdfDocument pdf, CompanyLegalInfo legal)
        {
            // GetTempFileName creates the temp file. The finally block deletes it whether the
            // export succeeds, returns false or throws.
            string legalFile = Path.GetTempFileName();
            try
            {
                // ExportPDF returns false when there is nothing to append.
                if (OrderMonkeyLegalExporter.ExportPDF(legal, legalFile))
                {
                    // PdfSharp requires Import mode to copy pages into another document.
                    using (PdfDocument legalPdf = PdfReader.Open(legalFile, PdfDocumentOpenMode.Import))
                    {
                        // The pages are appended in their own order after the rendered form pages.
                        foreach (PdfPage page in legalPdf.Pages)
                        {
                            pdf.AddPage(page);
                        }
                    }
                }
            }
            finally
            {
                File.Delete(legalFile);
            }
        }

        #region InformationMethods

        /// <summary>
        /// Prints the logo and company on the left, the title, dates, salesperson and PO number
        /// on the right
        /// </summary>
        private static void PrintHeader(Section section, DOCUMENT_TYPE type, FormInfo form,
                                        CompanyInfo company, SalesmanInfo salesman)
        {
            // Two columns, 4.5in and 3.0in, fill the 7.5in width. The right column is
            // right-aligned so the title and the dates hug the margin.
            Table table = section.AddTable();
            table.Style = STYLE_INFO;
            // A zero indent keeps the table flush with the left margin.
            table.Rows.LeftIndent = 0;
            table.AddColumn("4.5in");
            table.AddColumn("3.0in").Format.Alignment = ParagraphAlignment.Right;

            Row row = table.AddRow();
            byte[] logo = GetLogoPng(company);
            if (logo != null)
            {
                // ImageSourceImpl is static and shared by the whole library. It is set only once,
                // on the first logo, to the ImageSharp implementation with Rgba32 pixels, and
                // later calls reuse it.
                if (ImageSource.ImageSourceImpl == null)
                {
                    ImageSource.ImageSourceImpl = new ImageSharpImageSource<Rgba32>();
                }
                // The image name includes the company Id, so each company's logo has its own name.
                // The lambda hands MigraDoc the PNG bytes.
                Image image = row.Cells[0].AddImage(ImageSource.FromBinary("logo" + company.Id, () => logo));
                // The height is fixed at 1in and the aspect ratio is locked, so the width follows
                // the logo's proportions.
                image.LockAspectRatio = true;
                image.Height = "1in";
            }
            row.Cells[0].AddParagraph(company.ToString());

            Paragraph paragraph = row.Cells[1].AddParagraph();
            paragraph.Style = STYLE_TYPE;
            paragraph.AddText(type.ToString() + " " + form.ReferenceNum);

            // Dates use the short date format of the current culture.
            row.Cells[1].AddParagraph("Date: " + form.Date.ToShortDateString());
            // Only a quote prints its expiry date.
            if (type == DOCUMENT_TYPE.Quote)
            {
                row.Cells[1].AddParagraph("Valid until: " + form.ExpireDate.ToShortDateString());
            }
            // The salesperson may be null; in that case the block and its phone and email lines
            // are left out.
            if (salesman != null)
            {
                row.Cells[1].AddParagraph("Salesperson: " + salesman.Name);
                AddLineIfSet(row.Cells[1], salesman.Phone);
                AddLineIfSet(row.Cells[1], salesman.Email);
            }
            // The PO line appears only when a PO number is set.
            if (!string.IsNullOrEmpty(form.PONumber))
            {
                row.Cells[1].AddParagraph("PO Number: " + form.PONumber);
            }
        }

        /// <summary>
        /// The company logo as PNG data, or null when the company has none
        /// </summary>
        private static byte[] GetLogoPng(CompanyInfo company)
        {
            // Stored logos may be GIF, JPG, BMP, PNG or TIF; System.Drawing reads them all.
            System.Drawing.Image image = company.LogoBin == null ? null : ImageUtil.GetImage(company);
            // A null image here means either the company has no stored logo bytes or ImageUtil
            // returned null.
            if (image == null)
            {
                return null;
            }
            // The logo is encoded as PNG in memory. The System.Drawing image is disposed after
            // saving, and ToArray returns the bytes.
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                image.Dispose();
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Prints the billing and shipping customers side by side
        /// </summary>
        private static void PrintCustomers(Section section, FormInfo form, CustomerInfo billing, CustomerInfo shipping)
        {
            // Two 3.75in columns split the page width evenly.
            Table table = section.AddTable();
            table.Style = STYLE_INFO;
            // Adds a 0.2in gap below the header table.
            table.TopPadding = Unit.FromInch(.2);
            table.AddColumn("3.75in");
            table.AddColumn("3.75in");

            Row row = table.AddRow();
            row.Format.Font.Bold = true;
            row.Cells[0].AddParagraph("Bill to");
            row.Cells[1].AddParagraph("Ship to");

            // The second row has no top padding, so each address sits directly under its heading.
            row = table.AddRow();
            row.TopPadding = 0;
            PrintCustomer(row.Cells[0], billing);
            PrintCustomer(row.Cells[1], shipping);
        }

        /// <summary>
        /// Prints the customer's name, contact, address, phone, fax and email, each when set
        /// </summary>
        private static void PrintCustomer(Cell cell, CustomerInfo customer)
        {
            // A null customer leaves its cell empty, but its "Bill to" or "Ship to" heading still
            // prints.
            if (customer == null)
            {
                return;
            }
            AddLineIfSet(cell, customer.CompanyName);
            AddLineIfSet(cell, customer.SalesContact);
            AddLineIfSet(cell, customer.Address1);
            AddLineIfSet(cell, customer.Address2);
            // When City, State and Zip are all empty, the joined text is two spaces, Trim makes it
            // empty, and no line is added.
            AddLineIfSet(cell, (customer.City + " " + customer.State + " " + customer.Zip).Trim());
            AddLineIfSet(cell, customer.Country);
            AddLineIfSet(cell, customer.Phone);
            if (!string.IsNullOrEmpty(customer.Fax1))
            {
                cell.AddParagraph("Fax: " + customer.Fax1);
            }
            AddLineIfSet(cell, customer.Email);
        }

        /// <summary>
        /// Prints a quote, order or invoice: items, discount, trades, totals, payment and the
        /// company's bottom text
        /// </summary>
        private static void PrintSale(Section section, DOCUMENT_TYPE type, FormInfo form,
                                      CompanyInfo company, CompanyLegalInfo legal)
        {
            PrintItems(section, form);

            // The discount line appears only for a positive percent. The "0.##" format prints 7.5
            // as "7.5" and 10 as "10".
            if (form.DiscountPercent > 0)
            {
                string discount = "Discount " + form.DiscountPercent.ToString("0.##") + "%";
                if (!string.IsNullOrEmpty(form.DiscountComments))
                {
                    discount += " (" + form.DiscountComments + ")";
                }
                AddParagraph(section, discount);
            }

            // Trade rows appear only when there are trades. The legal trade-in text goes above
            // them only when legal information exists and its text is not empty.
            if (form.Trades.Count > 0)
            {
                if (legal != null && !string.IsNullOrEmpty(legal.TradeInText))
                {
                    AddParagraph(section, legal.TradeInText);
                }
                Table trades = AddTable(section, new[] { "Trade-in", "Serial Number", "Allowance" },
                                        new[] { "4.0in", "2.0in", "1.5in" });
                foreach (TradeItemInfo trade in form.Trades)
                {
                    // An allowance of -1 prints as an empty cell, through GetMoney.
                    AddRow(trades, GetTradeDescription(trade), trade.SerialNumber, GetMoney(trade.Allow));
                }
            }

            // The sale price always prints. Deductions are passed as negative values so AddTotal
            // shows them as "-$".
            Table totals = AddTotalsTable(section);
            AddTotal(totals, "Sale Price", form.getTotalSale());
            // Trade Allowance prints only when the total allowance is positive.
            if (form.getTotalTradeAllow() > 0)
            {
                AddTotal(totals, "Trade Allowance", -form.getTotalTradeAllow());
            }
            if (form.PaidRental > 0)
            {
                AddTotal(totals, "Paid Rental", -form.PaidRental);
            }
            // Taxable and Sales Tax print only for a positive rate. The rate uses "0.###", so 6.25
            // prints as "6.25%".
            if (form.SalesTax > 0)
            {
                AddTotal(totals, "Taxable", form.getTotalTaxable());
                AddTotal(totals, "Sales Tax (" + form.SalesTax.ToString("0.###") + "%)", form.getSalesTaxes());
            }
            // The FET line prints for any nonzero amount, negative amounts included.
            if (form.getFET() != 0)
            {
                AddTotal(totals, "FET (" + form.FET.ToString("0.###") + "%)", form.getFET());
            }
            // Total is the only bold row of the sale totals.
            AddTotal(totals, "Total", form.getActualSale()).Format.Font.Bold = true;

            PrintPayment(section, form);

            // The company's bottom text is the last thing on the page.
            if (!string.IsNullOrEmpty(company.Bottom))
            {
                AddParagraph(section, company.Bottom);
            }
        }

        /// <summary>
        /// Prints the internal worksheet: items, expenses, trades with book and allowance, costs,
        /// profit, notes and the internal comments
        /// </summary>
        private static void PrintWorksheet(Section section, FormInfo form)
        {
            // The worksheet is internal, so it shows costs, book values and profit that the sale
            // documents leave out.
            PrintItems(section, form);

            if (form.Expenses.Count > 0)
            {
                Table expenses = AddTable(section, new[] { "Expense", "Qty", "Unit", "Extra", "Freight", "Prep" },
                                          new[] { "3.0in", "0.5in", "1.0in", "1.0in", "1.0in", "1.0in" });
                foreach (ExpenseItemInfo expense in form.Expenses)
                {
                    AddRow(expenses, expense.Description, expense.Quantity.ToString(), GetMoney(expense.UnitPrice),
                           GetMoney(expense.ExtraPrice), GetMoney(expense.Freight), GetMoney(expense.Prep));
                }
            }

            if (form.Trades.Count > 0)
            {
                Table trades = AddTable(section, new[] { "Trade-in", "Serial Number", "Book", "Allowance" },
                                        new[] { "3.5in", "1.5in", "1.25in", "1.25in" });
                foreach (TradeItemInfo trade in form.Trades)
                {
                    AddRow(trades, GetTradeDescription(trade), trade.SerialNumber, GetMoney(trade.Book), GetMoney(trade.Allow));
                }
            }

            // The sale and the profit are read once and reused for the percent row.
            decimal sale = form.getTotalSale();
            decimal profit = form.getTotalProfit();
            Table totals = AddTotalsTable(section);
            AddTotal(totals, "Sale Price", sale);
            AddTotal(totals, "Total Unit Costs", form.getTotalExpenseUnit());
            AddTotal(totals, "Total Extras", form.getTotalExpenseExtra());
            // Total Costs adds unit costs and extras, for example 800.00 + 50.00 gives "$850.00".
            AddTotal(totals, "Total Costs", form.getTotalExpenseUnit() + form.getTotalExpenseExtra());
            // Unlike the sale body, the trade values here print as positive amounts.
            AddTotal(totals, "Trade Book", form.getTotalTradeBook());
            AddTotal(totals, "Trade Allowance", form.getTotalTradeAllow());
            AddTotal(totals, "Profit Margin", profit).Format.Font.Bold = true;
            Row row = totals.AddRow();
            row.Cells[0].AddParagraph("% of Profit");
            // With a profit of 150 and a sale of 1000 this prints "15.00%". A zero sale prints an
            // empty cell instead of dividing by zero.
            row.Cells[1].AddParagraph(sale == 0 ? "" : NumberUtil.GetRoundedString(profit / sale * 100) + "%");

            // Notes and comments each print only when set.
            if (!string.IsNullOrEmpty(form.Notes))
            {
                AddParagraph(section, "Notes: " + form.Notes);
            }
            if (!string.IsNullOrEmpty(form.Comments))
            {
                AddParagraph(section, "Comments: " + form.Comments);
            }
        }

        /// <summary>
        /// Prints the deal recap for signing: items, trades with over-allowance, down payment,
        /// financing, insurance, rental recap and balance due
        /// </summary>
        private static void PrintDeal(Section section, FormInfo form)
        {
            PrintItems(section, form);

            if (form.Trades.Count > 0)
            {
                Table trades = AddTable(section, new[] { "Trade-in", "Allowance", "Book", "Over Allowance" },
                                        new[] { "3.75in", "1.25in", "1.25in", "1.25in" });
                foreach (TradeItemInfo trade in form.Trades)
                {
                    // The over allowance is the allowance minus the book value, for example 5000 -
                    // 4200 gives "$800.00". When either value is -1 (unset) the cell is left
                    // empty.
                    string over = trade.Allow == -1 || trade.Book == -1 ? "" : GetMoney(trade.Allow - trade.Book);
                    AddRow(trades, GetTradeDescription(trade), GetMoney(trade.Allow), GetMoney(trade.Book), over);
                }
            }

            Table totals = AddTotalsTable(section);
            AddTotal(totals, "Sale Price", form.getTotalSale());
            AddTotal(totals, "Trade Allowance", -form.getTotalTradeAllow());
            // A total book value above the allowance gives a negative amount, which prints as
            // "-$".
            AddTotal(totals, "Over Allowance", form.getTotalTradeAllow() - form.getTotalTradeBook());
            if (form.PaidRental > 0)
            {
                AddTotal(totals, "Rental Recap", -form.PaidRental);
            }
            // Unlike the sale body, the tax line always prints here, even when it is zero.
            AddTotal(totals, "Tax", form.getSalesTaxes());
            if (form.getFET() != 0)
            {
                AddTotal(totals, "FET", form.getFET());
            }
            AddTotal(totals, "Total", form.getActualSale());
            // an insured form owes the insurance besides the sale, as the window's Total Due
            decimal insurance = form.Insurance == FormInfo.NO_INSURANCE ? 0 : form.Insurance;
            if (insurance != 0)
            {
                AddTotal(totals, "Insurance", insurance);
            }
            if (form.DownPayment > 0)
            {
                AddTotal(totals, "Down Payment", -form.DownPayment);
            }
            // For example, a total of 10000 plus 300 insurance minus a 2000 down payment gives
            // "$8300.00".
            AddTotal(totals, "Balance Due", form.getActualSale() + insurance - form.DownPayment).Format.Font.Bold = true;

            PrintPayment(section, form);

            // The signature line sits 0.5in below the payment line.
            Paragraph paragraph = AddParagraph(section, "Customer Signature: ______________________________   Date: ____________");
            paragraph.Format.SpaceBefore = "0.5in";
        }

        /// <summary>
        /// Prints the payment method and terms
        /// </summary>
        private static void PrintPayment(Section section, FormInfo form)
        {
            string payment = "Payment: ";
            // For example, financing at 5.9 for 36 months prints "Payment: Financing, 5.9% for 36
            // months". Any method other than Financing or OnAccount prints as Cash.
            if (form.PaymentMethod == FormInfo.PAYMENT_METHODS.Financing)
            {
                payment += "Financing, " + form.FinanceRate.ToString("0.###") + "% for " + form.FinanceTerm + " months";
                if (!string.IsNullOrEmpty(form.FinanceComments))
                {
                    payment += " (" + form.FinanceComments + ")";
                }
            }
            else if (form.PaymentMethod == FormInfo.PAYMENT_METHODS.OnAccount)
            {
                payment += "On Account";
            }
            else
            {
                payment += "Cash";
            }
            // The down payment is added to the line only when it is positive.
            if (form.DownPayment > 0)
            {
                payment += ", down payment " + GetMoney(form.DownPayment);
            }
            AddParagraph(section, payment);
        }

        /// <summary>
        /// Prints the sale items; custom fields are internal and stay off
        /// </summary>
        private static void PrintItems(Section section, FormInfo form)
        {
            // The four columns add up to 7.5in.
            Table items = AddTable(section, new[] { "Description", "Qty", "Price", "Extended" },
                                   new[] { "4.5in", "0.75in", "1.125in", "1.125in" });
            foreach (SalesItemInfo item in form.SalesItems)
            {
                // The Extended column is price times quantity, for example 2 at 150.00 gives
                // "$300.00".
                AddRow(items, item.Description, item.Quantity.ToString(), GetMoney(item.Price),
                       GetMoney(item.Price * item.Quantity));
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Year, make, model and description of a trade, each when set
        /// </summary>
        private static string GetTradeDescription(TradeItemInfo trade)
        {
            // Empty parts are skipped. An unset year is negative and becomes "", so 2015, "Deere",
            // "" and "Tractor" give "2015 Deere Tractor".
            List<string> parts = new List<string>();
            foreach (string part in new[] { NumberUtil.GetYearString(trade.Year), trade.Make, trade.Model, trade.Description })
            {
                if (!string.IsNullOrEmpty(part))
                {
                    parts.Add(part);
                }
            }
            return string.Join(" ", parts);
        }

        /// <summary>
        /// The amount as money; -1 (a value left unset) gives an empty string
        /// </summary>
        private static string GetMoney(decimal value)
        {
            // The amount is rounded to cents away from zero, so 12.345 gives "$12.35". Only
            // exactly -1 is treated as unset.
            return value == -1 ? "" : "$" + NumberUtil.GetRoundedString(value);
        }

        /// <summary>
        /// Null or empty text adds no line, so an unset field leaves no blank line behind.
        /// </summary>
        private static void AddLineIfSet(Cell cell, string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                cell.AddParagraph(text);
            }
        }

        /// <summary>
        /// Each body paragraph gets 0.15in of space above it.
        /// </summary>
        private static Paragraph AddParagraph(Section section, string text)
        {
            Paragraph paragraph = section.AddParagraph(text);
            paragraph.Format.SpaceBefore = "0.15in";
            return paragraph;
        }

        /// <summary>
        /// Adds a table with a bold heading row; columns after the first are right-aligned
        /// </summary>
        private static Table AddTable(Section section, string[] headings, string[] widths)
        {
            // An empty paragraph adds 0.1in of space before each table.
            section.AddParagraph().Format.SpaceBefore = "0.1in";
            Table table = section.AddTable();
            table.Style = STYLE_ITEMS_TABLE;
            table.Borders.Width = Unit.FromPoint(0.5);
            table.Rows.LeftIndent = 0;
            for (int i = 0; i < widths.Length; i++)
            {
                Column column = table.AddColumn(widths[i]);
                // The first column is left-aligned and the others right-aligned, so the amounts
                // line up.
                column.Format.Alignment = i == 0 ? ParagraphAlignment.Left : ParagraphAlignment.Right;
            }
            Row row = table.AddRow();
            // HeadingFormat makes MigraDoc repeat this row at the top of each page when the table
            // breaks across pages.
            row.HeadingFormat = true;
            row.Format.Font.Bold = true;
            row.Shading.Color = Colors.LightGray;
            // headings must not be longer than widths, because each heading goes into the cell of
            // the same index.
            for (int i = 0; i < headings.Length; i++)
            {
                row.Cells[i].AddParagraph(headings[i]);
            }
            return table;
        }

        /// <summary>
        /// Callers pass exactly as many cells as the table has columns. A null value prints as an
        /// empty cell.
        /// </summary>
        private static void AddRow(Table table, params string[] cells)
        {
            Row row = table.AddRow();
            for (int i = 0; i < cells.Length; i++)
            {
                row.Cells[i].AddParagraph(cells[i] ?? "");
            }
        }

        /// <summary>
        /// Adds the two-column totals table at the right of the page
        /// </summary>
        private static Table AddTotalsTable(Section section)
        {
            section.AddParagraph().Format.SpaceBefore = "0.1in";
            Table table = section.AddTable();
            table.Style = STYLE_ITEMS_TABLE;
            // The 4.0in indent plus the 2.0in and 1.5in columns reach exactly the 7.5in width, so
            // the totals sit flush against the right margin.
            table.Rows.LeftIndent = Unit.FromInch(4.0);
            table.AddColumn("2.0in");
            table.AddColumn("1.5in").Format.Alignment = ParagraphAlignment.Right;
            return table;
        }

        /// <summary>
        /// Zero prints as "$0.00". The row is returned so callers can make it bold.
        /// </summary>
        private static Row AddTotal(Table table, string label, decimal value)
        {
            Row row = table.AddRow();
            row.Cells[0].AddParagraph(label);
            // Deductions read "-$700.00"
            row.Cells[1].AddParagraph((value < 0 ? "-$" : "$") + NumberUtil.GetRoundedString(Math.Abs(value)));
            return row;
        }

        #endregion
    }
}
