namespace OrderMonkey.Forms
{
    partial class ImportSalesItemForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.mTaxable = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mAddBtn = new System.Windows.Forms.Button();
            this.mRemoveButton = new System.Windows.Forms.Button();
            this.mItemsTable = new System.Windows.Forms.DataGridView();
            this.mCSVColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mDBColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mItemsTableIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFoundList = new System.Windows.Forms.ListBox();
            this.mProgressBar = new System.Windows.Forms.ProgressBar();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.mNextBtn = new System.Windows.Forms.Button();
            this.mStatusBar = new System.Windows.Forms.StatusStrip();
            this.mTabControl1.SuspendLayout();
            this.mBrowseTab.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mItemsTable)).BeginInit();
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
            this.mTabControl1.Size = new System.Drawing.Size(484, 407);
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
            this.mBrowseTab.Size = new System.Drawing.Size(476, 378);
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
            this.mPathTxt.TextChanged += new System.EventHandler(this.mPathTxt_TextChanged);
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
            this.tabPage2.Controls.Add(this.mTaxable);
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
            this.tabPage2.Size = new System.Drawing.Size(476, 378);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // mTaxable
            // 
            this.mTaxable.AutoSize = true;
            this.mTaxable.Checked = true;
            this.mTaxable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mTaxable.Location = new System.Drawing.Point(7, 355);
            this.mTaxable.Name = "mTaxable";
            this.mTaxable.Size = new System.Drawing.Size(106, 17);
            this.mTaxable.TabIndex = 12;
            this.mTaxable.Text = "All Items Taxable";
            this.mTaxable.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 161);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Column assignments:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Unused Columns:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(366, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "The columns found are listed below.   If incorrect, please modify accordingly.";
            // 
            // mAddBtn
            // 
            this.mAddBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mAddBtn.Location = new System.Drawing.Point(271, 132);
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
            this.mRemoveButton.Location = new System.Drawing.Point(218, 132);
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
            this.mDBColumn,
            this.mItemsTableIdColumn});
            this.mItemsTable.Location = new System.Drawing.Point(116, 161);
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
            this.mDBColumn.HeaderText = "Sales Item Property";
            this.mDBColumn.Name = "mDBColumn";
            this.mDBColumn.ReadOnly = true;
            this.mDBColumn.Width = 125;
            // 
            // mItemsTableIdColumn
            // 
            this.mItemsTableIdColumn.HeaderText = "customID";
            this.mItemsTableIdColumn.Name = "mItemsTableIdColumn";
            this.mItemsTableIdColumn.ReadOnly = true;
            this.mItemsTableIdColumn.Visible = false;
            // 
            // mFoundList
            // 
            this.mFoundList.FormattingEnabled = true;
            this.mFoundList.Location = new System.Drawing.Point(161, 31);
            this.mFoundList.Name = "mFoundList";
            this.mFoundList.Size = new System.Drawing.Size(206, 95);
            this.mFoundList.TabIndex = 1;
            this.mFoundList.SelectedValueChanged += new System.EventHandler(this.mFoundList_SelectedValueChanged);
            // 
            // mProgressBar
            // 
            this.mProgressBar.Location = new System.Drawing.Point(7, 426);
            this.mProgressBar.Name = "mProgressBar";
            this.mProgressBar.Size = new System.Drawing.Size(298, 23);
            this.mProgressBar.TabIndex = 10;
            this.mProgressBar.Visible = false;
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelBtn.Location = new System.Drawing.Point(327, 426);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.mCancelBtn.TabIndex = 9;
            this.mCancelBtn.Text = "C&ancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
            // 
            // mNextBtn
            // 
            this.mNextBtn.Location = new System.Drawing.Point(408, 426);
            this.mNextBtn.Name = "mNextBtn";
            this.mNextBtn.Size = new System.Drawing.Size(75, 23);
            this.mNextBtn.TabIndex = 8;
            this.mNextBtn.Text = "&Next";
            this.mNextBtn.UseVisualStyleBackColor = true;
            this.mNextBtn.Click += new System.EventHandler(this.mNextBtn_Click);
            // 
            // mStatusBar
            // 
            this.mStatusBar.Location = new System.Drawing.Point(0, 464);
            this.mStatusBar.Name = "mStatusBar";
            this.mStatusBar.Size = new System.Drawing.Size(494, 22);
            this.mStatusBar.TabIndex = 11;
            this.mStatusBar.Text = "statusStrip1";
            // 
            // ImportSalesItemForm
            // 
            this.AcceptButton = this.mNextBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelBtn;
            this.ClientSize = new System.Drawing.Size(494, 486);
            this.Controls.Add(this.mStatusBar);
            this.Controls.Add(this.mProgressBar);
            this.Controls.Add(this.mCancelBtn);
            this.Controls.Add(this.mNextBtn);
            this.Controls.Add(this.mTabControl1);
            this.Name = "ImportSalesItemForm";
            this.Text = "Import Sales Items";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportSalesItemForm_FormClosing);
            this.mTabControl1.ResumeLayout(false);
            this.mBrowseTab.ResumeLayout(false);
            this.mBrowseTab.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mItemsTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private System.Windows.Forms.ListBox mFoundList;
        private System.Windows.Forms.ProgressBar mProgressBar;
        private System.Windows.Forms.Button mCancelBtn;
        private System.Windows.Forms.Button mNextBtn;
        private System.Windows.Forms.StatusStrip mStatusBar;
        private System.Windows.Forms.DataGridViewTextBoxColumn mCSVColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mDBColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mItemsTableIdColumn;
        private System.Windows.Forms.CheckBox mTaxable;
    }
}
