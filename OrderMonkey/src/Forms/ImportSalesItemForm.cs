/*
 * Runs a two-tab wizard that imports sales items from a CSV file. On the first tab the user picks
 * a path, and Next opens it with CSVReader. It then builds a mapping grid with Description, Price
 * and one row per custom field, and auto-assigns CSV columns whose headers contain matching words;
 * every unmatched column goes to the found list. Add and Remove move ColumnHeading objects between
 * that list and the grid. Finish checks the required rows, may clear existing items, and calls
 * doImport, which parses each row, splits new items from existing ones and passes the new ones to
 * addSalesItems. mFinished blocks closing until the completion callback, which reaches the UI
 * thread via Invoke, or an error resets it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using OrderMonkey.Database;
using OrderMonkey.Database.Structures;
using OrderMonkey.Util;

namespace OrderMonkey.Forms
{
    /// <summary>
    /// A form allowing import of sales item from a CSV (comma delimited, Excel) file
    /// </summary>
    public partial class ImportSalesItemForm : Form
    {
        /// <summary>
        /// Fixed grid rows: Description is always row 0 and Price row 1, and custom fields start at
        /// row 2.
        /// </summary>
        private const int ROW_DESCRIPTION = 0;
        private const int ROW_PRICE = 1;
        /// <summary>
        /// These upper-case words are substrings matched against upper-cased CSV headers, and also
        /// keys of createMap in doImport.
        /// </summary>
        private const string COLUMN_DESCRIPTION = "DESCRIPTION";
        private const string COLUMN_PRICE = "PRICE";

        /// <summary>
        /// A class consisting of the name and Index of the column
        /// </summary>
        public class ColumnHeading
        {
            /// <summary>
            /// Index is the zero-based CSV column handed to CSVReader.GetCell; ToString returns
            /// Name, which is the text the list box and grid cells display.
            /// </summary>
            public string Name;
            public int Index;
            public ColumnHeading(string name, int index)
            {
                Name = name;
                Index = index;
            }
            public override string ToString()
            {
                return Name;
            }
        }
        /// <summary>
        /// Loaded once in the constructor; its order decides the grid rows, so the first custom
        /// field sits on row 2, the next on row 3, and so on.
        /// </summary>
        private List<ItemFieldComplexInfo> mCustomFields;
        /// <summary>
        /// Grid row index to custom field, used when matching CSV headers against field names.
        /// </summary>
        private Dictionary<int, ItemFieldComplexInfo> mCustomRows;
        /// <summary>
        /// Custom field ID to field, used by doImport to pick the parse rule from the field's type
        /// name.
        /// </summary>
        private Dictionary< int, ItemFieldComplexInfo> mCustomFieldLookup;
        /// <summary>
        /// Set by Next on the first tab; reset to null when opening or mapping fails.
        /// </summary>
        private CSVReader mReader;
        private int mNumCreated;
        /// <summary>
        /// Counts items whose matching record already exists; reset at the start of each import.
        /// </summary>
        private int mNumUnchanged;
        /// <summary>
        /// False only while an import runs; FormClosing cancels every close attempt in that state.
        /// </summary>
        private bool mFinished;
        /// <summary>
        /// Cursor saved before the wait cursor is shown, restored when the import ends or fails.
        /// </summary>
        private Cursor mOldCursor;
        /// <summary>
        /// Constructor
        /// </summary>
        public ImportSalesItemForm()
        {
            InitializeComponent();
            mTabControl1.Location = new Point(
                mTabControl1.Location.X, 
                mTabControl1.Location.Y - 30);
            mTabControl1.SelectedIndex = 0;
            mNextBtn.Enabled = false;
            mPathTxt.Select();
            // Fetched once per form, so each pass through Next rebuilds the grid from the same
            // list.
            mCustomFields = DatabaseManager.Instance.DBInstance.getFieldComplexData();
            mCustomFieldLookup = new Dictionary<int,ItemFieldComplexInfo>();
            mCustomRows = new Dictionary<int, ItemFieldComplexInfo>();
            mNumCreated = 0;
            mNumUnchanged = 0;
            // Starts true so the form can be closed normally before any import begins.
            mFinished = true;
        }

        /// <summary>
        /// Open a dialog to choose a file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mBrowseBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "CSV Files|*.csv|All Files|*.*";
            dialog.Title = "Select CSV file";
            DialogResult res = dialog.ShowDialog();
            if (res == DialogResult.OK)
            {
                // Setting Text also raises mPathTxt_TextChanged, which enables Next for any
                // non-empty path.
                mPathTxt.Text = dialog.FileName;
                mNextBtn.Enabled = true;
                mNextBtn.Select();
            }
            else
            {
                mNextBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the Next button enabled if all required fields are assigned
        /// Sets Add button enabled if an unassigned column heading is selected and a column is selected
        /// Sets Remove button enabled if an assigned column heading is selected
        /// </summary>
        private void SetSensitivities()
        {
            // Add needs a found-list selection and an empty imported cell in the row of the first
            // selected grid cell; only that first cell's row is checked.
            if (mFoundList.SelectedItem != null
                && mItemsTable.SelectedCells != null
                && mItemsTable.SelectedCells.Count > 0
                && mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value == null)
            {
                mAddBtn.Enabled = true;
            }
            else
            {
                mAddBtn.Enabled = false;
            }

            if (mItemsTable.SelectedCells != null
                && mItemsTable.SelectedCells.Count > 0
                && mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value != null)
            {
                mRemoveButton.Enabled = true;
            }
            else
            {
                mRemoveButton.Enabled = false;
            }

            // AllColumnsMapped also writes the status bar message shown when a required row is
            // empty.
            mNextBtn.Enabled = AllColumnsMapped();
        }

        private bool AllColumnsMapped()
        {
            // Clearing first lets a stale warning disappear once both Description and Price are
            // mapped.
            mStatusBar.Text = "";
            bool columnsMapped = true;
            // Only rows 0 and 1 can fail the check; unmapped custom rows are allowed, and an empty
            // grid returns true.
            for (int i = 0; i < mItemsTable.RowCount; i++)
            {
                if (mItemsTable[mCSVColumn.Index, i].Value == null)
                {
                    if (i == ROW_DESCRIPTION || i == ROW_PRICE)
                    {
                        columnsMapped = false;

                        mStatusBar.Text = "Description and Price are required.";
                        break;
                    }
                }
            }
            return columnsMapped;
        }

        private void mPathTxt_TextChanged(object sender, EventArgs e)
        {
            // Whether the file can actually be read is only found out when Next constructs the
            // CSVReader.
            mNextBtn.Enabled = !string.IsNullOrEmpty(mPathTxt.Text);
        }

        private void mCancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Serves as Next on the first tab and as Finish on the second; the button text is switched
        /// accordingly.
        /// </summary>
        private void mNextBtn_Click(object sender, EventArgs e)
        {
            // browse to map
            if (mTabControl1.SelectedIndex == 0)
            {
                // attempt creation of CSVReader, which will determine if file is bogus.
                try
                {
                    mReader = new CSVReader(mPathTxt.Text);

                    // clear "mapped" list, and columns
                    mItemsTable.Rows.Clear();
                    mFoundList.Items.Clear();
                    // Rows.Add with a count appends that many blank rows: with 3 custom fields
                    // that is 5 rows, the custom ones at 2, 3 and 4.
                    mItemsTable.Rows.Add(2 + mCustomFields.Count);
                    mItemsTable[mDBColumn.Index, ROW_DESCRIPTION].Value = "Description";
                    mItemsTable[mDBColumn.Index, ROW_PRICE].Value = "Price";
                    // Cleared because Next can run again after returning to the first tab, and
                    // Dictionary.Add would throw on keys left from the previous pass.
                    mCustomRows.Clear();
                    mCustomFieldLookup.Clear();
                    int i = 2;
                    foreach (ItemFieldComplexInfo field in mCustomFields)
                    {
                        mCustomFieldLookup.Add(field.FieldInfo.ID, field);
                        mItemsTable[mDBColumn.Index, i].Value = field.FieldInfo.Name;
                        // The field ID in the hidden column is what doImport reads back to key
                        // customFieldsFoundMap.
                        mItemsTable[mItemsTableIdColumn.Index, i].Value = field.FieldInfo.ID;
                        mCustomRows.Add(i, field);
                        i++;
                    }

                    // select second tab
                    mTabControl1.SelectedIndex = 1;

                    // list found column names
                    List<string> cols = mReader.GetColumnNames();

                    // add all found columns into list
                    for (int col = 0; col < mReader.NumColumns; col++)
                    {
                        // Fallback name for a column without a usable header: the third column
                        // becomes "Column3" with Index 2.
                        ColumnHeading columnHeading = new ColumnHeading("Column" + (col + 1), col);
                        // The header list can be shorter than NumColumns, so the name is only
                        // taken where one exists and is non-empty.
                        if (col < cols.Count && !string.IsNullOrEmpty(cols[col]))
                        {
                            columnHeading.Name = cols[col];
                        }

                        // if a column is found that is required, map it in the right spot
                        bool found = false;
                        // Check table cell instead of member list in case column header has been cleared.
                        if (mItemsTable[0, ROW_DESCRIPTION].Value == null || string.IsNullOrEmpty(mItemsTable[0, ROW_DESCRIPTION].Value.ToString()))
                        {
                            // Description is filled only while still empty, so the first header
                            // containing DESCRIPTION or NAME wins.
                            if (cols[col].ToUpper().Contains(COLUMN_DESCRIPTION) // common CSVReader exports
                            || cols[col].ToUpper().Contains("NAME"))
                            {
                                mItemsTable[0, ROW_DESCRIPTION].Value = columnHeading;
                                found = true;
                            }
                        }
                        // Price is tried only if this column did not already fill Description; the
                        // first header containing PRICE or MSRP wins.
                        if (!found && (mItemsTable[0, ROW_PRICE].Value == null || string.IsNullOrEmpty(mItemsTable[0, ROW_PRICE].Value.ToString())))
                        {
                            if (cols[col].ToUpper().Contains(COLUMN_PRICE) // common CSVReader exports
                                || cols[col].ToUpper().Contains("MSRP"))
                            {
                                mItemsTable[0, ROW_PRICE].Value = columnHeading;
                                found = true;
                            }
                        }

                        // A header matches a custom field when it contains the field name,
                        // ignoring case; only the first matching row in the dictionary's order
                        // receives it.
                        foreach (int customFieldRow in mCustomRows.Keys)
                        {
                            if (cols[col].ToUpper().Contains(mCustomRows[customFieldRow].FieldInfo.Name.ToUpper()))
                            {
                                mItemsTable[0, customFieldRow].Value = columnHeading;
                                found = true;
                                break;
                            }
                        }

                        // Otherwise add the column to the found list
                        if (!found)
                        {
                            // Only columns nothing claimed are offered for manual assignment.
                            mFoundList.Items.Add(columnHeading);
                        }
                    }

                    // Refreshes the buttons and status text to reflect the automatic mapping.
                    SetSensitivities();
                    mNextBtn.Text = "&Finish";
                }
                catch
                {
                    // Any exception from opening or mapping lands here and returns the wizard to
                    // the first tab.
                    MessageBox.Show("An error has occurred.");
                    mTabControl1.SelectedIndex = 0;
                    mNextBtn.Text = "&Next";
                    mReader = null;
                }
            }
            else
            {
                // Both required rows must still be mapped, since Remove can empty them after the
                // automatic mapping.
                if (AllColumnsMapped())
                {
                    // show error
                    if (mFoundList.Items.Count > 0)
                    {
                        DialogResult result = MessageBox.Show("You have 1 or more unassigned columns.  Do you want to continue?",
                                                              "Confirm unassigned columns",
                                                              MessageBoxButtons.YesNo,
                                                              MessageBoxIcon.Exclamation,
                                                              MessageBoxDefaultButton.Button2);
                        if (result == DialogResult.No)
                        {
                            return;
                        }
                    }

                    // Ask to clear old items.
                    DialogResult clearResult = MessageBox.Show("Do you want to clear your old items?  If you choose no, duplicates may occur.",
                                                               "Clear sales items",
                                                               MessageBoxButtons.YesNo,
                                                               MessageBoxIcon.Question,
                                                               MessageBoxDefaultButton.Button2);
                    // Clearing happens before any row is read, so it stays in effect even if the
                    // import later fails.
                    if (clearResult == DialogResult.Yes)
                        DatabaseManager.Instance.DBInstance.clearSalesItems();

                    // From here closing is blocked until createdFinished or the error path sets
                    // this back to true.
                    mFinished = false;
                    doImport();
                }
                else
                {
                    // mFinished is still true on this path, so Close is not cancelled.
                    MessageBox.Show("All required columns must be assigned.  Please re-open this importer.");
                    Close();
                }
            }
        }

        /// <summary>
        /// Reads every data row into a SalesItemInfo, looks each one up in the database, queues new
        /// items for addSalesItems and marks existing ones as not outdated.
        /// </summary>
        private void doImport()
        {
            int rowFirst = 0;
            // With the header box checked, reader row 0 holds column names and data starts at row
            // 1.
            if (mHeadersChk.Checked)
            {
                rowFirst = 1;
            }

            // load descript/returns index of column we use for this database search column
            Dictionary<string, int> createMap = new Dictionary<string, int>();
            if (!IsCellEmpty(mItemsTable[mCSVColumn.Index, ROW_DESCRIPTION]))
            {
                createMap.Add(COLUMN_DESCRIPTION, ((ColumnHeading)mItemsTable[mCSVColumn.Index, ROW_DESCRIPTION].Value).Index);
            }
            if (!IsCellEmpty(mItemsTable[mCSVColumn.Index, ROW_PRICE]))
            {
                createMap.Add(COLUMN_PRICE, ((ColumnHeading)mItemsTable[mCSVColumn.Index, ROW_PRICE].Value).Index);
            }

            Dictionary<int, int> customFieldsFoundMap = new Dictionary<int, int>();
            int i;
            for (i= ROW_PRICE + 1; i < mItemsTable.RowCount; i++)
            {
                if (!IsCellEmpty(mItemsTable[mCSVColumn.Index, i]))
                {
                    // Maps custom field ID, unboxed from the hidden column, to the zero-based CSV
                    // column that feeds it.
                    customFieldsFoundMap.Add(((int)mItemsTable[mItemsTableIdColumn.Index, i].Value), ((ColumnHeading)mItemsTable[mCSVColumn.Index, i].Value).Index);
                }
            }
            mNumCreated = 0;
            mNumUnchanged = 0;

            List<SalesItemInfo> importMembers = new List<SalesItemInfo>();
            List<int> modifyTheseMembers = new List<int>();
            mOldCursor = Cursor.Current;
            try
            {
                // Disabling the form blocks input during the import; createdFinished or the catch
                // re-enables it.
                Enabled = false;
                Cursor.Current = Cursors.WaitCursor;

                // The bar steps once per parsed row here and again per created item in
                // createdStep; PerformStep stops at Maximum, so it can fill before creation ends.
                mProgressBar.Maximum = mReader.NumRows;
                mProgressBar.Minimum = 0;
                mProgressBar.Step = 1;
                mProgressBar.Visible = true;

                for (; rowFirst < mReader.NumRows; rowFirst++)
                {
                    bool shouldAdd = true;
                    OrderMonkey.Database.Structures.SalesItemInfo item = new OrderMonkey.Database.Structures.SalesItemInfo();

                    if (createMap.ContainsKey(COLUMN_DESCRIPTION))
                    {
                        item.Description = mReader.GetCell(rowFirst, createMap[COLUMN_DESCRIPTION]);
                        // Longer descriptions are cut to the limit, so a 130-character cell keeps
                        // its first 100 characters.
                        if (item.Description.Length > SalesItemInfo.DESCRIPTION_LENGTH)
                        {
                            item.Description = item.Description.Substring(0, SalesItemInfo.DESCRIPTION_LENGTH);
                        }
                    }
                    if (createMap.ContainsKey(COLUMN_PRICE))
                    {
                        try
                        {
                            string price = mReader.GetCell(rowFirst, createMap[COLUMN_PRICE]);
                            // A leading dollar sign is dropped, so "$12.50" gives 12.50; an empty
                            // cell throws on price[0], and that or any unparsable text yields 0
                            // through the catch.
                            if (price[0] == '$')
                            {
                                price = price.Substring(1);
                            }
                            item.Price = decimal.Parse(price);
                        }
                        catch
                        {
                            item.Price = 0;
                        }
                    }
                    // The Taxable value comes from one checkbox and applies to every imported
                    // item.
                    item.Taxable = mTaxable.Checked;

                    Dictionary<int, object> customFieldsFound = new Dictionary<int,object>();
                    foreach (int fieldId in customFieldsFoundMap.Keys)
                    {
                        if (mCustomFieldLookup.ContainsKey(fieldId))
                        { 
                            ItemFieldComplexInfo fieldInfo = mCustomFieldLookup[fieldId];
                            object value = null;
                            string cell = mReader.GetCell(rowFirst, customFieldsFoundMap[fieldId]);
                            if (fieldInfo.TypeInfo.TypeName.Equals(ItemFieldTypeInfo.TYPE_BOOL))
                            {
                                // Only FALSE, NO or 0, in any case, count as false: "no" gives
                                // false, while "maybe" or an empty cell give true.
                                value = (!(cell.ToUpper().Equals("FALSE") || cell.ToUpper().Equals("NO") || cell.ToUpper().Equals("0")));
                            }
                            else if (fieldInfo.TypeInfo.TypeName.Equals(ItemFieldTypeInfo.TYPE_FLOAT))
                            {
                                try
                                {
                                    value = decimal.Parse(cell);
                                }
                                catch
                                {
                                    // A cell that decimal.Parse rejects, including an empty one,
                                    // stores 0.
                                    value = 0;
                                }
                            }
                            else if (fieldInfo.TypeInfo.TypeName.Equals(ItemFieldTypeInfo.TYPE_INT))
                            {
                                try
                                {
                                    value = int.Parse(cell);
                                }
                                catch
                                {
                                    value = 0;
                                }
                            }
                            else if (
                                fieldInfo.TypeInfo.TypeName.Equals(ItemFieldTypeInfo.TYPE_LIST)
                                || fieldInfo.TypeInfo.TypeName.Equals(ItemFieldTypeInfo.TYPE_STRING))
                            {
                                // List and string fields share the 200-character cut, so a
                                // 250-character cell keeps its first 200.
                                if (cell.Length > SalesItemInfo.CUSTOM_STR_FIELD_LENGTH)
                                {
                                    cell = cell.Substring(0, SalesItemInfo.CUSTOM_STR_FIELD_LENGTH);
                                }
                                value = cell;
                            }

                            // A type name matching none of the five types leaves value null, and
                            // the field is omitted from the item.
                            if (value != null)
                            {
                                customFieldsFound.Add(fieldId, value);
                            }
                        }
                    }
                    item.CustomFields = customFieldsFound;

                    if (shouldAdd)
                    {
                        // getSalesItem returns -1 when no matching record exists; any other result
                        // is the existing item's ID, which is kept for the outdated update instead
                        // of inserting a duplicate.
                        int existsID = DatabaseManager.Instance.DBInstance.getSalesItem(item);

                        if (existsID != -1)
                        {
                            modifyTheseMembers.Add(existsID);
                            // Counted here, since createdFinished may show the summary before
                            // addSalesItems returns.
                            ++mNumUnchanged;
                        }
                        else
                        {
                            importMembers.Add(item);
                        }
                    }
                    mProgressBar.PerformStep();
                }

                // The form is passed as the state object, so the static callbacks receive it back
                // and forward to the instance methods.
                DatabaseManager.Instance.DBInstance.addSalesItems(importMembers,
                                                                  false, 
                                                                  new DatabaseAccessor.StepComplete(CreatedStep), 
                                                                  new DatabaseAccessor.AllComplete(CreatedFinished), 
                                                                  this);

                // Existing matches are set not outdated once the new items have been handed over.
                foreach (int existMemberId in modifyTheseMembers)
                {
                    DatabaseManager.Instance.DBInstance.setSalesItemOutdated(existMemberId, false);
                }
            }
            catch (Exception ex)
            {
                // The reported row is computed from the counters; for example 4 existing items and
                // 0 created give row 5.
                MessageBox.Show("Error occured on row " + (mNumCreated + mNumUnchanged + 1) + ": " + ex.Message + ".  Some items may not have been imported");
                // Resetting mFinished first is required, otherwise FormClosing would cancel the
                // Close below.
                mFinished = true;
                // Mono ignores Close on a disabled form.
                Enabled = true;
                Cursor = mOldCursor;
                Close();
            }
        }

        /// <summary>
        /// Static entry point for the step callback; an object of any other type is ignored.
        /// </summary>
        public static void CreatedStep(object obj, int numCreated) 
        {
            if (obj is ImportSalesItemForm)
            {
                ((ImportSalesItemForm)obj).createdStep(numCreated);
            }
        }
        private void createdStep(int numCreated)
        {
            // Invoke runs the update on the UI thread and waits for it; the count is assigned, not
            // added, so each call replaces the previous value.
            Invoke(new MethodInvoker(delegate() { mProgressBar.PerformStep(); mNumCreated = numCreated; }));
        }
        public static void CreatedFinished(object obj)
        {
            if (obj is ImportSalesItemForm)
            {
                ((ImportSalesItemForm)obj).createdFinished();
            }
        }
        /// <summary>
        /// Ends the import on the UI thread, shows the created and existing counts, restores the
        /// cursor and closes the form.
        /// </summary>
        private void createdFinished() 
        {
            Invoke(new MethodInvoker(delegate () { 
                // Set before Close so FormClosing lets the close through.
                mFinished = true; 
                // Mono ignores Close on a disabled form.
                Enabled = true;
                MessageBox.Show(mNumCreated + " sales items created, " + mNumUnchanged + " already exist.", 
                    "Result summary", MessageBoxButtons.OK);
                Cursor =  mOldCursor;
                Close();
            }));
        }
        /// <summary>
        /// A cell counts as empty when its value is null or displays as empty text; for a
        /// ColumnHeading that text is its Name.
        /// </summary>
        public static bool IsCellEmpty(DataGridViewCell cell)
        {
            return cell.Value == null || string.IsNullOrEmpty(cell.Value.ToString());
        }

        private void mItemsTable_SelectionChanged(object sender, EventArgs e)
        {
            SetSensitivities();
        }

        /// <summary>
        /// Returns the selected row's heading to the found list and empties the cell; on
        /// Description or Price this disables Finish until it is reassigned.
        /// </summary>
        private void mRemoveButton_Click(object sender, EventArgs e)
        {
            if (mItemsTable.SelectedCells != null
                && mItemsTable.SelectedCells.Count > 0
                && mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value != null)
            {
                mFoundList.Items.Add(mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value);
                mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value = null;
            }
            SetSensitivities();
        }

        /// <summary>
        /// Moves the selected heading into the selected empty row; clearing the list selection
        /// disables Add until another column is picked.
        /// </summary>
        private void mAddBtn_Click(object sender, EventArgs e)
        {
            if (mFoundList.SelectedItem != null
                && mItemsTable.SelectedCells != null
                && mItemsTable.SelectedCells.Count > 0
                && mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value == null)
            {
                mItemsTable[mCSVColumn.Index, mItemsTable.SelectedCells[0].RowIndex].Value = mFoundList.SelectedItem;
                mFoundList.Items.Remove(mFoundList.SelectedItem);
                mFoundList.ClearSelected();
            }

            SetSensitivities();
        }

        private void mFoundList_SelectedValueChanged(object sender, EventArgs e)
        {
            SetSensitivities();
        }

        /// <summary>
        /// Covers the Cancel button, the window close box and the form's own Close calls alike
        /// while an import is running.
        /// </summary>
        private void ImportSalesItemForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!mFinished)
            {
                e.Cancel = true;
            }
        }
    }
}
