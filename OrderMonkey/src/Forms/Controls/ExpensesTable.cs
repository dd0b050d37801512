using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OrderMonkey.Database;
using OrderMonkey.Database.Structures;
using OrderMonkey.Util;

namespace OrderMonkey.Forms.Controls
{
    /// <summary>
    /// The Expenses tab: the grid of the form's expenses
    /// </summary>
    public partial class ExpensesTable : UserControl
    {
        /// <summary>
        /// Raised only when one of the two totals differs from the last sums: unitTotal sums
        /// ExpenseItemInfo.getTotalUnit, extraTotal sums getTotalExtra with QtyAffectsFreightPrep.
        /// </summary>
        public delegate void TotalsChangedCallback(ExpensesTable source, decimal unitTotal, decimal extraTotal);

        private ToolStripStatusLabel mStatusLbl;                    // a label to use for status
        private TotalsChangedCallback mCallback;                    // our callback
        private decimal mLastUnit;                                  // the sum of the unit prices
        private decimal mLastExtra;                                 // the sum of extra, freight and prep

        /// <summary>
        /// Create a new expenses table.
        /// </summary>
        public ExpensesTable()
        {
            InitializeComponent();
            mStatusLbl = null;
            mCallback = null;

            // descriptions have a max length
            mDescriptionColumn.MaxInputLength = ExpenseItemInfo.DESCRIPTION_LENGTH;

            foreach (DataGridViewColumn col in mExpensesTable.Columns)
            {
                string key = getColumnWidthKey(col);
                if (!String.IsNullOrEmpty(key) && Context.Instance.EntryExists(key))
                    col.Width = Context.Instance.GetIntValue(key, col.Width);
            }

            mTotalUnitTxt.Width = mUnitPriceColumn.Width;
            mTotalExtraTxt.Width = mExtraColumn.Width;
            mLastUnit = 0;
            mLastExtra = 0;
        }

        /// <summary>
        /// Bad input is cleared rather than rejected. Quantity must parse as int in 0..1,000,000;
        /// the prices as decimal in -999,999,999..999,999,999. Empty text is left alone.
        /// </summary>
        private void ValidateCell(Int32 row, Int32 column)
        {
            DataGridViewColumn col = mExpensesTable.Columns[column];
            String strVal = GetCellText(row, col);
            if (!String.IsNullOrEmpty(strVal) && col != mDescriptionColumn)
            {
                bool fail;
                if (col == mQuantityColumn)
                {
                    Int32 val;
                    fail = !int.TryParse(strVal, out val) || val > 1000000 || val < 0;
                }
                else
                {
                    decimal val;
                    fail = !decimal.TryParse(strVal, out val) || val > 999999999 || val < -999999999;
                }
                if (fail)
                    mExpensesTable[column, row].Value = "";
            }
        }

        /// <summary>
        /// A row counts as filled in when any of its cells has text.
        /// </summary>
        private bool DoUseRow(Int32 row)
        {
            foreach (DataGridViewColumn col in mExpensesTable.Columns)
            {
                if (!String.IsNullOrEmpty(GetCellText(row, col)))
                    return true;
            }
            return false;
        }

        // the cell's value as text, "" for null
        private String GetCellText(Int32 row, DataGridViewColumn col)
        {
            object value = mExpensesTable[col.Index, row].Value;
            return (value == null) ? "" : value.ToString();
        }

