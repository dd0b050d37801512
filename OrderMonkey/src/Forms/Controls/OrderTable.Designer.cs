namespace OrderMonkey.Forms.Controls
{
    partial class OrderTable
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mTotalSaleTxt = new System.Windows.Forms.TextBox();
            this.mTotalsLbl = new System.Windows.Forms.Label();
            this.mInsertEmptyBtn = new System.Windows.Forms.Button();
            this.mDeleteBtn = new System.Windows.Forms.Button();
            this.mCopyExpensesBtn = new System.Windows.Forms.Button();
            this.mSalesTable = new OrderMonkey.Forms.Controls.OrderMonkeyDataGridView();
            this.mDescriptionColumn = new OrderMonkey.Forms.Controls.ComboBoxColumn();
            this.mQuantityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mPriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mTaxableColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mSalesTable)).BeginInit();
            this.SuspendLayout();
            // 
            // mTotalSaleTxt
            // 
            this.mTotalSaleTxt.Location = new System.Drawing.Point(230, 325);
            this.mTotalSaleTxt.Name = "mTotalSaleTxt";
            this.mTotalSaleTxt.ReadOnly = true;
            this.mTotalSaleTxt.Size = new System.Drawing.Size(80, 20);
            this.mTotalSaleTxt.TabIndex = 86;
            // 
            // mTotalsLbl
            // 
            this.mTotalsLbl.AutoSize = true;
            this.mTotalsLbl.Location = new System.Drawing.Point(199, 329);
            this.mTotalsLbl.Name = "mTotalsLbl";
            this.mTotalsLbl.Size = new System.Drawing.Size(31, 13);
            this.mTotalsLbl.TabIndex = 85;
            this.mTotalsLbl.Text = "Total";
            // 
            // mInsertEmptyBtn
            // 
            this.mInsertEmptyBtn.Location = new System.Drawing.Point(4, 350);
            this.mInsertEmptyBtn.Name = "mInsertEmptyBtn";
            this.mInsertEmptyBtn.Size = new System.Drawing.Size(99, 23);
            this.mInsertEmptyBtn.TabIndex = 88;
            this.mInsertEmptyBtn.Text = "Insert Empty &Row";
            this.mInsertEmptyBtn.UseVisualStyleBackColor = true;
            this.mInsertEmptyBtn.Click += new System.EventHandler(this.mInsertEmptyBtn_Click);
            // 
            // mDeleteBtn
            // 
            this.mDeleteBtn.Location = new System.Drawing.Point(109, 350);
            this.mDeleteBtn.Name = "mDeleteBtn";
            this.mDeleteBtn.Size = new System.Drawing.Size(91, 23);
            this.mDeleteBtn.TabIndex = 89;
            this.mDeleteBtn.Text = "Delete Row(s)";
            this.mDeleteBtn.UseVisualStyleBackColor = true;
            this.mDeleteBtn.Click += new System.EventHandler(this.mDeleteBtn_Click);
            // 
            // mCopyExpensesBtn
            // 
            this.mCopyExpensesBtn.Location = new System.Drawing.Point(206, 350);
            this.mCopyExpensesBtn.Name = "mCopyExpensesBtn";
            this.mCopyExpensesBtn.Size = new System.Drawing.Size(105, 23);
            this.mCopyExpensesBtn.TabIndex = 90;
            this.mCopyExpensesBtn.Text = "Copy to &Expenses";
            this.mCopyExpensesBtn.UseVisualStyleBackColor = true;
            this.mCopyExpensesBtn.Click += new System.EventHandler(this.mCopyExpensesBtn_Click);
            // 
            // mSalesTable
            // 
            this.mSalesTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mSalesTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mDescriptionColumn,
            this.mQuantityColumn,
            this.mPriceColumn,
            this.mTaxableColumn});
            this.mSalesTable.Location = new System.Drawing.Point(0, 4);
            this.mSalesTable.Name = "mSalesTable";
            this.mSalesTable.Size = new System.Drawing.Size(668, 316);
            this.mSalesTable.TabIndex = 84;
            this.mSalesTable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.mSalesTable_CellEndEdit);
            this.mSalesTable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.mSalesTable_CellValueChanged);
            this.mSalesTable.CurrentCellDirtyStateChanged += new System.EventHandler(this.mSalesTable_CurrentCellDirtyStateChanged);
            this.mSalesTable.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mSalesTable_CurrentCellDirtyStateChanged);
            this.mSalesTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.mSalesTable_DataError);
            this.mSalesTable.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.mSalesTable_RowsRemoved);
            // 
            // mDescriptionColumn
            // 
            this.mDescriptionColumn.HeaderText = "Description";
            this.mDescriptionColumn.Name = "mDescriptionColumn";
            this.mDescriptionColumn.Width = 250;
            // 
            // mQuantityColumn
            // 
            this.mQuantityColumn.HeaderText = "Quantity";
            this.mQuantityColumn.Name = "mQuantityColumn";
            this.mQuantityColumn.Width = 60;
            // 
            // mPriceColumn
            // 
            this.mPriceColumn.HeaderText = "Price";
            this.mPriceColumn.Name = "mPriceColumn";
            this.mPriceColumn.Width = 85;
            // 
            // mTaxableColumn
            // 
            this.mTaxableColumn.HeaderText = "Taxable";
            this.mTaxableColumn.Name = "mTaxableColumn";
            this.mTaxableColumn.Width = 55;
            // 
            // OrderTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mCopyExpensesBtn);
            this.Controls.Add(this.mDeleteBtn);
            this.Controls.Add(this.mInsertEmptyBtn);
            this.Controls.Add(this.mTotalSaleTxt);
            this.Controls.Add(this.mTotalsLbl);
            this.Controls.Add(this.mSalesTable);
            this.Name = "OrderTable";
            this.Size = new System.Drawing.Size(668, 374);
            this.SizeChanged += new System.EventHandler(this.OrderTable_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.mSalesTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private OrderMonkeyDataGridView mSalesTable;
        private System.Windows.Forms.TextBox mTotalSaleTxt;
        private System.Windows.Forms.Label mTotalsLbl;
        private System.Windows.Forms.Button mInsertEmptyBtn;
        private System.Windows.Forms.Button mDeleteBtn;
        private System.Windows.Forms.Button mCopyExpensesBtn;
        private ComboBoxColumn mDescriptionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mQuantityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mPriceColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn mTaxableColumn;
    }
}
