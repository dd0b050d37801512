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
    /// The Sale Items tab: the grid of the form's sales items
    /// </summary>
    public partial class OrderTable : UserControl
    {
        /// <summary>
        /// Raised only when the sale total or the taxable total differs from the last sums. Both
        /// are sums of price times quantity before any discount; taxableTotal counts the taxable
        /// rows only.
        /// </summary>
        public delegate void TotalsChangedCallback(OrderTable source, decimal saleTotal, decimal taxableTotal);
        /// <summary>
        /// Hands the filled-in selected rows, top to bottom, to the owner for the expenses.
        /// </summary>
        public delegate void CopyExpensesCallback(OrderTable source, List<SalesItemInfo> items);

        /// <summary>
        /// The table and column the description suggestions come from.
        /// </summary>
        public const string SALES_ITEMS_TABLE = "sales_items";
        public const string DESCRIPTION_COLUMN = "description";

        private ToolStripStatusLabel mStatusLbl;                    // a label to use for status
        private TotalsChangedCallback mCallback;                    // our callback
        private CopyExpensesCallback mCopyCallback;                 // called by the copy button
        private decimal mLastSale;                                  // the sum of price * quantity
        private decimal mLastTaxable;                               // the same sum over taxable rows
        private bool mLoading;                                      // true while setItems fills the grid
        private Int32 mHighlightedRow;                              // row of the suggestion last highlighted
        private Int32 mHighlightedId;                               // the sales item it names

        /// <summary>
        /// Create a new order table. The custom field columns come with reloadCustomFields.
        /// </summary>
        public OrderTable()
        {
            InitializeComponent();
            mStatusLbl = null;
            mCallback = null;
            mCopyCallback = null;
            mHighlightedRow = -1;
            mHighlightedId = -1;

            // descriptions have a max length
            mDescriptionColumn.MaxInputLength = SalesItemInfo.DESCRIPTION_LENGTH;
            mDescriptionColumn.ConnectControl(SALES_ITEMS_TABLE, DESCRIPTION_COLUMN,
                new ComboBoxColumn.HighlightResultCallback(Description_Highlight),
                new ComboBoxColumn.SelectCallback(Description_Select), false);

            foreach (DataGridViewColumn col in mSalesTable.Columns)
            {
                string key = getColumnWidthKey(col);
                if (!String.IsNullOrEmpty(key) && Context.Instance.EntryExists(key))
                    col.Width = Context.Instance.GetIntValue(key, col.Width);
            }

            mTotalSaleTxt.Width = mPriceColumn.Width;
            mLastSale = 0;
            mLastTaxable = 0;
        }

        /// <summary>
        /// Replaces the custom field columns with one per custom field of the sales items in the
        /// database (getFieldComplexData): on/off fields as check boxes, list fields offering
        /// their options, text fields suggesting the values stored before. Rows already in the
        /// grid are cleared.
        /// </summary>
        public void reloadCustomFields()
        {
            clear();
            for (int i = mSalesTable.Columns.Count - 1; i >= 0; i--)
            {
                if (mSalesTable.Columns[i].Tag is ItemFieldComplexInfo)
                    mSalesTable.Columns.RemoveAt(i);
            }

            foreach (ItemFieldComplexInfo field in DatabaseManager.Instance.DBInstance.getFieldComplexData())
            {
                DataGridViewColumn col;
                string type = field.TypeInfo.TypeName;
                if (type == ItemFieldTypeInfo.TYPE_BOOL)
                {
                    col = new DataGridViewCheckBoxColumn();
                }
                else if (type == ItemFieldTypeInfo.TYPE_LIST)
                {
                    DataGridViewComboBoxColumn listCol = new DataGridViewComboBoxColumn();
                    listCol.Items.Add("");
                    foreach (ItemFieldOptionInfo option in DatabaseManager.Instance.DBInstance.getFieldOptions(field.FieldInfo.ID))
                        listCol.Items.Add(option.Text);
                    col = listCol;
                }
                else if (type == ItemFieldTypeInfo.TYPE_STRING)
                {
                    col = new ComboBoxColumn();
                }
                else
                {
                    col = new DataGridViewTextBoxColumn();
                }
                col.Name = "mCustomColumn" + field.FieldInfo.ID;
                col.HeaderText = field.FieldInfo.Name;
                col.Tag = field;
                mSalesTable.Columns.Add(col);

                if (col is ComboBoxColumn)
                {
                    ((ComboBoxColumn)col).MaxInputLength = SalesItemInfo.CUSTOM_STR_FIELD_LENGTH;
                    ((ComboBoxColumn)col).ConnectControlCustomField(field.FieldInfo.ID,
                        new ComboBoxColumn.HighlightResultCallback(CustomField_Highlight), null, false);
                }
                string key = getColumnWidthKey(col);
                if (Context.Instance.EntryExists(key))
                    col.Width = Context.Instance.GetIntValue(key, col.Width);
            }
            OrderTable_SizeChanged(null, null);
        }

        /// <summary>
        /// The stored text is checked once the cell is left: bad input is cleared, not rejected.
        /// Quantity and integer fields must parse as int in 0..1,000,000; price and decimal fields
        /// as decimal in -999,999,999..999,999,999. Empty text is left alone.
        /// </summary>
        private void ValidateCell(Int32 row, Int32 column)
        {
            DataGridViewColumn col = mSalesTable.Columns[column];
            String strVal = GetCellText(row, col);
            if (!String.IsNullOrEmpty(strVal))
            {
                bool fail = false;
                if (col == mQuantityColumn || IsCustomType(col, ItemFieldTypeInfo.TYPE_INT))
                {
                    Int32 val;
                    fail = !int.TryParse(strVal, out val) || val > 1000000 || val < 0;
                }
                else if (col == mPriceColumn || IsCustomType(col, ItemFieldTypeInfo.TYPE_FLOAT))
                {
                    decimal val;
                    fail = !decimal.TryParse(strVal, out val) || val > 999999999 || val < -999999999;
                }
                if (fail)
                    mSalesTable[column, row].Value = "";
            }
        }

        // whether the column is a custom field of the given type
        private bool IsCustomType(DataGridViewColumn col, string type)
        {
            ItemFieldComplexInfo field = col.Tag as ItemFieldComplexInfo;
            return field != null && field.TypeInfo.TypeName == type;
        }

        /// <summary>
        /// A row counts as filled in when description, quantity or price has text; custom fields
        /// and taxable alone do not fill a row.
        /// </summary>
        private bool DoUseRow(Int32 row)
        {
            return !String.IsNullOrEmpty(GetCellText(row, mDescriptionColumn)) ||
                   !String.IsNullOrEmpty(GetCellText(row, mQuantityColumn)) ||
                   !String.IsNullOrEmpty(GetCellText(row, mPriceColumn));
        }

        // the cell's value as text, "" for null
        private String GetCellText(Int32 row, DataGridViewColumn col)
        {
            object value = mSalesTable[col.Index, row].Value;
            return (value == null) ? "" : value.ToString();
        }

        /// <summary>
        /// Raised once an edited cell is left (on Mono CellValidated comes before the value is
        /// stored), so selecting a cell without editing it neither reformats nor recalculates.
        /// </summary>
        private void mSalesTable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Mono stores the value of the new row's cell only after this event, so the work is
            // done once the event is over
            if (mSalesTable.IsHandleCreated)
                mSalesTable.BeginInvoke(new Action<Int32, Int32>(FinishEdit), e.RowIndex, e.ColumnIndex);
            else
                FinishEdit(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Blanks bad input, rounds money and updates the totals after a cell was edited.
        /// </summary>
        private void FinishEdit(Int32 row, Int32 column)
        {
            if (row >= mSalesTable.RowCount || column >= mSalesTable.ColumnCount)
                return;
            ValidateCell(row, column);
            String newTxt = GetCellText(row, mSalesTable.Columns[column]);
            if (!String.IsNullOrEmpty(newTxt))
            {
                decimal val;
                if (mSalesTable.Columns[column] == mPriceColumn && decimal.TryParse(newTxt, out val))
                    mSalesTable[column, row].Value = NumberUtil.GetRoundedString(val);
                setStatus("");
            }

            CalculateTotals();
        }

        /// <summary>
        /// Check boxes commit at once, so a taxable click counts before the cell is left. Mono
        /// never makes the current cell dirty, so the click itself (CellContentClick) commits too.
        /// </summary>
        private void mSalesTable_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if ((mSalesTable.IsCurrentCellDirty || e is DataGridViewCellEventArgs) && mSalesTable.CurrentCell is DataGridViewCheckBoxCell)
                mSalesTable.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void mSalesTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!mLoading && e.RowIndex >= 0 && mSalesTable.Columns[e.ColumnIndex] == mTaxableColumn)
                CalculateTotals();
        }

        /// <summary>
        /// A list value that is not among the options is blanked instead of raising an error.
        /// </summary>
        private void mSalesTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                mSalesTable[e.ColumnIndex, e.RowIndex].Value = "";
        }

        /// <summary>
        /// Returns the sum from the last CalculateTotals that saw a change.
        /// </summary>
        public decimal getTotalSale()
        {
            return mLastSale;
        }

        /// <summary>
        /// As getTotalSale, over the taxable rows.
        /// </summary>
        public decimal getTotalTaxable()
        {
            return mLastTaxable;
        }

        // calculate the totals
        private void CalculateTotals()
        {
            decimal saleTotal = 0;
            decimal taxableTotal = 0;
            for (Int32 rowCounter = 0; rowCounter < mSalesTable.Rows.Count; rowCounter++)
            {
                if (DoUseRow(rowCounter))
                {
                    SalesItemInfo info = ReadRow(rowCounter);
                    saleTotal += info.Price * info.Quantity;
                    if (info.Taxable)
                        taxableTotal += info.Price * info.Quantity;
                }
            }

            if (saleTotal != mLastSale || taxableTotal != mLastTaxable)
            {
                mTotalSaleTxt.Text = NumberUtil.GetRoundedString(saleTotal);
                mLastSale = saleTotal;
                mLastTaxable = taxableTotal;

                if (mCallback != null)
                {
                    mCallback(this, saleTotal, taxableTotal);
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
        /// Empties the table and its total.
        /// </summary>
        public void clear()
        {
            mSalesTable.Rows.Clear();
            mTotalSaleTxt.Text = "";
            mLastSale = 0;
            mLastTaxable = 0;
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
        /// Reads a row into a sales item: empty quantity and price read as 0, an unchecked or
        /// empty taxable as false; empty custom fields are left out.
        /// </summary>
        private SalesItemInfo ReadRow(Int32 row)
        {
            SalesItemInfo info = new SalesItemInfo();
            info.Description = GetCellText(row, mDescriptionColumn);
            int qty;
            info.Quantity = int.TryParse(GetCellText(row, mQuantityColumn), out qty) ? qty : 0;
            decimal price;
            info.Price = decimal.TryParse(GetCellText(row, mPriceColumn), out price) ? price : 0;
            info.Taxable = Convert.ToBoolean(mSalesTable[mTaxableColumn.Index, row].Value);
            info.CustomFields = new Dictionary<int, object>();

            foreach (DataGridViewColumn col in mSalesTable.Columns)
            {
                ItemFieldComplexInfo field = col.Tag as ItemFieldComplexInfo;
                if (field == null)
                    continue;
                string type = field.TypeInfo.TypeName;
                string text = GetCellText(row, col);
                if (type == ItemFieldTypeInfo.TYPE_BOOL)
                {
                    info.CustomFields[field.FieldInfo.ID] = Convert.ToBoolean(mSalesTable[col.Index, row].Value);
                }
                else if (!String.IsNullOrEmpty(text))
                {
                    int intVal;
                    decimal decVal;
                    if (type == ItemFieldTypeInfo.TYPE_INT && int.TryParse(text, out intVal))
                        info.CustomFields[field.FieldInfo.ID] = intVal;
                    else if (type == ItemFieldTypeInfo.TYPE_FLOAT && decimal.TryParse(text, out decVal))
                        info.CustomFields[field.FieldInfo.ID] = decVal;
                    else if (type == ItemFieldTypeInfo.TYPE_STRING || type == ItemFieldTypeInfo.TYPE_LIST)
                        info.CustomFields[field.FieldInfo.ID] = text;
                }
            }
            return info;
        }

        /// <summary>
        /// Writes a sales item's price, taxable and custom fields into a row; a list value is the
        /// option's text.
        /// </summary>
        private void WriteRow(Int32 row, SalesItemInfo item)
        {
            mSalesTable[mPriceColumn.Index, row].Value = NumberUtil.GetRoundedString(item.Price);
            mSalesTable[mTaxableColumn.Index, row].Value = item.Taxable;

            foreach (DataGridViewColumn col in mSalesTable.Columns)
            {
                ItemFieldComplexInfo field = col.Tag as ItemFieldComplexInfo;
                if (field == null)
                    continue;
                object value = null;
                if (item.CustomFields != null)
                    item.CustomFields.TryGetValue(field.FieldInfo.ID, out value);
                if (value == null || value is DBNull)
                {
                    mSalesTable[col.Index, row].Value = null;
                    continue;
                }

                string type = field.TypeInfo.TypeName;
                if (type == ItemFieldTypeInfo.TYPE_BOOL)
                {
                    mSalesTable[col.Index, row].Value = Convert.ToBoolean(value);
                }
                else if (type == ItemFieldTypeInfo.TYPE_LIST)
                {
                    // an option no longer offered is left blank
                    string text = value.ToString();
                    mSalesTable[col.Index, row].Value = ((DataGridViewComboBoxColumn)col).Items.Contains(text) ? text : "";
                }
                else
                {
                    mSalesTable[col.Index, row].Value = value.ToString();
                }
            }
        }

        /// <summary>
        /// The filled-in rows as sales items, in order; each empty row before the last filled one
        /// is the blank item (getBlankItem), so the rows keep their places. Bad input is blanked
        /// as it is typed, so ignoreProblems changes nothing here.
        /// </summary>
        public List<SalesItemInfo> getItems(Boolean ignoreProblems)
        {
            List<SalesItemInfo> result = new List<SalesItemInfo>();
            SalesItemInfo blankInfo = DatabaseManager.Instance.DBInstance.getBlankItem();

            for (Int32 row = 0; row < mSalesTable.RowCount; row++)
            {
                // only use filled in rows
                if (DoUseRow(row))
                {
                    result.Add(ReadRow(row));
                }
                // add a blank info for each empty row but the last (so we can keep track of contiguous list of items)
                else if (row < mSalesTable.RowCount - 1)
                {
                    result.Add(blankInfo);
                }
            }

            return result;
        }

        /// <summary>
        /// Fills the table with the items, the blank item as an empty row, and updates the total.
        /// </summary>
        public void setItems(List<SalesItemInfo> items)
        {
            mLoading = true;
            mSalesTable.Rows.Clear();
            if (items.Count > 0)
            {
                SalesItemInfo blankInfo = DatabaseManager.Instance.DBInstance.getBlankItem();
                mSalesTable.RowCount = items.Count + 1;
                for (Int32 row = 0; row < items.Count; row++)
                {
                    // only use filled in rows
                    if (blankInfo.Id != items[row].Id)
                    {
                        mSalesTable[mDescriptionColumn.Index, row].Value = items[row].Description;
                        mSalesTable[mQuantityColumn.Index, row].Value = items[row].Quantity.ToString();
                        WriteRow(row, items[row]);
                    }
                }
            }
            mLoading = false;
            CalculateTotals();
        }

        /// <summary>
        /// These strings are the stored setting names. A custom field's column is stored under
        /// its field id.
        /// </summary>
        public String getColumnWidthKey(DataGridViewColumn column)
        {
            String key = "";
            if (column == mDescriptionColumn)
            {
                key = "OrderColumnWidthDesc";
            }
            else if (column == mQuantityColumn)
            {
                key = "OrderColumnWidthQty";
            }
            else if (column == mPriceColumn)
            {
                key = "OrderColumnWidthPrice";
            }
            else if (column == mTaxableColumn)
            {
                key = "OrderColumnWidthTaxable";
            }
            else if (column.Tag is ItemFieldComplexInfo)
            {
                key = "OrderColumnWidthCustom" + ((ItemFieldComplexInfo)column.Tag).FieldInfo.ID;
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
                return mSalesTable;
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
        /// Gets or sets the function the copy to expenses button calls.
        /// </summary>
        /// <value>The callback function.</value>
        public CopyExpensesCallback CopyExpensesEvent
        {
            get
            {
                return mCopyCallback;
            }
            set
            {
                mCopyCallback = value;
            }
        }
        #endregion

        #region PrivateEvents
        /// <summary>
        /// Remembers the sales item highlighted in a description's suggestions.
        /// </summary>
        private void Description_Highlight(int id, int rowIndex)
        {
            mHighlightedId = id;
            mHighlightedRow = rowIndex;
        }

        /// <summary>
        /// A chosen description fills the row's price, taxable and custom fields from the stored
        /// sales item.
        /// </summary>
        private void Description_Select(int index)
        {
            if (index != mHighlightedRow)
                return;
            SalesItemInfo item = DatabaseManager.Instance.DBInstance.getSalesItem(mHighlightedId);
            if (item == null)
                return;
            WriteRow(index, item);
            CalculateTotals();
        }

        // custom text fields only suggest values; the callback is there because ComboBoxCell
        // connects its editor only for cells that have one
        private void CustomField_Highlight(int id, int rowIndex)
        {
        }

        /// <summary>
        /// The width-changed handler is detached while widths are assigned here, so these
        /// assignments neither persist widths nor call back into this method.
        /// </summary>
        private void OrderTable_SizeChanged(object sender, EventArgs e)
        {
            mSalesTable.ColumnWidthChanged -= mSalesTable_ColumnWidthChanged;    // ignore columns changing

            // redo all the sizes
            Int32 width = this.Width;
            Int32 height = this.Height;

            mSalesTable.Width = width;
            // a row for the total under the table, then a row for the buttons
            mSalesTable.Height = height - mTotalSaleTxt.Height - mInsertEmptyBtn.Height - 15;

            List<DataGridViewColumn> cols = new List<DataGridViewColumn>();             // resize these columns
            Int32 missingWidthCounter = 0;                                              // width that won't be changed

            // Quantity and check box columns keep their width. Every other column takes its saved
            // width if one exists, or an equal share of what remains.
            foreach (DataGridViewColumn dCol in mSalesTable.Columns)
            {
                if (dCol is DataGridViewCheckBoxColumn ||
                    dCol == mQuantityColumn)
                {
                    missingWidthCounter += dCol.Width;
                }
                else
                {
                    cols.Add(dCol);
                }
            }

            missingWidthCounter = width - missingWidthCounter - mSalesTable.RowHeadersWidth; // the rest of our width is shared among the other columns

            Int32 widthIndi = Math.Max(missingWidthCounter / cols.Count, 50);
            foreach (DataGridViewColumn col in cols)
            {
                string key = getColumnWidthKey(col);
                if (!String.IsNullOrEmpty(key) && Context.Instance.EntryExists(key))
                    col.Width = Context.Instance.GetIntValue(key, col.Width);
                else
                    col.Width = widthIndi;
            }

            mTotalSaleTxt.Width = mPriceColumn.Width;

            // the total sits under the price column, as far as the table shows it
            Int32 xLoc = mSalesTable.RowHeadersWidth;
            for (Int32 i = 0; i < mPriceColumn.DisplayIndex; i++)
            {
                xLoc += mSalesTable.Columns[i].Width;
            }
            xLoc = Math.Min(xLoc, mSalesTable.Width - mTotalSaleTxt.Width);
            Int32 yLoc = mSalesTable.Location.Y + mSalesTable.Height + 5;
            mTotalSaleTxt.Location = new Point(xLoc, yLoc);
            mTotalsLbl.Location = new Point(xLoc - mTotalsLbl.Width, yLoc + 4);

            yLoc += mTotalSaleTxt.Height + 5;

            mInsertEmptyBtn.Location = new Point(mInsertEmptyBtn.Location.X, yLoc);
            mDeleteBtn.Location = new Point(mDeleteBtn.Location.X, yLoc);
            mCopyExpensesBtn.Location = new Point(mCopyExpensesBtn.Location.X, yLoc);

            mSalesTable.ColumnWidthChanged += mSalesTable_ColumnWidthChanged;    // start listening to columns changing
        }

        private void mInsertEmptyBtn_Click(object sender, EventArgs e)
        {
            // check if we have a current (highlighted) cell
            if (mSalesTable.CurrentCell == null)
            {
                mSalesTable.Rows.Add();
            }
            else
            {
                Int32 index = Math.Min(mSalesTable.CurrentCell.RowIndex + 1, mSalesTable.Rows.Count - 1);
                mSalesTable.Rows.Insert(index, 1);
            }
        }

        /// <summary>
        /// Rows.Clear in clear and setItems also raises this.
        /// </summary>
        private void mSalesTable_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (!mLoading)
                CalculateTotals();
        }

        /// <summary>
        /// Persists the new width as text under the column's key, then re-lays out.
        /// </summary>
        private void mSalesTable_ColumnWidthChanged(Object sender, DataGridViewColumnEventArgs e)
        {
            DataGridViewColumn col = e.Column;
            string key = getColumnWidthKey(col);
            if (!String.IsNullOrEmpty(key))
            {
                Context.Instance.AddValue(key, col.Width.ToString());
            }
            OrderTable_SizeChanged(null, null);
        }

        // the rows of the selected cells, top to bottom
        private IList<int> GetSelectedRows()
        {
            SortedList<int, int> selectedIndexs = new SortedList<int, int>();
            foreach (DataGridViewCell cell in mSalesTable.SelectedCells)
            {
                if (!selectedIndexs.ContainsKey(cell.RowIndex))
                {
                    selectedIndexs.Add(cell.RowIndex, cell.RowIndex);
                }
            }
            return selectedIndexs.Keys;
        }

        /// <summary>
        /// Removing from the highest index down keeps the lower indices valid.
        /// </summary>
        private void mDeleteBtn_Click(object sender, EventArgs e)
        {
            if (mSalesTable.SelectedCells.Count > 0)
            {
                IList<int> indexs = GetSelectedRows();

                // Turning off user-added rows removes the new-row placeholder, so a selection
                // inside it is skipped.
                mSalesTable.AllowUserToAddRows = false;
                for (int i = indexs.Count - 1; i >= 0; i--)
                {
                    if (indexs[i] < mSalesTable.RowCount)
                    {
                        mSalesTable.Rows.RemoveAt(indexs[i]);
                    }
                }
                mSalesTable.AllowUserToAddRows = true;
            }
        }

        /// <summary>
        /// Hands the filled-in rows among the selection to CopyExpensesEvent.
        /// </summary>
        private void mCopyExpensesBtn_Click(object sender, EventArgs e)
        {
            List<SalesItemInfo> items = new List<SalesItemInfo>();
            foreach (int row in GetSelectedRows())
            {
                if (DoUseRow(row))
                    items.Add(ReadRow(row));
            }
            if (items.Count > 0 && mCopyCallback != null)
            {
                mCopyCallback(this, items);
                setStatus(items.Count + " item(s) copied to the expenses");
            }
        }
        #endregion
    }
}
