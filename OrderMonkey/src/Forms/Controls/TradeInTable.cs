/*
 * Hosts a grid where trade-in items are typed in, checks and tidies what is entered, keeps running
 * sums of the Allow, Book and Ask columns, and converts between grid rows and TradeItemInfo lists.
 * Cell edits flow through CellValidating and CellValidated, which clear bad numbers, round money
 * values and then recompute the sums. CalculateTotals pushes new sums to the read-only totals
 * boxes and the TotalsChangedEvent callback only when one of them differs from the cached
 * mLastAllow, mLastBook and mLastAsk. setItems and getItems share one encoding: a blank
 * placeholder item stands for an empty row and -1 for an empty money cell. Column widths are read
 * from and written to Context under per-column keys, and the SizeChanged handler lays out the
 * grid, totals boxes and outstanding balance field around them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OrderMonkey.Database;
using OrderMonkey.Database.Structures;
using OrderMonkey.Util;

namespace OrderMonkey.Forms.Controls
{
	public partial class TradeInTable : UserControl
	{
		/// <summary>
		/// Signature of the single listener told about new sums; CalculateTotals calls it with the
		/// raw unrounded decimal sums, and only when at least one of the three differs from the
		/// last sums it published.
		/// </summary>
		public delegate void TotalsChangedCallback(TradeInTable source, decimal allowTotal, decimal bookTotal, decimal askTotal);

        private const Int32 TRADEIN_TABLE_PADDING = 0;
        /// <summary>
        /// Stays null until StatusLabel is assigned; setStatus checks for null, so the table works
        /// without a status bar.
        /// </summary>
        private ToolStripStatusLabel mStatusLbl;                    // a label to use for status

        // we use this to make sure totals are only calculated when absolutely nessesary
        private TotalsChangedCallback mCallback;                    // our callback
        /// <summary>
        /// Written by CellValidated under the column index alone, so each slot holds the value from
        /// the latest edited cell of that column in whatever row it was.
        /// </summary>
        private Dictionary<Int32, Object> mSavedCells;              // a list of old cells to see if the data changed
        /// <summary>
        /// These three cache the sums last shown in the totals boxes; CalculateTotals compares
        /// fresh sums against them to decide whether to refresh and call back, and clear resets
        /// them to 0.
        /// </summary>
        private decimal mLastAsk;                                   // the sum of ask
        private decimal mLastAllow;                                 // the sum of allow
        private decimal mLastBook;                                  // the sum of book

        /// <summary>
        /// Create a new trade in table.
        /// </summary>
        public TradeInTable()
        {
            // Must run first, because every column field used below is created here.
            InitializeComponent();
            mSavedCells = new Dictionary<int, object>();
            mStatusLbl = null;

            // descriptions have a max length
            mTradeInDescriptionColumn.MaxInputLength = TradeItemInfo.DESCRIPTION_LENGTH;

            mCallback = null;

            // Restores any column width saved in Context earlier; the ColumnWidthChanged handler
            // is not attached yet (SizeChanged attaches it), so these assignments are not written
            // back to Context.
            foreach (DataGridViewColumn col in mTradeInTable.Columns)
            {
                string key = getColumnWidthKey(col);
                if (!String.IsNullOrEmpty(key) && Context.Instance.EntryExists(key))
                    col.Width = Context.Instance.GetIntValue(key, col.Width);
            }

            // The totals boxes sit under their columns, so each takes the width of the column it
            // sums.
            mTotalAskTxt.Width = mTradeInAskColumn.Width;
            mTotalBookTxt.Width = mTradeInBookColumn.Width;
            mTotalAllowTxt.Width = mTradeInAllowColumn.Width;
            mLastAsk = 0;
            mLastAllow = 0;
            mLastBook = 0;
        }

        /// <summary>
        /// Cleans a single cell in place: a value in Year or Hours that is not a whole number from
        /// 0 to 1000000 is blanked, and a value in Allow, Book or Ask that does not parse as a
        /// decimal or lies outside plus or minus 999,999,999 is blanked. For example typing 12.5
        /// into Year makes int.Parse throw, so the cell becomes empty; typing 1,500 into Book
        /// parses under the current culture and is kept. Empty cells and the other text columns are
        /// left alone.
        /// </summary>
        private bool ValidateCell(Int32 row, Int32 column)
        {
            // try to fix up all the problems
            String strVal = mTradeInTable[column, row].FormattedValue.ToString();
            // An empty cell has nothing to check, so none of the column rules below run for it.
            if (!String.IsNullOrEmpty(strVal))
            {
                if (mTradeInTable.Columns[column] == mTradeInYearColumn)            // year is an int
                {
                    bool fail = false;
                    try
                    {
                        Int32 year = int.Parse(strVal);
                        if (year > 1000000 || year < 0)
                        {
                            fail = true;
                        }
                    }
                    catch
                    {
                        fail = true;
                    }
                    // Only the offending cell is cleared; the user's other entries in the row
                    // stay.
                    if (fail) mTradeInTable[mTradeInYearColumn.Index, row].Value = "";
                }
                if (mTradeInTable.Columns[column] == mTradeInHoursColumn)            // hours is an int
                {
                    bool fail = false;
                    try
                    {
                        Int32 hours = int.Parse(strVal);
                        if (hours > 1000000 || hours < 0)
                        {
                            fail = true;
                        }
                    }
                    catch
                    {
                        fail = true;
                    }
                    if (fail) mTradeInTable[mTradeInHoursColumn.Index, row].Value = "";
                }
                if (mTradeInTable.Columns[column] == mTradeInAllowColumn ||
                    mTradeInTable.Columns[column] == mTradeInBookColumn ||
                    mTradeInTable.Columns[column] == mTradeInAskColumn)             // these three are decimals
                {
                    bool fail = false;
                    if (!String.IsNullOrEmpty(strVal))
                    {
                        try
                        {
                            decimal val = decimal.Parse(strVal);
                            // Bounds are inclusive, so exactly 999999999 is kept while 1000000000
                            // is cleared.
                            if (val > 999999999 || val < -999999999)
                            {
                                fail = true;
                            }
                        }
                        catch
                        {
                            fail = true;
                        }
                        if (fail)
                            mTradeInTable[column, row].Value = "";
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Runs as the user leaves a cell; e.Cancel is never set, so focus can always move on, and
        /// bad values are blanked rather than rejected.
        /// </summary>
        private void mTradeInTable_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            ValidateCell(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Decides whether a row holds a trade-in: true when any of Description, Make, Model, Year,
        /// Hours, Allow, Book or Ask has text. Tag, Serial Number and Comments are not looked at,
        /// so a row with only a comment counts as empty; totals skip it and getItems hands out the
        /// blank placeholder for it. Null cell values are read as empty strings.
        /// </summary>
        private bool DoUseRow(Int32 row)
        {
            // usually a row is only used if its filled in enough
            String desc = "";
            object descObj = mTradeInTable[mTradeInDescriptionColumn.Index, row].Value;
            if (descObj != null)
                desc = descObj.ToString();

            String make = "";
            object makeObj = mTradeInTable[mTradeInMakeColumn.Index, row].Value;
            if (makeObj != null)
                make = makeObj.ToString();

            String model = "";
            object modelObj = mTradeInTable[mTradeInModelColumn.Index, row].Value;
            if (modelObj != null)
                model = modelObj.ToString();

            String year = "";
            object yearObj = mTradeInTable[mTradeInYearColumn.Index, row].Value;
            if (yearObj != null)
                year = yearObj.ToString();

            String hours = "";
            object hoursObj = mTradeInTable[mTradeInHoursColumn.Index, row].Value;
            if (hoursObj != null)
                hours = hoursObj.ToString();

            String allow = "";
            object allowObj = mTradeInTable[mTradeInAllowColumn.Index, row].Value;
            if (allowObj != null)
                allow = allowObj.ToString();

            String book = "";
            object bookObj = mTradeInTable[mTradeInBookColumn.Index, row].Value;
            if (bookObj != null)
                book = bookObj.ToString();

            String ask = "";
            object askObj = mTradeInTable[mTradeInAskColumn.Index, row].Value;
            if (askObj != null)
                ask = askObj.ToString();

            return (!String.IsNullOrEmpty(year) ||
                    !String.IsNullOrEmpty(hours) ||
                    !String.IsNullOrEmpty(allow) ||
                    !String.IsNullOrEmpty(book) ||
                    !String.IsNullOrEmpty(desc) ||
                    !String.IsNullOrEmpty(make) ||
                    !String.IsNullOrEmpty(model) ||
                    !String.IsNullOrEmpty(ask));
        }

        /// <summary>
        /// For a row in use, sets each of Allow, Book and Ask to an empty string when it is null or
        /// already empty, after running ValidateCell on it, so later code sees "" instead of null
        /// in those cells. Rows that DoUseRow rejects are left as they are.
        /// </summary>
        private DataGridViewColumn ValidateRow(Int32 row)
        {
            DataGridViewColumn problemColumn = null;

            if (DoUseRow(row))
            {
                if ((mTradeInTable[mTradeInAllowColumn.Index, row].Value == null ||
                    String.IsNullOrEmpty(mTradeInTable[mTradeInAllowColumn.Index, row].Value.ToString())) ||
                    !ValidateCell(row, mTradeInAllowColumn.Index))
                    mTradeInTable[mTradeInAllowColumn.Index, row].Value = "";
                if ((mTradeInTable[mTradeInBookColumn.Index, row].Value == null ||
                    String.IsNullOrEmpty(mTradeInTable[mTradeInBookColumn.Index, row].Value.ToString())) ||
                    !ValidateCell(row, mTradeInBookColumn.Index))
                    mTradeInTable[mTradeInBookColumn.Index, row].Value = "";
                if ((mTradeInTable[mTradeInAskColumn.Index, row].Value == null ||
                    String.IsNullOrEmpty(mTradeInTable[mTradeInAskColumn.Index, row].Value.ToString())) ||
                    !ValidateCell(row, mTradeInAskColumn.Index))
                    mTradeInTable[mTradeInAskColumn.Index, row].Value = "";
            }

            return problemColumn;
        }

        private void mTradeInTable_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        /// <summary>
        /// Finishes an edit: cleans the cell again, rounds a value typed into Allow, Book or Ask
        /// through NumberUtil.GetRoundedString, clears the status text, and recomputes the sums
        /// once the row counts as used. Cells that were not being edited return at once, so merely
        /// moving between cells does not trigger this work.
        /// </summary>
        private void mTradeInTable_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // finish this row up
            if (!mTradeInTable[e.ColumnIndex, e.RowIndex].IsInEditMode) return;
            // CellValidating sees the value from before the edit; here the edited one is stored
            ValidateCell(e.RowIndex, e.ColumnIndex);
            Object newVal = mTradeInTable[e.ColumnIndex, e.RowIndex].Value;
            String newTxt = "";
            if (newVal != null)
                newTxt = newVal.ToString();

            // A money value that still fails decimal.Parse is caught here and stored as typed, not
            // rounded; the steps after the try block still run.
            try
            {
                // Year and Hours need no rounding, so for them only the status text is reset.
                if (!String.IsNullOrEmpty(newTxt))
                {
                    if (newVal != null && mTradeInTable.Columns[e.ColumnIndex] == mTradeInYearColumn)            // year is an int
                    {
                        setStatus("");
                    }
                    else if (newVal != null && mTradeInTable.Columns[e.ColumnIndex] == mTradeInHoursColumn)            // hours is an int
                    {
                        setStatus("");
                    }
                    else if (newVal != null && mTradeInTable.Columns[e.ColumnIndex] == mTradeInAllowColumn)            // these three are decimals
                    {
                        decimal val = decimal.Parse(newVal.ToString());
                        mTradeInTable[mTradeInAllowColumn.Index, e.RowIndex].Value = NumberUtil.GetRoundedString(val);
                        setStatus("");
                    }
                    else if (newVal != null && mTradeInTable.Columns[e.ColumnIndex] == mTradeInBookColumn)            // these three are decimals
                    {
                        decimal val = decimal.Parse(newVal.ToString());
                        mTradeInTable[mTradeInBookColumn.Index, e.RowIndex].Value = NumberUtil.GetRoundedString(val);
                        setStatus("");
                    }
                    else if (newVal != null && mTradeInTable.Columns[e.ColumnIndex] == mTradeInAskColumn)            // these three are decimals
                    {
                        decimal val = decimal.Parse(newVal.ToString());
                        mTradeInTable[mTradeInAskColumn.Index, e.RowIndex].Value = NumberUtil.GetRoundedString(val);
                        setStatus("");
                    }
                }
            }
            catch
            {
            }

            // Recorded whether or not the value parsed, keyed by column index.
            mSavedCells[e.ColumnIndex] = newVal;

            // Both the row being in use and ValidateRow reporting no problem column are needed
            // before the totals are rebuilt.
            if (DoUseRow(e.RowIndex) && ValidateRow(e.RowIndex) == null)
            {
                // this was a good addition, calculate totals
                CalculateRow(e.RowIndex);
                CalculateTotals();
            }
        }

        private void CalculateRow(Int32 row)
        {
            DoUseRow(row);
        }

        /// <summary>
        /// These three getters return the cached sums from the last CalculateTotals that saw a
        /// change; they do not rescan the grid, and they read 0 after clear until new values
        /// arrive.
        /// </summary>
        public decimal getTotalAllow()
        {
            return mLastAllow;
        }
        public decimal getTotalBook()
        {
            return mLastBook;
        }
        public decimal getTotalAsk()
        {
            return mLastAsk;
        }

        // calculate the totals
        private void CalculateTotals()
        {
            // Allow, Book and Ask are each summed in their own pass over every row, counting only
            // rows DoUseRow accepts and skipping empty cells. For example Allow cells of 100.00
            // and 250.50 plus an empty one give 350.50.
            decimal allowTotal = 0;
            Int32 rowCounter;
            for (rowCounter = 0; rowCounter < mTradeInTable.Rows.Count; rowCounter++)                                        // do each row
            {
                if (DoUseRow(rowCounter))
                {
                    if (mTradeInTable[mTradeInAllowColumn.Index, rowCounter].Value != null &&
                        !String.IsNullOrEmpty(mTradeInTable[mTradeInAllowColumn.Index, rowCounter].Value.ToString()))
                    {
                        allowTotal += decimal.Parse(mTradeInTable[mTradeInAllowColumn.Index, rowCounter].Value.ToString());
                    }
                }
            }

            // calculate the book 
            decimal bookTotal = 0;
            for (rowCounter = 0; rowCounter < mTradeInTable.Rows.Count; rowCounter++)                                        // do each row
            {
                if (DoUseRow(rowCounter))
                {
                    if (mTradeInTable[mTradeInBookColumn.Index, rowCounter].Value != null &&
                        !String.IsNullOrEmpty(mTradeInTable[mTradeInBookColumn.Index, rowCounter].Value.ToString()))
                    {
                        bookTotal += decimal.Parse(mTradeInTable[mTradeInBookColumn.Index, rowCounter].Value.ToString());
                    }
                }
            }

            decimal askTotal = 0;
            for (rowCounter = 0; rowCounter < mTradeInTable.Rows.Count; rowCounter++)                                        // do each row
            {
                if (DoUseRow(rowCounter))
                {
                    if (mTradeInTable[mTradeInAskColumn.Index, rowCounter].Value != null &&
                        !String.IsNullOrEmpty(mTradeInTable[mTradeInAskColumn.Index, rowCounter].Value.ToString()))
                    {
                        askTotal += decimal.Parse(mTradeInTable[mTradeInAskColumn.Index, rowCounter].Value.ToString());
                    }
                }
            }

            // set the totals
            if (allowTotal != mLastAllow || askTotal != mLastAsk || bookTotal != mLastBook)
            {
                // The boxes show rounded strings while the callback below receives the exact
                // decimals.
                setTotals(NumberUtil.GetRoundedString(allowTotal), NumberUtil.GetRoundedString(bookTotal), NumberUtil.GetRoundedString(askTotal));

                // update saved sums
                mLastAllow = allowTotal;
                mLastAsk = askTotal;
                mLastBook = bookTotal;

                // callback if we have one
                if (mCallback != null)
                {
                    mCallback(this, allowTotal, bookTotal, askTotal);
                }
            }
        }

        // recalculate all the rows
        public void recalculateRows()
        {
            // RowCount includes the grid's trailing new row when user additions are on, so that
            // row is visited too.
            for(int i = 0; i < mTradeInTable.RowCount; i++)
            {
                CalculateRow(i);
            }
        }

        /// <summary>
        /// Check if the entire table is valid.
        /// </summary>
        /// <returns>Whether the table is valid.</returns>
        public bool isValid()
        {
            // Stops at the first row for which ValidateRow names a problem column; an empty grid
            // is valid.
            for (int i = 0; i < mTradeInTable.RowCount; i++)
            {
                if (ValidateRow(i) != null)
                {
                    return false;
                }
            }

            return true;
        }

        // empty all the fields back to normal
        public void clear()
        {
            // The outstanding box is left empty here, which getOutstanding reads as 0.
            mOutstandingTxt.Text = "";
            mTradeInTable.Rows.Clear();
            mTotalAllowTxt.Text = "";
            mTotalBookTxt.Text = "";
            mTotalAskTxt.Text = "";
            // Resetting the cache to 0 means the next CalculateTotals with any non-zero sum
            // refreshes the boxes and calls back; clear itself does not call back.
            mLastAllow = 0;
            mLastBook = 0;
            mLastAsk = 0;
        }

        /// <summary>
        /// Sets the status label text.
        /// </summary>
        /// <param name="status">The new status.</param>
        public void setStatus(String status)
        {
            if (mStatusLbl != null)
            {
                mStatusLbl.Text = status;
            }
        }

        /// <summary>
        /// Get the outstanding amount.
        /// </summary>
        /// <returns>The outstanding balance owed.</returns>
        public decimal getOutstanding()
        {
            // Empty or unparsable text yields 0 rather than an exception, so callers always get a
            // number.
            decimal result = 0;

            if (!String.IsNullOrEmpty(mOutstandingTxt.Text))
            {
                try
                {
                    result = decimal.Parse(mOutstandingTxt.Text);
                }
                catch
                {
                    result = 0;
                }
            }

            return result;
        }

        /// <summary>
        /// Set the outstanding amount.
        /// </summary>
        /// <param name="outstanding">The new outstanding balance to be owed.</param>
        public void setOutstanding(decimal outstanding)
        {
            // Negative balances are shown as "0"; zero and positive values use the decimal's
            // default ToString.
            if (outstanding >= 0)
                mOutstandingTxt.Text = outstanding.ToString();
            else
                mOutstandingTxt.Text = "0";
        }

        // get the items from the store
        public List<TradeItemInfo> getItems(Boolean ignoreProblems)
        {
            // Builds one TradeItemInfo for each row DoUseRow accepts and one shared blank
            // placeholder for each empty row but the last, so list positions match grid rows. For
            // example rows [filled, empty, filled, new row] give [item, blank, item]; the final
            // new row is at RowCount - 1 and is dropped. A money cell that will not parse marks
            // the result bad: without ignoreProblems the row gets an error text, scanning stops
            // and null is returned; with ignoreProblems the item is kept with 0 in that field.
            List<TradeItemInfo> result = new List<TradeItemInfo>();
            // One placeholder instance is fetched once and added for every empty row, so those
            // list entries all refer to the same object.
            TradeItemInfo blankInfo = DatabaseManager.Instance.DBInstance.getBlankTrade();
            Boolean good = true;
            object objDescription;
            object objMake;
            object objModel;
            object objYear;
            object objHours;
            object objTag;
            object objSerialNumber;
            object objAllow;
            object objBook;
            object objAsk;
            object objComments;
            
            for (Int32 row = 0; row < mTradeInTable.RowCount; row++)
            {
                // only use filled in rows
                if (DoUseRow(row))
                {
                    bool goodRow = true;
                    TradeItemInfo info = new TradeItemInfo();
                    objDescription = mTradeInTable[mTradeInDescriptionColumn.Index, row].Value;
                    objMake = mTradeInTable[mTradeInMakeColumn.Index, row].Value;
                    objModel = mTradeInTable[mTradeInModelColumn.Index, row].Value;
                    objYear = mTradeInTable[mTradeInYearColumn.Index, row].Value;
                    objHours = mTradeInTable[mTradeInHoursColumn.Index, row].Value;
                    objTag = mTradeInTable[mTradeInTagColumn.Index, row].Value;
                    objSerialNumber = mTradeInTable[mTradeInSerialNumberColumn.Index, row].Value;
                    objAllow = mTradeInTable[mTradeInAllowColumn.Index, row].Value;
                    objBook = mTradeInTable[mTradeInBookColumn.Index, row].Value;
                    objAsk = mTradeInTable[mTradeInAskColumn.Index, row].Value;
                    objComments = mTradeInTable[mTradeInCommentsColumn.Index, row].Value;

                    info.Description = (objDescription == null) ? "" : objDescription.ToString();
                    info.Make = (objMake == null) ? "" : objMake.ToString();
                    info.Model = (objModel == null) ? "" : objModel.ToString();

                    // year and hours can be null
                    try
                    {
                        info.Year = int.Parse(objYear.ToString());
                    }
                    catch
                    {
                        info.Year = TradeItemInfo.NO_VALUE;
                    }
                    try
                    {
                        info.Hours = int.Parse(objHours.ToString());
                    }
                    catch
                    {
                        info.Hours = TradeItemInfo.NO_VALUE;
                    }
                    info.Tag = (objTag == null) ? "" : objTag.ToString();
                    info.SerialNumber = (objSerialNumber == null) ? "" : objSerialNumber.ToString();
                    // An empty money cell is stored as -1, which setItems reads back as "leave the
                    // cell blank", while 0 here means a parse failure.
                    if (objAllow != null && !String.IsNullOrEmpty(objAllow.ToString()))
                    {
                        try
                        {
                            info.Allow = decimal.Parse(objAllow.ToString());
                        }
                        catch
                        {
                            goodRow = false;
                            info.Allow = 0;
                        }
                    }
                    else
                    {
                        info.Allow = -1;
                    }
                    if (objBook!= null && !String.IsNullOrEmpty(objBook.ToString()))
                    {
                        try
                        {
                            info.Book = decimal.Parse(objBook.ToString());
                        }
                        catch
                        {
                            goodRow = false;
                            info.Book = 0;
                        }
                    }
                    else
                    {
                        info.Book = -1;
                    }
                    if (objAsk != null && !String.IsNullOrEmpty(objAsk.ToString()))
                    {
                        try
                        {
                            info.Ask = decimal.Parse(objAsk.ToString());
                        }
                        catch
                        {
                            goodRow = false;
                            info.Ask = 0;
                        }
                    }
                    else
                    {
                        info.Ask = -1;
                    }
                    info.Comments = (objComments == null) ? "" : objComments.ToString();

                    result.Add(info);

                    // The item was already added to the result, so with ignoreProblems the faulty
                    // row is still returned, holding 0 in the bad field.
                    if (!goodRow)
                    {
                        // this row has problems
                        good = false;
                        if (!ignoreProblems)
                        {
                            mTradeInTable.Rows[row].ErrorText = "There is a problem with this row";
                            // Scanning stops at the first bad row, so only that row gets an error
                            // text and null is returned below.
                            break;
                        }
                    }
                }
                // add a blank info for each empty row but the last (so we can keep track of contiguous list of items)
                else if (row < mTradeInTable.RowCount - 1)
                {
                    result.Add(blankInfo);
                }
            }

            if (!good && !ignoreProblems)
                return null;

            return result;
        }

        // set the items in the store
        public void setItems(List<TradeItemInfo> items)
        {
            // Clearing first means the grid ends up holding only the given items, and an empty
            // list leaves only the new row.
            mTradeInTable.Rows.Clear();
            if (items.Count > 0)
            {
                // Items whose Id equals the blank placeholder's Id are left as empty rows, which
                // reverses the placeholders getItems writes for empty rows.
                TradeItemInfo blankInfo = DatabaseManager.Instance.DBInstance.getBlankTrade();
                // the count includes the grid's empty new row, so each item gets a row of its own
                mTradeInTable.RowCount = items.Count + 1;
                for (Int32 row = 0; row < items.Count; row++)
                {
                    // only use filled in rows
                    if (blankInfo.Id != items[row].Id)
                    {
                        mTradeInTable[mTradeInDescriptionColumn.Index, row].Value = items[row].Description;
                        mTradeInTable[mTradeInMakeColumn.Index, row].Value = items[row].Make;
                        mTradeInTable[mTradeInModelColumn.Index, row].Value = items[row].Model;
                        // NO_VALUE, the marker getItems uses for an unreadable year, becomes an
                        // empty cell instead of a number.
                        if (items[row].Year == TradeItemInfo.NO_VALUE)
                            mTradeInTable[mTradeInYearColumn.Index, row].Value = "";
                        else
                            mTradeInTable[mTradeInYearColumn.Index, row].Value = NumberUtil.GetYearString(items[row].Year);
                        if (items[row].Hours == TradeItemInfo.NO_VALUE)
                            mTradeInTable[mTradeInHoursColumn.Index, row].Value = "";
                        else
                            mTradeInTable[mTradeInHoursColumn.Index, row].Value = NumberUtil.GetYearString(items[row].Hours);
                        mTradeInTable[mTradeInTagColumn.Index, row].Value = items[row].Tag;
                        mTradeInTable[mTradeInSerialNumberColumn.Index, row].Value = items[row].SerialNumber;
                        // -1 means the field was empty when saved, so the cell is left unset; any
                        // other amount, including 0, is shown rounded.
                        if (items[row].Allow != -1)
                            mTradeInTable[mTradeInAllowColumn.Index, row].Value = NumberUtil.GetRoundedString(items[row].Allow);
                        if (items[row].Book != -1)
                            mTradeInTable[mTradeInBookColumn.Index, row].Value = NumberUtil.GetRoundedString(items[row].Book);
                        if (items[row].Ask != -1)
                            mTradeInTable[mTradeInAskColumn.Index, row].Value = NumberUtil.GetRoundedString(items[row].Ask);
                        mTradeInTable[mTradeInCommentsColumn.Index, row].Value = items[row].Comments;
                        CalculateRow(row);
                    }
                }
            }
            // Runs even for an empty list, so the totals are republished whenever the new sums
            // differ from the cached ones.
            CalculateTotals();
        }

        // set the total text boxes
        public void setTotals(String allow, String book, String ask)
        {
            // Only the display is changed; the cached sums and the callback are not touched, so
            // callers who use this directly leave the cache alone.
            mTotalAllowTxt.Text = allow;
            mTotalBookTxt.Text = book;
            mTotalAskTxt.Text = ask;
        }

        /// <summary>
        /// Maps each known column to the Context key that stores its width, giving "" for any other
        /// column; every caller checks for an empty key before reading or writing. Make's key is
        /// spelled TradeColumnMakeDesc, so a width saved under it is found again only by that exact
        /// spelling.
        /// </summary>
        public String getColumnWidthKey(DataGridViewColumn column)
        {
            String key = "";
            if (column == mTradeInDescriptionColumn)
            {
                key = "TradeColumnWidthDesc";
            }
            else if (column == mTradeInMakeColumn)
            {
                key = "TradeColumnMakeDesc";
            }
            else if (column == mTradeInModelColumn)
            {
                key = "TradeColumnWidthModel";
            }
            else if (column == mTradeInYearColumn)
            {
                key = "TradeColumnWidthYear";
            }
            else if (column == mTradeInHoursColumn)
            {
                key = "TradeColumnWidthHours";
            }
            else if (column == mTradeInTagColumn)
            {
                key = "TradeColumnWidthTag";
            }
            else if (column == mTradeInSerialNumberColumn)
            {
                key = "TradeColumnWidthSerial";
            }
            else if (column == mTradeInBookColumn)
            {
                key = "TradeColumnWidthBook";
            }
            else if (column == mTradeInAskColumn)
            {
                key = "TradeColumnWidthAsk";
            }
            else if (column == mTradeInAllowColumn)
            {
                key = "TradeColumnWidthAllow";
            }
            else if (column == mTradeInCommentsColumn)
            {
                key = "TradeColumnWidthComments";
            }
            return key;
        }

        #region PublicProperties

        /// <summary>
        /// Gets or sets the status label.
        /// </summary>
        /// <value>The status label.</value>
        public ToolStripStatusLabel StatusLabel
        {
            get 
            {
                return mStatusLbl;
            }
            set 
            {
                mStatusLbl = value;
            }
        }

        /// <summary>
        /// Gets the table.
        /// </summary>
        /// <value>The table.</value>
        public OrderMonkeyDataGridView Table
        {
            get
            {
                return mTradeInTable;
            }
        }

        /// <summary>
        /// Gets or sets the callback function.
        /// </summary>
        /// <value>The callback function.</value>
        public TotalsChangedCallback TotalsChangedEvent
        {
            get
            {
                return mCallback;
            }

            set
            {
                mCallback = value;
            }
        }
        #endregion

        #region PrivateEvents
        /// <summary>
        /// Lays the control out again: the grid fills the width and leaves room below for the
        /// totals row and the outstanding row, the columns share the width, and the boxes and
        /// buttons are moved under them. For example at the designer size of 802 by 223 with
        /// 20-pixel text boxes the grid becomes 223 - 40 - 20 = 163 pixels high.
        /// </summary>
        private void TradeInTable_SizeChanged(object sender, EventArgs e)
        {
            // Column widths are set below; without detaching, each change would be saved to
            // Context and would call this method again from inside itself.
            mTradeInTable.ColumnWidthChanged -= mTradeInTable_ColumnWidthChanged;    // ignore columns changing

            // redo all the sizes
            Int32 width = this.Width;
            Int32 height = this.Height;

            mTradeInTable.Width = width;
            mTradeInTable.Height = height - mTotalBookTxt.Height * 2 - mOutstandingTxt.Height;

            Int32 extra = width - mTradeInTable.Width;                                  // extra width to share among the columns

            List<DataGridViewColumn> cols = new List<DataGridViewColumn>();             // resize these columns
            Int32 missingWidthCounter = 0;                                              // width that won't be changed

            // The Year column and any check box columns keep their width; every other column is
            // put in the list to be resized.
            foreach (DataGridViewColumn dCol in mTradeInTable.Columns) {				// go through each column
				if (dCol is DataGridViewCheckBoxColumn ||                               // don't touch these columns
                    dCol == mTradeInYearColumn) 
                {
                    missingWidthCounter += dCol.Width;
                }
				else {																	// add up our columns
					cols.Add(dCol);
				}
			}

            // What is left after the fixed columns and the row headers goes to the other columns.
            missingWidthCounter = width - missingWidthCounter - mTradeInTable.RowHeadersWidth; // the rest of our width is shared among the other columns
            missingWidthCounter += extra;

            // Whole-pixel division drops the remainder. For example with width 802, a 50-pixel
            // Year column and row headers of 41 pixels, the ten other columns get (802 - 50 - 41)
            // / 10 = 71 each. cols is never empty because the grid has columns other than Year.
            Int32 widthIndi = missingWidthCounter / cols.Count;                         // divide the width remaining by the number of columns we have left
            foreach (DataGridViewColumn col in cols)
            {
                string key = getColumnWidthKey(col);
                // A width the user saved earlier wins over the even share, so a column resized by
                // hand keeps its size.
                if (!String.IsNullOrEmpty(key) && Context.Instance.EntryExists(key))
                    col.Width = Context.Instance.GetIntValue(key, col.Width);
                else
                    col.Width = widthIndi;
            }

            mTotalAskTxt.Width = mTradeInAskColumn.Width;
            mTotalBookTxt.Width = mTradeInBookColumn.Width;
            mTotalAllowTxt.Width = mTradeInAllowColumn.Width;

            // find the width the columns take up
            Int32 usedWidth = mTradeInTable.RowHeadersWidth;       // this is how much space the columns use
            foreach (DataGridViewColumn col in mTradeInTable.Columns)
            {
                if (col.Visible)
                {
                    usedWidth += col.Width;
                }
            }
            // The columns can add up to more than the grid's width, so the measure is capped to
            // keep the totals boxes inside the visible grid.
            usedWidth = Math.Min(usedWidth, mTradeInTable.Width);     // the table is calculated but not resized yet

            // The totals row sits 10 pixels under the grid.
            Int32 yLoc = mTradeInTable.Location.Y + mTradeInTable.Height + 10;
            // Starting from the right edge of the used width and stepping left past Comments, each
            // box lands under its column, in the order Ask, Book, Allow, and then the label.
            Int32 xLoc = mTradeInTable.Location.X + usedWidth - mTradeInCommentsColumn.Width;
            xLoc -= Math.Max(mTradeInAskColumn.Width, mTotalAskTxt.Width);
            mTotalAskTxt.Location = new Point(xLoc, yLoc);
            xLoc -= Math.Max(mTradeInBookColumn.Width, mTotalBookTxt.Width);
            mTotalBookTxt.Location = new Point(xLoc, yLoc);
            xLoc -= Math.Max(mTradeInAllowColumn.Width, mTotalAllowTxt.Width);
            mTotalAllowTxt.Location = new Point(xLoc, yLoc);
            xLoc -= mTotalsLbl.Width;
            // The 4-pixel drop lines the label's text up with the text inside the boxes.
            mTotalsLbl.Location = new Point(xLoc, yLoc + 4);

            // The buttons keep their X position and only move down to the totals row.
            mInsertEmptyBtn.Location = new Point(mInsertEmptyBtn.Location.X, yLoc);
            mDeleteBtn.Location = new Point(mDeleteBtn.Location.X, yLoc);

            xLoc = mInsertEmptyBtn.Location.X;
            // The outstanding balance row sits 5 pixels below the buttons, with the box to the
            // right of its label.
            yLoc = mInsertEmptyBtn.Location.Y + mInsertEmptyBtn.Height + 5;
            mOutstandingLabel.Location = new Point(xLoc, yLoc + 4);
            xLoc = xLoc + mOutstandingLabel.Width;
            mOutstandingTxt.Location = new Point(xLoc, yLoc);

            // Re-attached last so that only widths changed by the user from now on are saved.
            mTradeInTable.ColumnWidthChanged += mTradeInTable_ColumnWidthChanged;    // start listening to columns changing
        }

        /// <summary>
        /// Adds a row with "" in each column, placed under the current row when there is one. For
        /// example with five rows and the cursor on row 2 the new row goes to index 3; with the
        /// cursor on the last row (index 4) Math.Min keeps it at 4, so it never lands after the
        /// last row.
        /// </summary>
        private void mInsertEmptyBtn_Click(object sender, EventArgs e)
        {
            String[] empty = new String[mTradeInTable.ColumnCount];
            for (Int32 i = 0; i < mTradeInTable.ColumnCount; i++)
            {
                empty[i] = "";
            }

            // check if we have a current (highlighted) cell
            if (mTradeInTable.CurrentCell == null)
            {
                mTradeInTable.Rows.Add(empty);
            }
            else
            {
                Int32 index = Math.Min(mTradeInTable.CurrentCell.RowIndex + 1, mTradeInTable.Rows.Count - 1);
                mTradeInTable.Rows.Insert(index, empty);
            }
        }

        /// <summary>
        /// Any removal, whether by the delete button or by the grid itself, rebuilds the sums, so
        /// the totals boxes and callback follow deleted rows.
        /// </summary>
        private void mTradeInTable_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (isValid())
            {
                recalculateRows();
                CalculateTotals();
            }
        }

        /// <summary>
        /// Non-numeric text is replaced with "0" once focus leaves the box, while an empty box is
        /// left empty.
        /// </summary>
        private void mOutstandingTxt_Leave(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(mOutstandingTxt.Text))
            {
                try
                {
                    decimal.Parse(mOutstandingTxt.Text);
                }
                catch
                {
                    mOutstandingTxt.Text = "0";
                }
            }
        }

        /// <summary>
        /// Saves a column's new width under its Context key and then redoes the layout; the layout
        /// detaches this handler while it runs, so the widths it sets are not saved and this does
        /// not call itself again.
        /// </summary>
        private void mTradeInTable_ColumnWidthChanged(Object sender, DataGridViewColumnEventArgs e)
        {
            DataGridViewColumn col = e.Column;
            string key = getColumnWidthKey(col);
            if (!String.IsNullOrEmpty(key))
            {
                Context.Instance.AddValue(key, col.Width.ToString());
            }
            TradeInTable_SizeChanged(null, null);
        }

        private void mDeleteBtn_Click(object sender, EventArgs e)
        {
            // Gathers the distinct row indexes of all selected cells (a SortedList keeps them
            // ascending and skips duplicates) and removes those rows.
            if (mTradeInTable.SelectedCells.Count > 0)
            {
                SortedList<int, int> selectedIndexs = new SortedList<int,int>();
                foreach (DataGridViewCell cell in mTradeInTable.SelectedCells)
                {
                    if(!selectedIndexs.ContainsKey(cell.RowIndex))
                    {
                        selectedIndexs.Add(cell.RowIndex, cell.RowIndex);
                    }
                }
                IList<int> indexs = selectedIndexs.Keys;

                // With user additions off the grid drops its trailing new row, so RowCount shrinks
                // by one and a selected new-row index fails the check below and is skipped instead
                // of being removed.
                mTradeInTable.AllowUserToAddRows = false;
                // Removing from the highest index down keeps the lower indexes valid; for example
                // with rows 1 and 3 selected, row 3 goes first and row 1 is still row 1.
                for (int i = indexs.Count - 1; i >= 0; i--)
                {
                    int row = selectedIndexs[indexs[i]];
                    if (row < mTradeInTable.RowCount)
                    {
                        mTradeInTable.Rows.RemoveAt(row);
                    }
                }
                // Turning additions back on brings the new row back at the end of the grid.
                mTradeInTable.AllowUserToAddRows = true;
            }
        }
        #endregion
    }
}
