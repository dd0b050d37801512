/*
 * Builds a US Letter PDF summary of a search report with MigraDocCore and writes it to a file.
 * SavePDF is the entry point: it creates the document, registers styles through SetUpStyles and
 * positions fixed text frames. It then fills the top-left frame with the search criteria via
 * PrintInfo and appends the results table to the section's flow via PrintResults, before rendering
 * and saving. SetUpStyles runs before any table is added, so the Info style that PrintInfo assigns
 * already exists. Any exception while building, rendering or saving is reported through the out
 * error string and a false result rather than thrown.
 */
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using MySql.Data.MySqlClient;
using OrderMonkey.Database.Structures;
using OrderMonkey.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OrderMonkey.Util
{
    /// <summary>
    /// Stateless static helper: page geometry and style names are shared static values, and no
    /// instance state is used.
    /// </summary>
    public class OrderMonkeyReportExporter
    {
        /// <summary>
        /// Page size and margins: 8.5in wide minus two 0.5in side margins leaves the 7.5in usable
        /// width that PrintResults divides among its columns.
        /// </summary>
        static Unit PAGE_WIDTH = Unit.FromInch(8.5);
        static Unit PAGE_HEIGHT = Unit.FromInch(11);
        /// <summary>
        /// TOP_MARGIN is reused as the bottom margin in SavePDF, so the vertical margins stay
        /// equal.
        /// </summary>
        static Unit TOP_MARGIN = Unit.FromInch(.5);
        static Unit SIDE_MARGIN = Unit.FromInch(.5);


        // style names
        const string STYLE_INFO = "Info";
        const string STYLE_ITEMS_TABLE = "Table";
        const string STYLE_TYPE = "Type";

        /// <summary>
        /// Saves the Order Monkey Report to PDF that was generated using the supplied search criteria
        /// </summary>
        /// <param name="filename">The filename to save to</param>
        /// <param name="report">The Report Info used to generate the report</param>
        /// <param name="forms">The List of Forms returned from the report</param>
        /// <param name="salesItems">The List of all sales items belonging to the foems in the report</param>
        /// <param name="company">The information regarding the company that was used in the search criteria</param>
        /// <param name="saleman">The information regarding the salesman that was used int he search criteria</param>
        /// <param name="errorStr">The error (if any) that resulted from this action</param>
        /// <returns>True if the action succeeded, false otherwise</returns>
        public static bool SavePDF(string filename, ReportInfo report,
                                   List<FormInfo> forms,
                                   Dictionary<int, List<SalesItemInfo>> salesItems,
                                   CompanyInfo company, SalesmanInfo saleman, out string errorStr)
        {
            // Starts as success with an empty message, and only the catch block changes either
            // one, so a caller sees an empty errorStr exactly when true is returned.
            bool saveSuccessful = true;
            errorStr = "";

            try
            {

                Document doc = new Document();
                doc.Info.Title = report.Name;

                SetUpStyles(doc);

                // A single section holds everything, and its page setup fixes 8.5 by 11 inch pages
                // with half-inch margins on all four sides.
                Section section = doc.AddSection();
                section.PageSetup.PageWidth = PAGE_WIDTH;
                section.PageSetup.PageHeight = PAGE_HEIGHT;
                section.PageSetup.TopMargin = TOP_MARGIN;
                section.PageSetup.BottomMargin = TOP_MARGIN;
                section.PageSetup.LeftMargin = SIDE_MARGIN;
                section.PageSetup.RightMargin = SIDE_MARGIN;

                // Frames are placed relative to the margins rather than flowed; this one is
                // anchored at the top-left corner, 2in tall, and receives the 4in-wide criteria
                // table.
                TextFrame infoFrame = section.AddTextFrame();
                infoFrame.Height = "2.0in";
                infoFrame.Left = ShapePosition.Left;
                infoFrame.RelativeHorizontal = RelativeHorizontal.Margin;
                infoFrame.Top = ShapePosition.Top;
                infoFrame.RelativeVertical = RelativeVertical.Margin;

                PrintInfo(company, saleman, report, infoFrame);

                // Anchored to the top-right margin corner and 3in wide, so it sits beside the 4in
                // criteria table within the 7.5in usable width.
                TextFrame personFrame = section.AddTextFrame();
                personFrame.Height = "2.0in";
                personFrame.Width = "3in";
                personFrame.Left = ShapePosition.Right;
                personFrame.RelativeHorizontal = RelativeHorizontal.Margin;
                personFrame.Top = ShapePosition.Top;
                personFrame.RelativeVertical = RelativeVertical.Margin;

                TextFrame resultsFrame = section.AddTextFrame();
                resultsFrame.Height = "2.0in";
                resultsFrame.Width = "7.0in";
                resultsFrame.Left = ShapePosition.Left;
                resultsFrame.RelativeHorizontal = RelativeHorizontal.Margin;
                resultsFrame.Top = "3in";
                resultsFrame.RelativeVertical = RelativeVertical.Margin;

               // The results table goes into the section's normal flow, not into a frame;
               // PrintResults moves it down the page with paragraph spacing.
               PrintResults(section, report, forms, salesItems);

                TextFrame paperFrame = section.AddTextFrame();
                paperFrame.Width = "7.0in";
                paperFrame.Left = ShapePosition.Left;
                paperFrame.RelativeHorizontal = RelativeHorizontal.Margin;
                paperFrame.Top = ShapePosition.Bottom;
                paperFrame.RelativeVertical = RelativeVertical.Margin;
                
                // Colors are written as CMYK, which applies to the light gray row shading and the
                // black table border color.
                doc.UseCmykColor = true;

                // Unicode rendering lets characters outside the basic font encoding, such as those
                // in names, descriptions or comments, appear in the PDF.
                const bool unicode = true;
                PdfDocumentRenderer pdfDocumentRenderer = new PdfDocumentRenderer(unicode);

                pdfDocumentRenderer.Document = doc;

                // Rendering runs only after the document is fully built and before Save; an I/O
                // failure while writing filename lands in the catch below.
                pdfDocumentRenderer.RenderDocument();

                pdfDocumentRenderer.Save(filename);
            }
            catch (Exception e)
            {
                // Only the message is kept; the exception object and its stack trace are
                // discarded.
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
            // Normal is the base style: the three custom styles below derive from it and so
            // inherit its settings.
            Style style = doc.Styles["Normal"];
            style.Font.Name = "Arial";

            // Header gets a right-aligned tab at 16cm and Footer a centered tab at 8cm, for text
            // placed after a tab character in those areas.
            style = doc.Styles["Header"];
            style.ParagraphFormat.AddTabStop("16cm", TabAlignment.Right);

            style = doc.Styles["Footer"];
            style.ParagraphFormat.AddTabStop("8cm", TabAlignment.Center);

            // Info style: 9pt regular Arial, assigned to the criteria table in PrintInfo.
            style = doc.Styles.AddStyle(STYLE_INFO, "Normal");
            style.Font.Name = "Arial";
            style.Font.Size = 9;
            style.Font.Bold = false;

            // Type style: 16pt bold Arial.
            style = doc.Styles.AddStyle(STYLE_TYPE, "Normal");
            style.Font.Name = "Arial";
            style.Font.Size = 16;
            style.Font.Bold = true;

            style = doc.Styles.AddStyle(STYLE_ITEMS_TABLE, "Normal");
            style.Font.Name = "Arial";
            style.Font.Size = 9;
        }
        
        /**
         * Defines the methods to handle inserting the information into the PDF doc.
         */

        #region InformationMethods

        /// <summary>
        /// Prints the information regarding the report into the sections TextFrame
        /// </summary>
        /// <param name="company">The company information that was used in the search criteria</param>
        /// <param name="salesman">The salesman information that was used int he search criteria</param>
        /// <param name="reportInfo">The report information that was used in the search criteria</param>
        /// <param name="infoFrame">The TextFrame to add the information to</param>
        private static void PrintInfo(CompanyInfo company, SalesmanInfo salesman, ReportInfo reportInfo, TextFrame infoFrame)
        {
            // One single-column table with zero-width borders inside the frame; every label and
            // value below is a separate paragraph stacked in its only cell, so they read top to
            // bottom.
            Table table = infoFrame.AddTable();
            table.Style = STYLE_INFO;
            table.Borders.Color = Colors.Black;
            table.Borders.Width = Unit.FromPoint(0.00);
            table.Rows.LeftIndent = 0;

            Column column = table.AddColumn("4.0in");
            column.Format.Alignment = ParagraphAlignment.Left;

            Row row = table.AddRow();
            Paragraph paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Size = 16;
            // Dates are formatted with ToShortDateString, so their layout follows the current
            // culture.
            paragraph.AddText("Report from " + reportInfo.BeginDate.ToShortDateString() + " to " + reportInfo.EndDate.ToShortDateString());
            paragraph.AddLineBreak();

            paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.Format.Font.Size = 12;
            paragraph.AddText("Search Criteria:");

            paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.AddText("Company");

            paragraph = row.Cells[0].AddParagraph();
            // A negative company Id means no company filter and prints All; a non-negative Id with
            // a null or empty name leaves the value paragraph empty.
            if (company.Id >= 0)
            {
                if (!String.IsNullOrEmpty(company.Name))
                {
                    paragraph.AddText(company.Name);
                }
            }
            else
            {
                paragraph.AddText("All");
            }

            paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.AddText("Salesperson");

            paragraph = row.Cells[0].AddParagraph();
            // Same rule as the company: a negative Id prints All, and a known Id with no name
            // prints nothing.
            if (salesman.Id >= 0)
            {
                if (!String.IsNullOrEmpty(salesman.Name))
                {
                    paragraph.AddText(salesman.Name);
                }
            }
            else
            {
                paragraph.AddText("All");
            }

            paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.AddText("Types");

            paragraph = row.Cells[0].AddParagraph();
            // If CheckTypes returns false, the line reads All; otherwise the type names are joined
            // in list order, e.g. types named A, B and C give "A, B, C".
            if (!reportInfo.CheckTypes())
            {
                paragraph.AddText("All");
            }
            else
            {
                for (int i = 0; i < reportInfo.Types.Count; i++)
                {
                    if (i > 0)
                    {
                        paragraph.AddText(", " + reportInfo.Types[i].mName);
                    }
                    else
                    {
                        paragraph.AddText(reportInfo.Types[i].mName);
                    }
                }
            }

            paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.AddText("Billing Customer Name");

            paragraph = row.Cells[0].AddParagraph();
            if (!String.IsNullOrEmpty(reportInfo.CustomerName))
            {
                paragraph.AddText(reportInfo.CustomerName);
            }
            else
            {
                // An empty customer name adds a line break instead of text, leaving a blank line
                // under the label where the other fields print Any.
                paragraph.AddLineBreak();
            }

            paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.AddText("State(s)");

            paragraph = row.Cells[0].AddParagraph();
            // Unlike the string fields, this choice comes from CheckStates: true prints the States
            // string as is, false prints Any.
            if (reportInfo.CheckStates())
            {
                paragraph.AddText(reportInfo.States);
            }
            else
            {
                paragraph.AddText("Any");
            }

            paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.AddText("Item Description");

            paragraph = row.Cells[0].AddParagraph();
            // Null or empty item description and comment filters both print Any.
            if (!String.IsNullOrEmpty(reportInfo.ItemDescription))
            {
                paragraph.AddText(reportInfo.ItemDescription);
            }
            else
            {
                paragraph.AddText("Any");
            }

            paragraph = row.Cells[0].AddParagraph();
            paragraph.Format.Font.Bold = true;
            paragraph.AddText("Comments Contains");

            paragraph = row.Cells[0].AddParagraph();
            if (!String.IsNullOrEmpty(reportInfo.Comments))
            {
                paragraph.AddText(reportInfo.Comments);
            }
            else
            {
                paragraph.AddText("Any");
            }
        }

        /// <summary>
        /// Adds the results table to the document based on the search criteria that was supplied
        /// </summary>
        /// <param name="section">The section to add the table to</param>
        /// <param name="reportInfo">The ReportInfo used to generate the report</param>
        /// <param name="results">The form results the report generated</param>
        /// <param name="salesItems">The sales items from the forms the report generated</param>
        private static void PrintResults(Section section, ReportInfo reportInfo, 
                                         List<FormInfo> results,
                                         Dictionary<int, List<SalesItemInfo>> salesItems)
        {
            // The empty paragraph's 2.75in space-before pushes the table 2.75in down from the top
            // margin, below the 2in-tall frames at the top.
            Paragraph paragraph = section.AddParagraph();
            paragraph.Format.SpaceBefore = "2.75in";

            Table table = section.AddTable();
            table.TopPadding = Unit.FromInch(.05);
            table.Style = "Normal";
            table.Rows.LeftIndent = 0;
            table.Format.Alignment = ParagraphAlignment.Left;

            // first we need to determine the column count, this is that max of:
            // 1) every report field that does not contain item description
            // 2) the greater value of every report field that does contain item descrption and the number of item descriptions addded
            int fieldCount = 0;
            int itemCount = 0;
            bool addFormTotalProfit = false;

            // Fields are classified by substring match on PropertyName: any name containing
            // ITEM_DESCRIPTION counts as an item field and the rest as form fields. Any name
            // containing FORM_PROFIT turns on the Total Profit row.
            for (int i = 0; i < reportInfo.Fields.Count; i++)
            {
                if (!reportInfo.Fields[i].PropertyName.Contains("ITEM_DESCRIPTION"))
                {
                    fieldCount++;
                }
                else
                {
                    itemCount++;
                }

                if (reportInfo.Fields[i].PropertyName.Contains("FORM_PROFIT"))
                {
                    addFormTotalProfit = true;
                }
            }

            // E.g. 5 form fields and 1 item field give colCount 5; 0 form fields and 2 item fields
            // give 2.
            int colCount = Math.Max(fieldCount, itemCount);

            // The 7.5in usable width is split evenly, e.g. 3 columns get 2.5in each and 5 columns
            // get 1.5in each.
            string width = (7.5f / colCount) + "in";

            // columns.Length equals the field count, and the loops below use it to walk
            // reportInfo.Fields; only the first colCount entries hold columns.
            Column[] columns = new Column[reportInfo.Fields.Count];

            for (int i = 0; i < colCount; i++)
            {
                columns[i] = table.AddColumn(width);
                columns[i].Format.Alignment = ParagraphAlignment.Left;    
            }

            // Header row: friendly names of the form fields in field order, packed left through
            // colIndex so item fields leave no gaps.
            Row row = table.AddRow();
            int colIndex = 0;

            for (int i = 0; i < columns.Length; i++)
            {
                if (!reportInfo.Fields[i].PropertyName.Contains("ITEM_DESCRIPTION"))
                {
                    paragraph = row.Cells[colIndex].AddParagraph();
                    paragraph.Format.Font.Bold = true;
                    paragraph.AddText(reportInfo.Fields[i].FriendlyName);
                    colIndex++;
                }
            }

            decimal totalSales = 0;
            decimal totalProfit = 0;

            // startIndex is 1 only when form fields outnumber item fields, so colCount exceeds
            // itemCount, and 0 otherwise. E.g. 4 form fields and 1 item field give Min(1, 3) = 1,
            // while 1 form field and 3 item fields give Min(1, 0) = 0.
            int startIndex = Math.Min(1, colCount - itemCount);

            for (int i = 0; i < results.Count; i++)
            {
                // Each form gets a light gray row whose cells hold GetResultString values for the
                // form fields, in the same packed order as the header.
                row  = table.AddRow();
                row.Format.Shading.Color = Colors.LightGray;

                colIndex = 0;
                bool containsItemDescription = false;
                for (int j = 0; j < columns.Length; j++)
                {
                    if (!reportInfo.Fields[j].PropertyName.Contains("ITEM_DESCRIPTION"))
                    {
                        paragraph = row.Cells[colIndex].AddParagraph();
                        paragraph.AddText(ReportInfo.GetResultString(results[i], reportInfo.Fields[j]));
                        colIndex++;
                    }
                    else if (reportInfo.Fields[j].PropertyName.Contains("ITEM_DESCRIPTION"))
                    {
                        containsItemDescription = true;
                    }
                }

                // Whether item rows appear depends only on the field list, so it is the same for
                // every form; each of the form's sales items then gets its own unshaded row, with
                // its description in italic 9pt at startIndex.
                if (containsItemDescription)
                {
                    // A form Id missing from salesItems throws KeyNotFoundException, which SavePDF
                    // catches and reports as a failed save.
                    for (int k = 0; k < salesItems[results[i].Id].Count; k++)
                    {
                        Row itemRow = table.AddRow();
                        colIndex = startIndex;

                        if (containsItemDescription)
                        {
                            paragraph = itemRow.Cells[colIndex].AddParagraph();
                            paragraph.Format.Font.Size = 9;
                            paragraph.Format.Font.Italic = true;
                            paragraph.AddText(salesItems[results[i].Id][k].Description);
                            colIndex++;
                        }
                    }
                }

                // Totals accumulate across every form, whatever fields are shown.
                totalSales += results[i].getTotalSale();
                totalProfit += results[i].getTotalProfit();
            }

            // Totals use the last two columns, with the label in colCount - 2 and the amount in
            // colCount - 1; e.g. with 5 columns these are cells 3 and 4.
            Row totalRow = table.AddRow();
            totalRow.Format.Font.Bold = true;

            // With one column there is no free cell to the left of the amount, so the amount is
            // printed without a label.
            if (colCount >= 2)
            {
                paragraph = totalRow.Cells[colCount - 2].AddParagraph();
                paragraph.AddText("Total Sales:");
            }

            paragraph = totalRow.Cells[colCount - 1].AddParagraph();
            paragraph.AddText("$" + NumberUtil.GetRoundedString(totalSales));

            // The profit row is added only when some field name contains FORM_PROFIT, although
            // totalProfit is summed for every form either way.
            if (addFormTotalProfit)
            {
                totalRow = table.AddRow();
                totalRow.Format.Font.Bold = true;

                if (colCount >= 2)
                {
                    paragraph = totalRow.Cells[colCount - 2].AddParagraph();
                    paragraph.AddText("Total Profit:");
                }

                paragraph = totalRow.Cells[colCount - 1].AddParagraph();
                paragraph.AddText("$" + NumberUtil.GetRoundedString(totalProfit));
            }
        }
        #endregion
    }
}
