/*
 * Runs a two-page wizard that imports customers from a CSV file. On the first page the user picks
 * a path. Next reads the file with CSVReader and fills a 15-row grid that pairs each customer
 * property with a CSV column guessed from its header, and leaves unmatched columns in a list the
 * user can move into empty rows. Finish turns each data row into a CustomerInfo, matches it by
 * customer ID against the stored customers (none if the user chose to clear them), and splits the
 * results into insert and update lists. A worker thread applies those lists, and its callbacks
 * marshal progress and the final summary back to the UI thread, while mFinished blocks closing
 * until createdComplete.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using OrderMonkey.Database;
using OrderMonkey.Database.Structures;
using OrderMonkey.Util;

namespace OrderMonkey.Forms
{
	public class ImportCustomerForm : System.Windows.Forms.Form
    {
        #region consts
        /// <summary>
        /// Row indexes in mItemsTable, one per customer property. The grid is built with exactly 15
        /// rows, so these run 0 to 14 and must stay in step with that count and with the names
        /// written into column 1.
        /// </summary>
        const int ROW_ID = 0;
        const int ROW_CONTACTNAME_FIRST = 1;
        const int ROW_CONTACTNAME_LAST = 2;
        const int ROW_COMPANY = 3;
        const int ROW_ADDRESS1 = 4;
        const int ROW_ADDRESS2 = 5;
        const int ROW_CITY = 6;
        const int ROW_STATE = 7;
        const int ROW_ZIP = 8;
        const int ROW_COUNTY = 9;
        const int ROW_COUNTRY = 10;
        const int ROW_AREACODE = 11;
        const int ROW_PHONE = 12;
        const int ROW_FAX = 13;
        const int ROW_EMAIL = 14;

        /// <summary>
        /// Keys of the columnIndexes dictionary built on Finish. CITY, STATE, ZIP, COUNTY, COUNTRY,
        /// PHONE and EMAIL are also used as upper-case substrings when guessing which header fits
        /// which property.
        /// </summary>
        const string COLUMN_ID = "CUSTOMER_ID";
        const string COLUMN_CONTACTNAME_FIRST = "GARBAGE";
        const string COLUMN_CONTACTNAME_LAST = "SALESCONTACT";
        const string COLUMN_COMPANY = "COMPANYNAME";
        const string COLUMN_ADDRESS1 = "ADDRESS1";
        const string COLUMN_ADDRESS2 = "ADDRESS2";
        const string COLUMN_CITY = "CITY";
        const string COLUMN_STATE = "STATE";
        const string COLUMN_ZIP = "ZIP";
        const string COLUMN_COUNTY = "COUNTY";
        const string COLUMN_COUNTRY = "COUNTRY";
        const string COLUMN_AREACODE = "AREA_CODE";
        const string COLUMN_PHONE = "PHONE";
        const string COLUMN_FAX = "FAX1";
        const string COLUMN_EMAIL = "EMAIL";
		#endregion

        /// <summary>
        /// Created by the first Next and set back to null if building the mapping fails; Finish
        /// reads every data row from it.
        /// </summary>
        CSVReader mReader;
		/// <summary>
		/// Totals for the summary box. mNumCreated is overwritten with the running count that the
		/// AddCustomers step callback reports, while mNumModified is incremented on the worker
		/// thread for each update.
		/// </summary>
		int mNumCreated;
        int mNumModified;
        /// <summary>
        /// While false, ImportCustomerForm_FormClosing cancels every close. It starts true, is set
        /// false when an import begins, and is set true again in createdComplete or when preparing
        /// the import fails.
        /// </summary>
        bool mFinished;
        /// <summary>
        /// Cursor saved just before the import starts; createdComplete assigns it back to the form.
        /// </summary>
        Cursor mOldCursor;

        /// <summary>
        /// Filled on the UI thread during Finish, then read by doImport on the worker thread once
        /// that thread has started.
        /// </summary>
        List<CustomerInfo> mCustomersToInsert;
        List<CustomerInfo> mCustomersToUpdate;

        /// <summary>
        /// mNumIgnored counts changed customers the user declined to update; mNumUnchanged counts
        /// rows whose stored customer already has equal details.
        /// </summary>
        int mNumIgnored;
        int mNumUnchanged;

		#region designer stuff
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl mTabControl1;
		private System.Windows.Forms.TabPage mBrowseTab;
		private System.Windows.Forms.CheckBox mHeadersChk;
		private System.Windows.Forms.TextBox mPathTxt;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button mBrowseBtn;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button mAddBtn;
		private System.Windows.Forms.Button mRemoveButton;
		private System.Windows.Forms.DataGridView mItemsTable;
		private System.Windows.Forms.DataGridViewTextBoxColumn mCSVColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn mDBColumn;
		private System.Windows.Forms.ListBox mFoundList;
		private System.Windows.Forms.ProgressBar mProgressBar;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.Button mCancelBtn;
		private System.Windows.Forms.Button mNextBtn;
		private System.Windows.Forms.StatusStrip mStatusBar;
		private System.Windows.Forms.ToolStripStatusLabel mStatusLabel;
		/// <summary>
		/// One CSV column: Name is the header text or a generated "ColumnN", and Index is the
		/// zero-based position passed to GetCell. Instances are stored as plain objects in grid
		/// cells and list items, and ToString supplies the displayed text.
		/// </summary>
		public class ColumnHeading
		{
			public string Name;
			public int Index;
			public ColumnHeading(string name,int index)
			{
				Name = name;
				Index = index;
			}
			public override string ToString()
			{
				return Name;
			}
		}

		#endregion
	
		/// <summary>
		/// Opens on the file page with Next disabled until a path is given. mFinished starts true
		/// so the form can be closed before any import. The tab control is placed 30 pixels above
		/// its designer position.
		/// </summary>
		public ImportCustomerForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();			           
			mTabControl1.Location = new System.Drawing.Point(mTabControl1.Location.X,
															 mTabControl1.Location.Y - 30);
			mTabControl1.SelectedIndex = 0;
            mNextBtn.Enabled = false;
            mPathTxt.Select();
			mNumCreated = 0;
            mNumModified = 0;
            mFinished = true;
            mStatusLabel.Text = "";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mTabControl1 = new System.Windows.Forms.TabControl();
			this.mBrowseTab = new System.Windows.Forms.TabPage();
			this.mHeadersChk = new System.Windows.Forms.CheckBox();
			this.mPathTxt = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.mBrowseBtn = new System.Windows.Forms.Button();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.mAddBtn = new System.Windows.Forms.Button();
			this.mRemoveButton = new System.Windows.Forms.Button();
			this.mItemsTable = new System.Windows.Forms.DataGridView();
			this.mCSVColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mDBColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mFoundList = new System.Windows.Forms.ListBox();
			this.mProgressBar = new System.Windows.Forms.ProgressBar();
			this.mCancelBtn = new System.Windows.Forms.Button();
			this.mNextBtn = new System.Windows.Forms.Button();
			this.mStatusBar = new System.Windows.Forms.StatusStrip();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.mTabControl1.SuspendLayout();
			this.mBrowseTab.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mItemsTable)).BeginInit();
			this.mStatusBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// mTabControl1
			// 
			this.mTabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.mTabControl1.Controls.Add(this.mBrowseTab);
			this.mTabControl1.Controls.Add(this.tabPage2);
			this.mTabControl1.Location = new System.Drawing.Point(3, 3);
			this.mTabControl1.Name = "mTabControl1";
			this.mTabControl1.SelectedIndex = 0;
			this.mTabControl1.Size = new System.Drawing.Size(484, 372);
			this.mTabControl1.TabIndex = 6;
			// 
			// mBrowseTab
			// 
			this.mBrowseTab.Controls.Add(this.mHeadersChk);
			this.mBrowseTab.Controls.Add(this.mPathTxt);
			this.mBrowseTab.Controls.Add(this.label1);
			this.mBrowseTab.Controls.Add(this.mBrowseBtn);
			this.mBrowseTab.Location = new System.Drawing.Point(4, 25);
			this.mBrowseTab.Name = "mBrowseTab";
			this.mBrowseTab.Padding = new System.Windows.Forms.Padding(3);
			this.mBrowseTab.Size = new System.Drawing.Size(476, 343);
			this.mBrowseTab.TabIndex = 0;
			this.mBrowseTab.Text = "tabPage1";
			this.mBrowseTab.UseVisualStyleBackColor = true;
			// 
			// mHeadersChk
			// 
			this.mHeadersChk.AutoSize = true;
			this.mHeadersChk.Checked = true;
			this.mHeadersChk.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mHeadersChk.Location = new System.Drawing.Point(52, 110);
			this.mHeadersChk.Name = "mHeadersChk";
			this.mHeadersChk.Size = new System.Drawing.Size(156, 17);
			this.mHeadersChk.TabIndex = 3;
			this.mHeadersChk.Text = "File contains column names";
			this.mHeadersChk.UseVisualStyleBackColor = true;
			// 
			// mPathTxt
			// 
			this.mPathTxt.Location = new System.Drawing.Point(52, 75);
			this.mPathTxt.Name = "mPathTxt";
			this.mPathTxt.Size = new System.Drawing.Size(237, 20);
			this.mPathTxt.TabIndex = 1;
			this.mPathTxt.TextChanged += new System.EventHandler(this.mPathTxt_TextChanged_1);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(22, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(253, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please select a Comma-delimited (CSV) File to import";
			// 
			// mBrowseBtn
			// 
			this.mBrowseBtn.Location = new System.Drawing.Point(295, 73);
			this.mBrowseBtn.Name = "mBrowseBtn";
			this.mBrowseBtn.Size = new System.Drawing.Size(75, 23);
			this.mBrowseBtn.TabIndex = 2;
			this.mBrowseBtn.Text = "B&rowse";
			this.mBrowseBtn.UseVisualStyleBackColor = true;
			this.mBrowseBtn.Click += new System.EventHandler(this.mBrowseBtn_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.label3);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.mAddBtn);
			this.tabPage2.Controls.Add(this.mRemoveButton);
			this.tabPage2.Controls.Add(this.mItemsTable);
			this.tabPage2.Controls.Add(this.mFoundList);
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(476, 343);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(4, 169);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(106, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "Column assignments:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(20, 39);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "Unused Columns:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(366, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "The columns found are listed below.   If incorrect, please modify accordingly.";
			// 
			// mAddBtn
			// 
			this.mAddBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mAddBtn.Location = new System.Drawing.Point(271, 140);
			this.mAddBtn.Name = "mAddBtn";
			this.mAddBtn.Size = new System.Drawing.Size(47, 23);
			this.mAddBtn.TabIndex = 4;
			this.mAddBtn.Text = "\\/";
			this.mAddBtn.UseVisualStyleBackColor = true;
			this.mAddBtn.Click += new System.EventHandler(this.mAddBtn_Click);
			// 
			// mRemoveButton
			// 
			this.mRemoveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mRemoveButton.Location = new System.Drawing.Point(218, 140);
			this.mRemoveButton.Name = "mRemoveButton";
			this.mRemoveButton.Size = new System.Drawing.Size(47, 23);
			this.mRemoveButton.TabIndex = 3;
			this.mRemoveButton.Text = "/\\";
			this.mRemoveButton.UseVisualStyleBackColor = true;
			this.mRemoveButton.Click += new System.EventHandler(this.mRemoveButton_Click);
			// 
			// mItemsTable
			// 
			this.mItemsTable.AllowUserToAddRows = false;
			this.mItemsTable.AllowUserToDeleteRows = false;
			this.mItemsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.mItemsTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mCSVColumn,
            this.mDBColumn});
			this.mItemsTable.Location = new System.Drawing.Point(116, 169);
			this.mItemsTable.Name = "mItemsTable";
			this.mItemsTable.ReadOnly = true;
			this.mItemsTable.Size = new System.Drawing.Size(294, 168);
			this.mItemsTable.TabIndex = 2;
			this.mItemsTable.SelectionChanged += new System.EventHandler(this.mItemsTable_SelectionChanged);
			// 
			// mCSVColumn
			// 
			this.mCSVColumn.HeaderText = "Imported Column";
			this.mCSVColumn.Name = "mCSVColumn";
			this.mCSVColumn.ReadOnly = true;
			this.mCSVColumn.Width = 125;
			// 
			// mDBColumn
			// 
			this.mDBColumn.HeaderText = "Customer Property";
			this.mDBColumn.Name = "mDBColumn";
			this.mDBColumn.ReadOnly = true;
			this.mDBColumn.Width = 125;
			// 
			// mFoundList
			// 
			this.mFoundList.FormattingEnabled = true;
			this.mFoundList.Location = new System.Drawing.Point(161, 39);
			this.mFoundList.Name = "mFoundList";
			this.mFoundList.Size = new System.Drawing.Size(206, 95);
			this.mFoundList.TabIndex = 1;
			this.mFoundList.SelectedValueChanged += new System.EventHandler(this.mFoundList_SelectedValueChanged);
			// 
			// mProgressBar
			// 
			this.mProgressBar.Location = new System.Drawing.Point(7, 381);
			this.mProgressBar.Name = "mProgressBar";
			this.mProgressBar.Size = new System.Drawing.Size(298, 23);
			this.mProgressBar.TabIndex = 10;
			this.mProgressBar.Visible = false;
			// 
			// mCancelBtn
			// 
			this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCancelBtn.Location = new System.Drawing.Point(327, 381);
			this.mCancelBtn.Name = "mCancelBtn";
			this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
			this.mCancelBtn.TabIndex = 9;
			this.mCancelBtn.Text = "C&ancel";
			this.mCancelBtn.UseVisualStyleBackColor = true;
			this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
			// 
			// mNextBtn
			// 
			this.mNextBtn.Location = new System.Drawing.Point(408, 381);
			this.mNextBtn.Name = "mNextBtn";
			this.mNextBtn.Size = new System.Drawing.Size(75, 23);
			this.mNextBtn.TabIndex = 8;
			this.mNextBtn.Text = "&Next";
			this.mNextBtn.UseVisualStyleBackColor = true;
			this.mNextBtn.Click += new System.EventHandler(this.mNextBtn_Click);
			// 
			// mStatusBar
			// 
			this.mStatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mStatusLabel});
			this.mStatusBar.Location = new System.Drawing.Point(0, 418);
			this.mStatusBar.Name = "mStatusBar";
			this.mStatusBar.Size = new System.Drawing.Size(504, 22);
			this.mStatusBar.TabIndex = 11;
			this.mStatusBar.Text = "statusStrip1";
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.HeaderText = "Imported Column";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Width = 125;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.HeaderText = "Customer Property";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.Width = 125;
			// 
			// mStatusLabel
			// 
			this.mStatusLabel.Name = "mStatusLabel";
			this.mStatusLabel.Size = new System.Drawing.Size(38, 17);
			this.mStatusLabel.Text = "status";
			// 
			// ImportCustomerForm
			// 
			this.AcceptButton = this.mNextBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.mCancelBtn;
			this.ClientSize = new System.Drawing.Size(504, 440);
			this.Controls.Add(this.mStatusBar);
			this.Controls.Add(this.mProgressBar);
			this.Controls.Add(this.mCancelBtn);
			this.Controls.Add(this.mNextBtn);
			this.Controls.Add(this.mTabControl1);
			this.Name = "ImportCustomerForm";
			this.Text = "Import Sales Contacts";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportCustomerForm_FormClosing);
			this.mTabControl1.ResumeLayout(false);
			this.mBrowseTab.ResumeLayout(false);
			this.mBrowseTab.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mItemsTable)).EndInit();
			this.mStatusBar.ResumeLayout(false);
			this.mStatusBar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// On OK the chosen path fills the text box and Next gets focus. On cancel Next is disabled
		/// even if a path was already typed.
		/// </summary>
		private void mBrowseBtn_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = "CSV Files|*.csv|All Files|*.*";
			fd.Title = "Select CSV file";
			DialogResult result = fd.ShowDialog();
			if(result == DialogResult.OK)
			{
				mPathTxt.Text = fd.FileName;
				mNextBtn.Enabled = true;
                mNextBtn.Select();
			}
            else
            {
                mNextBtn.Enabled = false;
            }
		}
		/// <summary>
		/// Add is enabled only when a list item is selected and the selected grid row has no CSV
		/// column yet. Remove is enabled only when that row has one. Only the row of the first
		/// selected cell counts. Next follows AllColumnsMapped.
		/// </summary>
		private void SetSensitivities()
		{
			if(mFoundList.SelectedItem != null  && 
				mItemsTable.SelectedCells != null && 
				mItemsTable.SelectedCells.Count > 0 &&
				mItemsTable[mCSVColumn.Index,mItemsTable.SelectedCells[0].RowIndex].Value == null)
			{
				mAddBtn.Enabled = true;
			}
			else
			{
				mAddBtn.Enabled = false;
			}
			if(mItemsTable.SelectedCells != null && 
				mItemsTable.SelectedCells.Count > 0 &&
				mItemsTable[mCSVColumn.Index,mItemsTable.SelectedCells[0].RowIndex].Value != null)
			{
				mRemoveButton.Enabled = true;
			}
			else
			{
				mRemoveButton.Enabled = false;
			}
            mNextBtn.Enabled = AllColumnsMapped();
        }
        private bool AllColumnsMapped()
        {
            mStatusLabel.Text = "";
            bool columnsMapped = true;
            for (int i = 0; i < mItemsTable.RowCount; i++)
            {
                if (mItemsTable[mCSVColumn.Index, i].Value == null &&
                    i == ROW_ADDRESS1)
                {
                    columnsMapped = false;
                    mStatusLabel.Text = "Address1 is required.";
                    break;
                }
            }
            return columnsMapped;
        }
		/// <summary>
		/// Enables Next only while the path box holds text.
		/// </summary>
		private void mPathTxt_TextChanged(object sender, System.EventArgs e)
		{
			mNextBtn.Enabled = !String.IsNullOrEmpty(mPathTxt.Text);
		}

		/// <summary>
		/// While an import runs, mFinished is false, so this Close is cancelled by
		/// ImportCustomerForm_FormClosing.
		/// </summary>
		private void mCancelBtn_Click(object sender, System.EventArgs e)
		{
            this.Close();
		}

		/// <summary>
		/// On the first page this builds the column mapping and moves to the second page. On the
		/// second page it prepares the rows and starts the import thread.
		/// </summary>
		private void mNextBtn_Click(object sender, System.EventArgs e)
		{
			if(mTabControl1.SelectedIndex == 0)
			{
				//build the working table
				try
				{
					// Any failure here or in the mapping below lands in the catch, which returns
					// to page one.
					mReader = new CSVReader(mPathTxt.Text);
					mItemsTable.Rows.Clear();
					mFoundList.Items.Clear();
					// Adds one empty row per ROW_ constant. Column 0 later holds a ColumnHeading
					// and column 1 holds the property name shown to the user.
					mItemsTable.Rows.Add(15);
					//assign names to the menu items
					//we could actually use reflection here to set them all to be the column names
					//of the customer table, but that seems more fragile.
					mItemsTable[1,ROW_ID].Value = "ID";
					mItemsTable[1,ROW_CONTACTNAME_FIRST].Value = "First Name";
					mItemsTable[1,ROW_CONTACTNAME_LAST].Value = "Last Name";
					mItemsTable[1,ROW_COMPANY].Value = "Company Name";
					mItemsTable[1,ROW_ADDRESS1].Value = "Address Line 1";
					mItemsTable[1,ROW_ADDRESS2].Value = "Address Line 2";
					mItemsTable[1,ROW_CITY].Value = "City";
					mItemsTable[1,ROW_STATE].Value = "State";
					mItemsTable[1,ROW_ZIP].Value = "Zip";
					mItemsTable[1,ROW_COUNTY].Value = "County";
					mItemsTable[1,ROW_COUNTRY].Value = "Country";
					mItemsTable[1,ROW_AREACODE].Value = "Area Code";
					mItemsTable[1,ROW_PHONE].Value = "Phone";
					mItemsTable[1,ROW_FAX].Value = "Fax";
					mItemsTable[1,ROW_EMAIL].Value = "Email";
					//build the list of found columns
					mTabControl1.SelectedIndex = 1;
					// Each column starts with a generated name, so the third column with no header
					// shows "Column3" with Index 2. A non-empty header text replaces that name.
					List<string>headers = mReader.GetColumnNames();
					for (int i = 0; i < mReader.NumColumns; i++)
					{
						//create the heading object
						ColumnHeading head = new ColumnHeading("Column" + (i+1),i);
						if(i < headers.Count && !String.IsNullOrEmpty(headers[i]))
						{
							head.Name = headers[i];
						}
						///now guess which menu the item matches;
						if(mItemsTable[0,ROW_ID].Value == null || 
							String.IsNullOrEmpty(mItemsTable[0,ROW_ID].Value.ToString()))
						{
							// For each header, the property tests run in this order, and the
							// header goes to the first property whose cell is still empty and
							// whose test matches. continue keeps it out of the unused list.
							// Because && binds before ||, this reads (ID and not MIDDLE) or NUMBER
							// or #. So "Middle Name" fails here only through the MIDDLE exclusion
							// and falls through to the last-name test.
							if(headers[i].ToUpper().Contains("ID") && 
								!headers[i].ToUpper().Contains("MIDDLE")||
								headers[i].ToUpper().Contains("NUMBER") ||
								headers[i].ToUpper().Contains("#") )
							{
								mItemsTable[0,ROW_ID].Value = head;//this is naughty, but boxing will actually work for us...
								continue;
							}
						}
						if(mItemsTable[0,ROW_CONTACTNAME_LAST].Value == null || 
							String.IsNullOrEmpty(mItemsTable[0,ROW_CONTACTNAME_LAST].Value.ToString()))
						{
							// Reads LAST or SURNAME or (NAME and not FIRST). Any header containing
							// NAME, such as "Company Name", is taken here while the last-name cell
							// is still empty, before the company test is reached.
							if( headers[i].ToUpper().Contains("LAST")||
								headers[i].ToUpper().Contains("SURNAME")||
								headers[i].ToUpper().Contains("NAME") && 
								!headers[i].ToUpper().Contains("FIRST"))
							{
								mItemsTable[0,ROW_CONTACTNAME_LAST].Value = head;//this is naughty, but boxing will actually work for us...
								continue;
							}
						}
						if(mItemsTable[0,ROW_CONTACTNAME_FIRST].Value == null || 
							String.IsNullOrEmpty(mItemsTable[0,ROW_CONTACTNAME_FIRST].Value.ToString()))
						{
							// FIRST or GIVEN; "First Name" skips the test above because of its
							// FIRST exclusion.
							if( headers[i].ToUpper().Contains("FIRST") ||
								headers[i].ToUpper().Contains("GIVEN"))
							{
								mItemsTable[0,ROW_CONTACTNAME_FIRST].Value = head;//this is naughty, but boxing will actually work for us...
								continue;
							}
						}
						if(mItemsTable[0,ROW_COMPANY].Value == null || 
							String.IsNullOrEmpty(mItemsTable[0,ROW_COMPANY].Value.ToString()))
						{
							if( headers[i].ToUpper().Contains("COMPANY") ||
								headers[i].ToUpper().Contains("ORGANIZATION"))
							{
								mItemsTable[0,ROW_COMPANY].Value = head;//this is naughty, but boxing will actually work for us...
								continue;
							}
						}
						if(mItemsTable[0,ROW_ADDRESS1].Value == null || 
							String.IsNullOrEmpty(mItemsTable[0,ROW_ADDRESS1].Value.ToString()))
						{
							// ADDRESS or STREET without a "2". "Address 2" therefore falls to the
							// next test, and any other header containing ADDRESS, such as "Email
							// Address", lands here if the cell is empty.
							if((headers[i].ToUpper().Contains("ADDRESS") && !headers[i].ToUpper().Contains("2"))||
								(headers[i].ToUpper().Contains("STREET") && !headers[i].ToUpper().Contains("2")))
							{
								mItemsTable[0,ROW_ADDRESS1].Value = head;//this is naughty, but boxing will actually work for us...
								continue;
							}
						}
						if(mItemsTable[0,ROW_ADDRESS2].Value == null || 
							String.IsNullOrEmpty(mItemsTable[0,ROW_ADDRESS2].Value.ToString()))
						{
							if((headers[i].ToUpper().Contains("ADDRESS") && headers[i].ToUpper().Contains("2"))
								|| (headers[i].ToUpper().Contains("STREET") && headers[i].ToUpper().Contains("2")))
							{
								mItemsTable[0,ROW_ADDRESS2].Value = head;//this is naughty, but boxing will actually work for us...
								continue;
							}
						}
						if(mItemsTable[0,ROW_CITY].Value == null || 
							String.IsNullOrEmpty(mItemsTable[0,ROW_CITY].Value.ToString()))
						{
							// Uses the dictionary key constant as the substring to look for.
							if(headers[i].ToUpper().Contains(COLUMN_CITY))
							{
								mItemsTable[0,ROW_CITY].Value = head;//this is naughty, but boxing will actually work for us...
								continue;
							}
						}
						if(mItemsTable[0,ROW_STATE].Value == null || 
							String.IsNullOrEmpty(mItemsTable[0,ROW_STATE].Value.ToString()))
						{
							if(headers[i].ToUpper().Contains(COLUMN_STATE))
							{
								mItemsTable[0,ROW_STATE].Value = head;//this is naughty, but boxing will actually work for us...
								continue;
							}
						}
						if(mItemsTable[0,ROW_ZIP].Value == null || 
							String.IsNullOrEmpty(mItemsTable[0,ROW_ZIP].Value.ToString()))
						{
							// ZIP, or POSTAL together with CODE, as in "Postal Code".
							if( headers[i].ToUpper().Contains(COLUMN_ZIP)||
								(headers[i].ToUpper().Contains("POSTAL") && 
								headers[i].ToUpper().Contains("CODE")))
							{
								mItemsTable[0,ROW_ZIP].Value = head;//this is naughty, but boxing will actually work for us...
								continue;
							}
						}
						if(mItemsTable[0,ROW_COUNTY].Value == null || 
							String.IsNullOrEmpty(mItemsTable[0,ROW_COUNTY].Value.ToString()))
						{
							if(headers[i].ToUpper().Contains(COLUMN_COUNTY))
							{
								mItemsTable[0,ROW_COUNTY].Value = head;//this is naughty, but boxing will actually work for us...
								continue;
							}
						}
						if(mItemsTable[0,ROW_COUNTRY].Value == null || 
							String.IsNullOrEmpty(mItemsTable[0,ROW_COUNTRY].Value.ToString()))
						{
							if(headers[i].ToUpper().Contains(COLUMN_COUNTRY) || 
								headers[i].ToUpper().Contains("NATION") )
							{
								mItemsTable[0,ROW_COUNTRY].Value = head;//this is naughty, but boxing will actually work for us...
								continue;
							}
						}
						if(mItemsTable[0,ROW_AREACODE].Value == null || 
							String.IsNullOrEmpty(mItemsTable[0,ROW_AREACODE].Value.ToString()))
						{
							// Any header containing AREA.
							if((headers[i].ToUpper().Contains("AREA")))
							{
								mItemsTable[0,ROW_AREACODE].Value = head;//this is naughty, but boxing will actually work for us...
								continue;
							}
						}
						if(mItemsTable[0,ROW_PHONE].Value == null || 
							String.IsNullOrEmpty(mItemsTable[0,ROW_PHONE].Value.ToString()))
						{
							// PHONE or MOBILE; a second phone-like header finds this cell full and
							// goes on to the later tests.
							if(headers[i].ToUpper().Contains(COLUMN_PHONE)||
								headers[i].ToUpper().Contains("MOBILE"))
							{
								mItemsTable[0,ROW_PHONE].Value = head;//this is naughty, but boxing will actually work for us...
								continue;
							}
						}
						if(mItemsTable[0,ROW_FAX].Value == null || 
							String.IsNullOrEmpty(mItemsTable[0,ROW_FAX].Value.ToString()))
						{
							if(headers[i].ToUpper().Contains("FAX"))
							{
								mItemsTable[0,ROW_FAX].Value = head;//this is naughty, but boxing will actually work for us...
								continue;
							}
						}
						if(mItemsTable[0,ROW_EMAIL].Value == null ||
							String.IsNullOrEmpty(mItemsTable[0,ROW_EMAIL].Value.ToString()))
						{
							if(headers[i].ToUpper().Contains(COLUMN_EMAIL)||
								headers[i].ToUpper().Contains("E-MAIL"))
							{
								mItemsTable[0,ROW_EMAIL].Value = head;//this is naughty, but boxing will actually work for us...
								continue;
							}
						}
						// Headers that matched nothing, or whose property was already taken, are
						// left for the user to assign by hand.
						mFoundList.Items.Add(head);
					}
					SetSensitivities();
					mNextBtn.Text = "&Finish";
				}
				catch(Exception ex)
				{
					// Returns to page one and drops the reader. The tab was switched before the
					// header loop, so this undoes that switch.
					MessageBox.Show("An error has occured: " + ex.Message);
					mTabControl1.SelectedIndex = 0;
					mNextBtn.Text = "&Next";
					mReader = null;
				}
			}
			else
			{
                if (AllColumnsMapped())
                {
                    // Columns still in the list are skipped; No is the default answer and cancels
                    // Finish.
                    if (mFoundList.Items.Count > 0)
                    {
                        DialogResult rs = MessageBox.Show("You have 1 or more unassigned columns.  Do you want to continue?",
                                         "Confirm unassigned columns",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Warning,
                                        MessageBoxDefaultButton.Button2);
                        if (rs == DialogResult.No)
                            return;
                    }
                    int startRow = 0;
                    // startRow is reused as the row counter of the loop below, so setting it to 1
                    // skips the header row.
                    if (mHeadersChk.Checked) startRow = 1;//skip the first row in the event that it is only headers...
                    // Yes means the stored customers are cleared after all rows are read; No is
                    // the default.
                    DialogResult result = MessageBox.Show("Do you want to clear your old customers?  If you choose no, duplicates may occur.",
                                        "Clear customers",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2);
                
                    // Only assigned properties get an entry. Each value is the Index of the
                    // ColumnHeading in that row, and the loop below reads a property only when its
                    // key is present.
                    Dictionary<string,int>columnIndexes = new Dictionary<string,int>();
                    if(!IsCellEmpty(mItemsTable[mCSVColumn.Index,ROW_ID]))
                        columnIndexes.Add(COLUMN_ID,((ColumnHeading)mItemsTable[mCSVColumn.Index,ROW_ID].Value).Index);
                    if(!IsCellEmpty(mItemsTable[mCSVColumn.Index,ROW_CONTACTNAME_FIRST]))
                        columnIndexes.Add(COLUMN_CONTACTNAME_FIRST,((ColumnHeading)mItemsTable[mCSVColumn.Index,ROW_CONTACTNAME_FIRST].Value).Index);
                    if(!IsCellEmpty(mItemsTable[mCSVColumn.Index,ROW_CONTACTNAME_LAST]))
                        columnIndexes.Add(COLUMN_CONTACTNAME_LAST,((ColumnHeading)mItemsTable[mCSVColumn.Index,ROW_CONTACTNAME_LAST].Value).Index);
                    if(!IsCellEmpty(mItemsTable[mCSVColumn.Index,ROW_COMPANY]))
                        columnIndexes.Add(COLUMN_COMPANY,((ColumnHeading)mItemsTable[mCSVColumn.Index,ROW_COMPANY].Value).Index);
                    if(!IsCellEmpty(mItemsTable[mCSVColumn.Index,ROW_ADDRESS1]))
                        columnIndexes.Add(COLUMN_ADDRESS1,((ColumnHeading)mItemsTable[mCSVColumn.Index,ROW_ADDRESS1].Value).Index);
                    if(!IsCellEmpty(mItemsTable[mCSVColumn.Index,ROW_ADDRESS2]))
                        columnIndexes.Add(COLUMN_ADDRESS2,((ColumnHeading)mItemsTable[mCSVColumn.Index,ROW_ADDRESS2].Value).Index);
                    if(!IsCellEmpty(mItemsTable[mCSVColumn.Index,ROW_CITY]))
                        columnIndexes.Add(COLUMN_CITY,((ColumnHeading)mItemsTable[mCSVColumn.Index,ROW_CITY].Value).Index);
                    if(!IsCellEmpty(mItemsTable[mCSVColumn.Index,ROW_STATE]))
                        columnIndexes.Add(COLUMN_STATE,((ColumnHeading)mItemsTable[mCSVColumn.Index,ROW_STATE].Value).Index);
                    if(!IsCellEmpty(mItemsTable[mCSVColumn.Index,ROW_ZIP]))
                        columnIndexes.Add(COLUMN_ZIP,((ColumnHeading)mItemsTable[mCSVColumn.Index,ROW_ZIP].Value).Index);
                    if(!IsCellEmpty(mItemsTable[mCSVColumn.Index,ROW_COUNTY]))
                        columnIndexes.Add(COLUMN_COUNTY,((ColumnHeading)mItemsTable[mCSVColumn.Index,ROW_COUNTY].Value).Index);
                    if(!IsCellEmpty(mItemsTable[mCSVColumn.Index,ROW_COUNTRY]))
                        columnIndexes.Add(COLUMN_COUNTRY,((ColumnHeading)mItemsTable[mCSVColumn.Index,ROW_COUNTRY].Value).Index);
                    if(!IsCellEmpty(mItemsTable[mCSVColumn.Index,ROW_AREACODE]))
                        columnIndexes.Add(COLUMN_AREACODE,((ColumnHeading)mItemsTable[mCSVColumn.Index,ROW_AREACODE].Value).Index);
                    if(!IsCellEmpty(mItemsTable[mCSVColumn.Index,ROW_PHONE]))
                        columnIndexes.Add(COLUMN_PHONE,((ColumnHeading)mItemsTable[mCSVColumn.Index,ROW_PHONE].Value).Index);
                    if(!IsCellEmpty(mItemsTable[mCSVColumn.Index,ROW_FAX]))
                        columnIndexes.Add(COLUMN_FAX,((ColumnHeading)mItemsTable[mCSVColumn.Index,ROW_FAX].Value).Index);
                    if(!IsCellEmpty(mItemsTable[mCSVColumn.Index,ROW_EMAIL]))
                        columnIndexes.Add(COLUMN_EMAIL,((ColumnHeading)mItemsTable[mCSVColumn.Index,ROW_EMAIL].Value).Index);
				
                
                    // Counters are reset for this run, and closing is blocked until
                    // createdComplete.
                    mFinished = false;
                    mNumCreated = 0;
                    mNumModified = 0;
                    mNumIgnored = 0;
                    mNumUnchanged = 0;
                    mOldCursor = Cursor.Current;
                    try
                    {
                        // The form stays disabled with a wait cursor until createdComplete
                        // re-enables it.
                        this.Enabled = false;
                        Cursor.Current = Cursors.WaitCursor;
                        // One step is taken for each update in doImport and for each AddCustomers
                        // step callback.
                        mProgressBar.Maximum = mReader.NumRows;
                        mProgressBar.Minimum = 0;
                        mProgressBar.Step = 1;
                        mProgressBar.Visible = true;
                        mCustomersToInsert = new List<CustomerInfo>();
                        mCustomersToUpdate = new List<CustomerInfo>();
                        //cache all the current customers, so we don't apply our queries to the DB
                        // Customers about to be cleared count as not stored.
                        List<CustomerInfo> storedCustomers = result == DialogResult.Yes ? new List<CustomerInfo>() :
                            DatabaseManager.Instance.DBInstance.getAllCustomers();
                        // YES_TO_ALL or NO_TO_ALL once given answers every later question.
                        MessageBoxPersistent.Persistent_Result answer = MessageBoxPersistent.Persistent_Result.NO;
                        // Each pass builds a CustomerInfo from one CSV row, passing every value
                        // through the matching truncate helper.
                        for (; startRow < mReader.NumRows; startRow++)
                        {
                            var newCustomer = new CustomerInfo();

                            // IDs are upper-cased before truncation, so matching against stored
                            // IDs below is exact on the upper-cased text.
                            if (columnIndexes.ContainsKey(COLUMN_ID))
                                newCustomer.CustomerID = CustomerInfo.truncateCustomerID(mReader.GetCell(startRow, columnIndexes[COLUMN_ID]).ToUpper());
                            // With a first-name column, SalesContact becomes "First Last". Without
                            // one, a comma flips the order: "Doe, Jane" has its comma at 3, the
                            // text after it trims to "Jane", and the result is "Jane Doe".
                            if (columnIndexes.ContainsKey(COLUMN_CONTACTNAME_LAST))
                            {
                                newCustomer.SalesContact = mReader.GetCell(startRow, columnIndexes[COLUMN_CONTACTNAME_LAST]);
                                if (columnIndexes.ContainsKey(COLUMN_CONTACTNAME_FIRST))
                                    newCustomer.SalesContact =
                                       mReader.GetCell(startRow, columnIndexes[COLUMN_CONTACTNAME_FIRST]) +
                                            " " + newCustomer.SalesContact;
                                else if (newCustomer.SalesContact.Contains(','))
                                    newCustomer.SalesContact = newCustomer.SalesContact.Substring(newCustomer.SalesContact.IndexOf(',') + 1).Trim()
                                        + " " + newCustomer.SalesContact.Substring(0, newCustomer.SalesContact.IndexOf(','));
                                newCustomer.SalesContact = CustomerInfo.truncateSalesContact(newCustomer.SalesContact);
                            }
                            if (columnIndexes.ContainsKey(COLUMN_COMPANY))
                                newCustomer.CompanyName = CustomerInfo.truncateCompanyName(mReader.GetCell(startRow, columnIndexes[COLUMN_COMPANY]));
                            if (columnIndexes.ContainsKey(COLUMN_ADDRESS1))
                                newCustomer.Address1 = CustomerInfo.truncateAddress(mReader.GetCell(startRow, columnIndexes[COLUMN_ADDRESS1]));
                            if (columnIndexes.ContainsKey(COLUMN_ADDRESS2))
                                newCustomer.Address2 = CustomerInfo.truncateAddress(mReader.GetCell(startRow, columnIndexes[COLUMN_ADDRESS2]));
                            if (columnIndexes.ContainsKey(COLUMN_CITY))
                                newCustomer.City = CustomerInfo.truncateCity(mReader.GetCell(startRow, columnIndexes[COLUMN_CITY]));
                            if (columnIndexes.ContainsKey(COLUMN_STATE))
                                newCustomer.State = CustomerInfo.truncateState(mReader.GetCell(startRow, columnIndexes[COLUMN_STATE]).ToUpper());
                            if (columnIndexes.ContainsKey(COLUMN_ZIP))
                                newCustomer.Zip = CustomerInfo.truncateZip(mReader.GetCell(startRow, columnIndexes[COLUMN_ZIP]));
                            if (columnIndexes.ContainsKey(COLUMN_COUNTY))
                                newCustomer.County = CustomerInfo.truncateCounty(mReader.GetCell(startRow, columnIndexes[COLUMN_COUNTY]));
                            if (columnIndexes.ContainsKey(COLUMN_COUNTRY))
                                newCustomer.Country = CustomerInfo.truncateCountry(mReader.GetCell(startRow, columnIndexes[COLUMN_COUNTRY]));
                            if (columnIndexes.ContainsKey(COLUMN_PHONE))
                            {
                                // A seven-character phone gets a dash after three characters:
                                // "5551234" becomes "555-1234". When an area code is mapped and
                                // the phone cell is not empty, the area code is wrapped in
                                // parentheses unless it already has "(" and is put in front with
                                // no space, giving "(555)555-1234".
                                newCustomer.Phone = mReader.GetCell(startRow, columnIndexes[COLUMN_PHONE]);
                                if (newCustomer.Phone.Length == 7)
                                    newCustomer.Phone = newCustomer.Phone.Insert(3, "-");
                                if ((columnIndexes.ContainsKey(COLUMN_AREACODE) && !String.IsNullOrEmpty(mReader.GetCell(startRow, columnIndexes[COLUMN_PHONE]))))
                                {
                                    string areaCode = mReader.GetCell(startRow, columnIndexes[COLUMN_AREACODE]);
                                    if (!areaCode.Contains('('))
                                        areaCode = "(" + areaCode + ")";
                                    newCustomer.Phone = areaCode + newCustomer.Phone;
                                }
                                newCustomer.Phone = CustomerInfo.truncatePhone(newCustomer.Phone);
                            }
                            if (columnIndexes.ContainsKey(COLUMN_FAX))
                                newCustomer.Fax1 = CustomerInfo.truncateFax1(mReader.GetCell(startRow, columnIndexes[COLUMN_FAX]));
                            if (columnIndexes.ContainsKey(COLUMN_EMAIL))
                            {
                                string email = mReader.GetCell(startRow, columnIndexes[COLUMN_EMAIL]);
                                int index = email.IndexOf(" SMTP ");
                                if (index >= 0)
                                    email = email.Substring(0, index);
                                newCustomer.Email = CustomerInfo.truncateEmail(email);
                            }
                            // A customer whose ID is stored already is updated (when the user
                            // agrees) or counted as unchanged, never inserted a second time.
                            CustomerInfo stored = storedCustomers.Find(c => newCustomer.CustomerID != "" && c.CustomerID == newCustomer.CustomerID);
                            // The Find lambda never matches an empty ID, so rows without an ID are
                            // always inserted.
                            if (stored == null)
                                mCustomersToInsert.Add(newCustomer);
                            else if (stored.EqualsIgnoreIDs(newCustomer))
                                mNumUnchanged++;
                            else
                            {
                                // The prompt is skipped once YES_TO_ALL or NO_TO_ALL has been
                                // chosen; the last answer then applies to every later changed
                                // customer.
                                if (answer != MessageBoxPersistent.Persistent_Result.YES_TO_ALL &&
                                    answer != MessageBoxPersistent.Persistent_Result.NO_TO_ALL)
                                    answer = MessageBoxPersistent.ShowDialog("Customer " + stored.CustomerID +
                                        " is already stored with other details.  Do you want to update it?", "Update customer", this);
                                // The stored record's Id is copied so that ModifyCustomer targets
                                // the existing row.
                                newCustomer.Id = stored.Id;
                                if (answer == MessageBoxPersistent.Persistent_Result.YES ||
                                    answer == MessageBoxPersistent.Persistent_Result.YES_TO_ALL)
                                    mCustomersToUpdate.Add(newCustomer);
                                else
                                    mNumIgnored++;
                            }
                        }
                        // The clear runs once every row is read, so a row that fails to read
                        // leaves the old customers in place.
                        if (result == DialogResult.Yes)
                            DatabaseManager.Instance.DBInstance.clearCustomers();
                        // The click handler returns at once while the form stays disabled; the
                        // thread reports back through CreatedStep and CreatedComplete.
                        Thread t = new Thread(doImport);
                        t.Start();
                        
                    }
                    catch (Exception ex)
                    {
                        // Any failure before the thread starts lands here, including reading a
                        // cell or loading the stored customers.
                        MessageBox.Show("Error occured: " + ex.Message + ".  Some items may not have been imported");
                        // No import runs, so the form is given back to the user and may close.
                        mFinished = true;
                        this.Enabled = true;
                    }
                }
                else
                {
                    // AllColumnsMapped is false here, and mFinished is still true, so the form
                    // closes.
                    MessageBox.Show("All required columns must be assigned.  Please re-open this importer.");
                    this.Close();
                }
			}
		}

        /// <summary>
        /// Runs on the worker thread. Updates are applied one by one with a progress step each.
        /// Inserts are then handed to AddCustomers, with this form passed as the object that the
        /// two static callbacks receive back.
        /// </summary>
        private void doImport()
        {
            try
            {
                // The updates run first, since CreatedComplete ends the import. This runs off the
                // UI thread, so controls are reached through Invoke.
                for (int i = 0; i < mCustomersToUpdate.Count; i++)
                {
                    DatabaseManager.Instance.DBInstance.ModifyCustomer(mCustomersToUpdate[i], true);
                    mNumModified++;
                    this.Invoke(new MethodInvoker(delegate() { mProgressBar.PerformStep(); }));
                }
                DatabaseManager.Instance.DBInstance.AddCustomers(mCustomersToInsert, false,
                                        new DatabaseAccessor.StepComplete(CreatedStep),
                                        new DatabaseAccessor.AllComplete(CreatedComplete), this);
            }
            catch (Exception ex)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    MessageBox.Show("Error occured: " + ex.Message + ".  Some items may not have been imported");
                }));
                // On failure the completion path still runs, re-enabling the form and setting
                // mFinished so that it can close.
                createdComplete();
            }
        }
		/// <summary>
		/// A cell counts as empty when it holds null or a value whose text is empty.
		/// </summary>
		public static bool IsCellEmpty(DataGridViewCell cell)
		{
			return (cell.Value == null || String.IsNullOrEmpty(cell.Value.ToString()));
		}

		/// <summary>
		/// Keeps the arrow buttons and Next in step with the selected row.
		/// </summary>
		private void mItemsTable_SelectionChanged(object sender, System.EventArgs e)
		{
			SetSensitivities();
		}

		/// <summary>
		/// Moves the selected row's ColumnHeading back into the unused list and empties the cell,
		/// making the row available for Add.
		/// </summary>
		private void mRemoveButton_Click(object sender, System.EventArgs e)
		{
			if(mItemsTable.SelectedCells != null && 
				mItemsTable.SelectedCells.Count > 0 &&
				mItemsTable[mCSVColumn.Index,mItemsTable.SelectedCells[0].RowIndex].Value != null)
			{
				mFoundList.Items.Add(mItemsTable[mCSVColumn.Index,mItemsTable.SelectedCells[0].RowIndex].Value);
				mItemsTable[mCSVColumn.Index,mItemsTable.SelectedCells[0].RowIndex].Value = null;
			}
			SetSensitivities();
		}

		/// <summary>
		/// Moves the selected list item into the selected row only when that row is empty, so a row
		/// holds at most one column. Clearing the list selection disables Add until a new item is
		/// picked.
		/// </summary>
		private void mAddBtn_Click(object sender, System.EventArgs e)
		{
			if(mFoundList.SelectedItem != null  && 
				mItemsTable.SelectedCells != null && 
				mItemsTable.SelectedCells.Count > 0 &&
				mItemsTable[mCSVColumn.Index,mItemsTable.SelectedCells[0].RowIndex].Value == null)
			{
				mItemsTable[mCSVColumn.Index,mItemsTable.SelectedCells[0].RowIndex].Value = mFoundList.SelectedItem;
				mFoundList.Items.Remove(mFoundList.SelectedItem);
				mFoundList.ClearSelected();
			}
			SetSensitivities();
		}

		/// <summary>
		/// Add depends on the list selection, so the buttons are recalculated.
		/// </summary>
		private void mFoundList_SelectedValueChanged(object sender, System.EventArgs e)
		{
			SetSensitivities();
		} 

		
                
		// There are two steps.  At the end of each step, obj is called on so that the Form
		// can do what it needs to do (update status).  At the end of all calls, then allDone
		// is called so the form can do what it needs to do to finish up (show a dialog with
		// number of items created.)
		public static void CreatedStep(Object obj, int numCreated)
		{
			// Forwards only when obj is an ImportCustomerForm, which doImport passes; any other
			// object is ignored.
			if (obj is ImportCustomerForm)
			{
				(obj as ImportCustomerForm).createdStep(numCreated);
			}
		}
		/// <summary>
		/// numCreated is assigned rather than added, so it has to be a running total; both
		/// statements run on the UI thread through Invoke.
		/// </summary>
		private void createdStep(int numCreated)
		{
			// update the status bar
            this.Invoke(new MethodInvoker(
                delegate()
                {
                    mProgressBar.PerformStep();
				    mNumCreated = numCreated;
                }));
		}

		/// <summary>
		/// Same forwarding as CreatedStep for the final callback.
		/// </summary>
		public static void CreatedComplete(Object obj)
		{
			if (obj is ImportCustomerForm)
			{
				(obj as ImportCustomerForm).createdComplete();
			}
		}
		/// <summary>
		/// Shows the summary and closes the form. mFinished is set before Close because
		/// ImportCustomerForm_FormClosing cancels any close while it is false.
		/// </summary>
		private void createdComplete()
		{
            // Invoke blocks the calling thread until the UI thread has finished this delegate,
            // including the modal summary box.
            this.Invoke(new MethodInvoker(
                delegate()
                {
                    mFinished = true;
                    // Mono ignores Close on a disabled form.
                    this.Enabled = true;
                    this.Cursor = mOldCursor;
                    // Show a dialog stating how many were created
                    MessageBox.Show(mNumCreated + " customers created, " + mNumModified + " updated, " +
                        mNumUnchanged + " unchanged, " + mNumIgnored + " not updated.", "Result summary",
                        MessageBoxButtons.OK);
                    this.Close();
                }));
		}

        /// <summary>
        /// This is the handler the designer wires to the path box. It enables Next on any change,
        /// even to empty text, leaving a bad path to fail in CSVReader on Next.
        /// </summary>
        private void mPathTxt_TextChanged_1(object sender, EventArgs e)
        {
            mNextBtn.Enabled = true;
        }

        /// <summary>
        /// Applies to every close, whether from the Cancel button, the window's close box or Close
        /// in code, while an import is in progress.
        /// </summary>
        private void ImportCustomerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!mFinished)
                e.Cancel = true;
        }
	}
}