        /// <summary>
        /// Raised once an edited cell is left (on Mono CellValidated comes before the value is
        /// stored), so selecting a cell without editing it neither reformats nor recalculates.
        /// </summary>
        private void mExpensesTable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Mono stores the value of the new row's cell only after this event, so the work is
            // done once the event is over
            if (mExpensesTable.IsHandleCreated)
                mExpensesTable.BeginInvoke(new Action<Int32, Int32>(FinishEdit), e.RowIndex, e.ColumnIndex);
            else
                FinishEdit(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Blanks bad input, rounds money and updates the totals after a cell was edited. A new
        /// description fills an otherwise empty row from the last expense of that description.
        /// </summary>
        private void FinishEdit(Int32 row, Int32 column)
        {
            if (row >= mExpensesTable.RowCount || column >= mExpensesTable.ColumnCount)
                return;
            ValidateCell(row, column);
            String newTxt = GetCellText(row, mExpensesTable.Columns[column]);
            if (!String.IsNullOrEmpty(newTxt))
            {
                DataGridViewColumn col = mExpensesTable.Columns[column];
                decimal val;
                if (col == mDescriptionColumn)
                    FillFromPrevious(row);
                else if (col != mQuantityColumn && decimal.TryParse(newTxt, out val))
                    mExpensesTable[column, row].Value = NumberUtil.GetRoundedString(val);
                setStatus("");
            }

            CalculateTotals();
        }

        /// <summary>
        /// Fills unit price, extra, freight and prep from getPreviousExpense when all four are
        /// empty.
        /// </summary>
        private void FillFromPrevious(Int32 row)
        {
            if (!String.IsNullOrEmpty(GetCellText(row, mUnitPriceColumn)) ||
                !String.IsNullOrEmpty(GetCellText(row, mExtraColumn)) ||
                !String.IsNullOrEmpty(GetCellText(row, mFreightColumn)) ||
                !String.IsNullOrEmpty(GetCellText(row, mPrepColumn)))
                return;

            ExpenseItemInfo previous = DatabaseManager.Instance.DBInstance.getPreviousExpense(GetCellText(row, mDescriptionColumn));
            if (previous == null)
                return;
            mExpensesTable[mUnitPriceColumn.Index, row].Value = NumberUtil.GetRoundedString(previous.UnitPrice);
            mExpensesTable[mExtraColumn.Index, row].Value = NumberUtil.GetRoundedString(previous.ExtraPrice);
            mExpensesTable[mFreightColumn.Index, row].Value = NumberUtil.GetRoundedString(previous.Freight);
            mExpensesTable[mPrepColumn.Index, row].Value = NumberUtil.GetRoundedString(previous.Prep);
        }

        /// <summary>
        /// Returns the sums from the last CalculateTotals that saw a change.
        /// </summary>
        public decimal getTotalUnit()
        {
            return mLastUnit;
        }

        /// <summary>
        /// As getTotalUnit, for extra, freight and prep.
        /// </summary>
        public decimal getTotalExtra()
        {
            return mLastExtra;
        }

        // calculate the totals
        private void CalculateTotals()
        {
            decimal unitTotal = 0;
            decimal extraTotal = 0;
            for (Int32 rowCounter = 0; rowCounter < mExpensesTable.Rows.Count; rowCounter++)
            {
                if (DoUseRow(rowCounter))
                {
                    ExpenseItemInfo info = ReadRow(rowCounter);
                    unitTotal += info.getTotalUnit();
                    extraTotal += info.getTotalExtra(QtyAffectsFreightPrep);
                }
            }

            if (unitTotal != mLastUnit || extraTotal != mLastExtra)
            {
                mTotalUnitTxt.Text = NumberUtil.GetRoundedString(unitTotal);
                mTotalExtraTxt.Text = NumberUtil.GetRoundedString(extraTotal);
                mLastUnit = unitTotal;
                mLastExtra = extraTotal;

                if (mCallback != null)
                {
                    mCallback(this, unitTotal, extraTotal);
                }
            }
        }

        /// <summary>
        /// Check if the entire table is valid. Bad cells are blanked as they are left, so a table
        /// is always valid.
        /// </summary>
        /// <returns>Whether the table is valid.</returns>
        public bool isValid()
        {
            return true;
        }

        /// <summary>
        /// Empties the table and its totals; quantity affects freight and prep again.
        /// </summary>
        public void clear()
        {
            mExpensesTable.Rows.Clear();
            mTotalUnitTxt.Text = "";
            mTotalExtraTxt.Text = "";
            mLastUnit = 0;
            mLastExtra = 0;
            mQtyAffectsFreightPrepChk.Checked = true;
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
        /// Reads a row into an expense; empty numbers read as 0.
        /// </summary>
        private ExpenseItemInfo ReadRow(Int32 row)
        {
            ExpenseItemInfo info = new ExpenseItemInfo();
            info.Description = GetCellText(row, mDescriptionColumn);
            int qty;
            info.Quantity = int.TryParse(GetCellText(row, mQuantityColumn), out qty) ? qty : 0;
            decimal val;
            info.UnitPrice = decimal.TryParse(GetCellText(row, mUnitPriceColumn), out val) ? val : 0;
            info.ExtraPrice = decimal.TryParse(GetCellText(row, mExtraColumn), out val) ? val : 0;
            info.Freight = decimal.TryParse(GetCellText(row, mFreightColumn), out val) ? val : 0;
            info.Prep = decimal.TryParse(GetCellText(row, mPrepColumn), out val) ? val : 0;
            return info;
        }

        /// <summary>
        /// The filled-in rows as expenses, in order; each empty row before the last filled one is
        /// the blank expense (getBlankExpense), so the rows keep their places. Bad input is
        /// blanked as it is typed, so ignoreProblems changes nothing here.
        /// </summary>
        public List<ExpenseItemInfo> getItems(Boolean ignoreProblems)
        {
            List<ExpenseItemInfo> result = new List<ExpenseItemInfo>();
            ExpenseItemInfo blankInfo = DatabaseManager.Instance.DBInstance.getBlankExpense();

            for (Int32 row = 0; row < mExpensesTable.RowCount; row++)
            {
                // only use filled in rows
                if (DoUseRow(row))
                {
                    result.Add(ReadRow(row));
                }
                // add a blank info for each empty row but the last (so we can keep track of contiguous list of items)
                else if (row < mExpensesTable.RowCount - 1)
                {
                    result.Add(blankInfo);
                }
            }

            return result;
        }

        /// <summary>
        /// Fills the table with the expenses, the blank expense as an empty row, and updates the
        /// totals.
        /// </summary>
        public void setItems(List<ExpenseItemInfo> items)
        {
            mExpensesTable.Rows.Clear();
            if (items.Count > 0)
            {
                ExpenseItemInfo blankInfo = DatabaseManager.Instance.DBInstance.getBlankExpense();
                mExpensesTable.RowCount = items.Count + 1;
                for (Int32 row = 0; row < items.Count; row++)
                {
                    // only use filled in rows
                    if (blankInfo.Id != items[row].Id)
                    {
                        mExpensesTable[mDescriptionColumn.Index, row].Value = items[row].Description;
                        mExpensesTable[mQuantityColumn.Index, row].Value = items[row].Quantity.ToString();
                        mExpensesTable[mUnitPriceColumn.Index, row].Value = NumberUtil.GetRoundedString(items[row].UnitPrice);
                        mExpensesTable[mExtraColumn.Index, row].Value = NumberUtil.GetRoundedString(items[row].ExtraPrice);
                        mExpensesTable[mFreightColumn.Index, row].Value = NumberUtil.GetRoundedString(items[row].Freight);
                        mExpensesTable[mPrepColumn.Index, row].Value = NumberUtil.GetRoundedString(items[row].Prep);
                    }
                }
            }
            CalculateTotals();
        }

        /// <summary>
        /// Adds a row per sales item at the end (Copy to Expenses): its description
        /// and quantity, the prices from the last expense of that description.
        /// </summary>
        public void addItems(List<SalesItemInfo> items)
        {
            foreach (SalesItemInfo item in items)
            {
                Int32 row = mExpensesTable.Rows.Add();
                mExpensesTable[mDescriptionColumn.Index, row].Value = item.Description;
                mExpensesTable[mQuantityColumn.Index, row].Value = item.Quantity.ToString();
                FillFromPrevious(row);
            }
            CalculateTotals();
        }

        /// <summary>
        /// These strings are the stored setting names.
        /// </summary>
        public String getColumnWidthKey(DataGridViewColumn column)
        {
            String key = "";
            if (column == mDescriptionColumn)
            {
                key = "ExpenseColumnWidthDesc";
            }
            else if (column == mQuantityColumn)
            {
                key = "ExpenseColumnWidthQty";
            }
            else if (column == mUnitPriceColumn)
            {
                key = "ExpenseColumnWidthUnit";
            }
            else if (column == mExtraColumn)
            {
                key = "ExpenseColumnWidthExtra";
            }
            else if (column == mFreightColumn)
            {
                key = "ExpenseColumnWidthFreight";
            }
            else if (column == mPrepColumn)
            {
                key = "ExpenseColumnWidthPrep";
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
                return mExpensesTable;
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

        /// <summary>
        /// The form's QtyAffectsFreightPrep: whether freight and prep count once per unit or once
        /// per row.
        /// </summary>
        public bool QtyAffectsFreightPrep
        {
            get
            {
                return mQtyAffectsFreightPrepChk.Checked;
            }
            set
            {
                mQtyAffectsFreightPrepChk.Checked = value;
            }
        }
        #endregion

        #region PrivateEvents
        private void mQtyAffectsFreightPrepChk_CheckedChanged(object sender, EventArgs e)
        {
            CalculateTotals();
        }

        /// <summary>
        /// The width-changed handler is detached while widths are assigned here, so these
        /// assignments neither persist widths nor call back into this method.
        /// </summary>
        private void ExpensesTable_SizeChanged(object sender, EventArgs e)
        {
            mExpensesTable.ColumnWidthChanged -= mExpensesTable_ColumnWidthChanged;    // ignore columns changing

            // redo all the sizes
            Int32 width = this.Width;
            Int32 height = this.Height;

            mExpensesTable.Width = width;
            // a row for the totals under the table, then a row for the buttons and the check box
            mExpensesTable.Height = height - mTotalUnitTxt.Height - mInsertEmptyBtn.Height - 15;

            // Quantity keeps its width. Every other column takes its saved width if one exists,
            // or an equal share of what remains.
            Int32 widthIndi = (width - mQuantityColumn.Width - mExpensesTable.RowHeadersWidth) / (mExpensesTable.Columns.Count - 1);
            foreach (DataGridViewColumn col in mExpensesTable.Columns)
            {
                if (col == mQuantityColumn)
                    continue;
                string key = getColumnWidthKey(col);
                if (Context.Instance.EntryExists(key))
                    col.Width = Context.Instance.GetIntValue(key, col.Width);
                else
                    col.Width = widthIndi;
            }

            mTotalUnitTxt.Width = mUnitPriceColumn.Width;
            mTotalExtraTxt.Width = mExtraColumn.Width;

            // the totals sit under the unit price and extra columns, as far as the table shows them
            Int32 xLoc = mExpensesTable.RowHeadersWidth + mDescriptionColumn.Width + mQuantityColumn.Width;
            xLoc = Math.Min(xLoc, mExpensesTable.Width - mTotalUnitTxt.Width - mTotalExtraTxt.Width);
            Int32 yLoc = mExpensesTable.Location.Y + mExpensesTable.Height + 5;
            mTotalUnitTxt.Location = new Point(xLoc, yLoc);
            mTotalExtraTxt.Location = new Point(xLoc + mUnitPriceColumn.Width, yLoc);
            mTotalsLbl.Location = new Point(xLoc - mTotalsLbl.Width, yLoc + 4);

            yLoc += mTotalUnitTxt.Height + 5;
            mInsertEmptyBtn.Location = new Point(mInsertEmptyBtn.Location.X, yLoc);
            mDeleteBtn.Location = new Point(mDeleteBtn.Location.X, yLoc);
            mQtyAffectsFreightPrepChk.Location = new Point(mDeleteBtn.Right + 10, yLoc + 3);

            mExpensesTable.ColumnWidthChanged += mExpensesTable_ColumnWidthChanged;    // start listening to columns changing
        }

        private void mInsertEmptyBtn_Click(object sender, EventArgs e)
        {
            // check if we have a current (highlighted) cell
            if (mExpensesTable.CurrentCell == null)
            {
                mExpensesTable.Rows.Add();
            }
            else
            {
                Int32 index = Math.Min(mExpensesTable.CurrentCell.RowIndex + 1, mExpensesTable.Rows.Count - 1);
                mExpensesTable.Rows.Insert(index, 1);
            }
        }

        /// <summary>
        /// Rows.Clear in clear and setItems also raises this.
        /// </summary>
        private void mExpensesTable_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CalculateTotals();
        }

        /// <summary>
        /// Persists the new width as text under the column's key, then re-lays out.
        /// </summary>
        private void mExpensesTable_ColumnWidthChanged(Object sender, DataGridViewColumnEventArgs e)
        {
            DataGridViewColumn col = e.Column;
            string key = getColumnWidthKey(col);
            if (!String.IsNullOrEmpty(key))
            {
                Context.Instance.AddValue(key, col.Width.ToString());
            }
            ExpensesTable_SizeChanged(null, null);
        }

        /// <summary>
        /// The sorted list removes duplicate rows when several cells of one row are selected;
        /// removing from the highest index down keeps the lower indices valid.
        /// </summary>
        private void mDeleteBtn_Click(object sender, EventArgs e)
        {
            if (mExpensesTable.SelectedCells.Count > 0)
            {
                SortedList<int, int> selectedIndexs = new SortedList<int, int>();
                foreach (DataGridViewCell cell in mExpensesTable.SelectedCells)
                {
                    if (!selectedIndexs.ContainsKey(cell.RowIndex))
                    {
                        selectedIndexs.Add(cell.RowIndex, cell.RowIndex);
                    }
                }
                IList<int> indexs = selectedIndexs.Keys;

                mExpensesTable.AllowUserToAddRows = false;
                for (int i = indexs.Count - 1; i >= 0; i--)
                {
                    if (indexs[i] < mExpensesTable.RowCount)
                    {
                        mExpensesTable.Rows.RemoveAt(indexs[i]);
                    }
                }
                mExpensesTable.AllowUserToAddRows = true;
            }
        }
        #endregion
    }
}
