namespace OrderMonkey.Forms.Controls
{
    partial class ExpensesTable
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
            this.mTotalUnitTxt = new System.Windows.Forms.TextBox();
            this.mTotalsLbl = new System.Windows.Forms.Label();
            this.mTotalExtraTxt = new System.Windows.Forms.TextBox();
            this.mInsertEmptyBtn = new System.Windows.Forms.Button();
            this.mDeleteBtn = new System.Windows.Forms.Button();
            this.mQtyAffectsFreightPrepChk = new System.Windows.Forms.CheckBox();
            this.mExpensesTable = new OrderMonkey.Forms.Controls.OrderMonkeyDataGridView();
            this.mDescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mQuantityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mUnitPriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mExtraColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFreightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mPrepColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mExpensesTable)).BeginInit();
            this.SuspendLayout();
            // 
            // mTotalUnitTxt
            // 
            this.mTotalUnitTxt.Location = new System.Drawing.Point(360, 283);
            this.mTotalUnitTxt.Name = "mTotalUnitTxt";
            this.mTotalUnitTxt.ReadOnly = true;
            this.mTotalUnitTxt.Size = new System.Drawing.Size(80, 20);
            this.mTotalUnitTxt.TabIndex = 86;
            // 
            // mTotalsLbl
            // 
            this.mTotalsLbl.AutoSize = true;
            this.mTotalsLbl.Location = new System.Drawing.Point(323, 287);
            this.mTotalsLbl.Name = "mTotalsLbl";
            this.mTotalsLbl.Size = new System.Drawing.Size(31, 13);
            this.mTotalsLbl.TabIndex = 85;
            this.mTotalsLbl.Text = "Total";
            // 
            // mTotalExtraTxt
            // 
            this.mTotalExtraTxt.Location = new System.Drawing.Point(445, 283);
            this.mTotalExtraTxt.Name = "mTotalExtraTxt";
            this.mTotalExtraTxt.ReadOnly = true;
            this.mTotalExtraTxt.Size = new System.Drawing.Size(80, 20);
            this.mTotalExtraTxt.TabIndex = 87;
            // 
            // mInsertEmptyBtn
            // 
            this.mInsertEmptyBtn.Location = new System.Drawing.Point(4, 308);
            this.mInsertEmptyBtn.Name = "mInsertEmptyBtn";
            this.mInsertEmptyBtn.Size = new System.Drawing.Size(99, 23);
            this.mInsertEmptyBtn.TabIndex = 88;
            this.mInsertEmptyBtn.Text = "Insert Empty &Row";
            this.mInsertEmptyBtn.UseVisualStyleBackColor = true;
            this.mInsertEmptyBtn.Click += new System.EventHandler(this.mInsertEmptyBtn_Click);
            // 
            // mDeleteBtn
            // 
            this.mDeleteBtn.Location = new System.Drawing.Point(109, 308);
            this.mDeleteBtn.Name = "mDeleteBtn";
            this.mDeleteBtn.Size = new System.Drawing.Size(91, 23);
            this.mDeleteBtn.TabIndex = 89;
            this.mDeleteBtn.Text = "Delete Row(s)";
            this.mDeleteBtn.UseVisualStyleBackColor = true;
            this.mDeleteBtn.Click += new System.EventHandler(this.mDeleteBtn_Click);
            // 
            // mQtyAffectsFreightPrepChk
            // 
            this.mQtyAffectsFreightPrepChk.AutoSize = true;
            this.mQtyAffectsFreightPrepChk.Checked = true;
            this.mQtyAffectsFreightPrepChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mQtyAffectsFreightPrepChk.Location = new System.Drawing.Point(210, 311);
            this.mQtyAffectsFreightPrepChk.Name = "mQtyAffectsFreightPrepChk";
            this.mQtyAffectsFreightPrepChk.Size = new System.Drawing.Size(206, 17);
            this.mQtyAffectsFreightPrepChk.TabIndex = 90;
            this.mQtyAffectsFreightPrepChk.Text = "Quantity affects freight and prep";
            this.mQtyAffectsFreightPrepChk.UseVisualStyleBackColor = true;
            this.mQtyAffectsFreightPrepChk.CheckedChanged += new System.EventHandler(this.mQtyAffectsFreightPrepChk_CheckedChanged);
            // 
            // mExpensesTable
            // 
            this.mExpensesTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mExpensesTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mDescriptionColumn,
            this.mQuantityColumn,
            this.mUnitPriceColumn,
            this.mExtraColumn,
            this.mFreightColumn,
            this.mPrepColumn});
            this.mExpensesTable.Location = new System.Drawing.Point(0, 4);
            this.mExpensesTable.Name = "mExpensesTable";
            this.mExpensesTable.Size = new System.Drawing.Size(668, 274);
            this.mExpensesTable.TabIndex = 84;
            this.mExpensesTable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.mExpensesTable_CellEndEdit);
            this.mExpensesTable.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.mExpensesTable_RowsRemoved);
            // 
            // mDescriptionColumn
            // 
            this.mDescriptionColumn.HeaderText = "Description";
            this.mDescriptionColumn.Name = "mDescriptionColumn";
            this.mDescriptionColumn.Width = 200;
            // 
            // mQuantityColumn
            // 
            this.mQuantityColumn.HeaderText = "Quantity";
            this.mQuantityColumn.Name = "mQuantityColumn";
            this.mQuantityColumn.Width = 60;
            // 
            // mUnitPriceColumn
            // 
            this.mUnitPriceColumn.HeaderText = "Unit Price";
            this.mUnitPriceColumn.Name = "mUnitPriceColumn";
            this.mUnitPriceColumn.Width = 85;
            // 
            // mExtraColumn
            // 
            this.mExtraColumn.HeaderText = "Extra";
            this.mExtraColumn.Name = "mExtraColumn";
            this.mExtraColumn.Width = 85;
            // 
            // mFreightColumn
            // 
            this.mFreightColumn.HeaderText = "Freight";
            this.mFreightColumn.Name = "mFreightColumn";
            this.mFreightColumn.Width = 85;
            // 
            // mPrepColumn
            // 
            this.mPrepColumn.HeaderText = "Prep";
            this.mPrepColumn.Name = "mPrepColumn";
            this.mPrepColumn.Width = 85;
            // 
            // ExpensesTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mQtyAffectsFreightPrepChk);
            this.Controls.Add(this.mDeleteBtn);
            this.Controls.Add(this.mInsertEmptyBtn);
            this.Controls.Add(this.mTotalExtraTxt);
            this.Controls.Add(this.mTotalUnitTxt);
            this.Controls.Add(this.mTotalsLbl);
            this.Controls.Add(this.mExpensesTable);
            this.Name = "ExpensesTable";
            this.Size = new System.Drawing.Size(668, 332);
            this.SizeChanged += new System.EventHandler(this.ExpensesTable_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.mExpensesTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private OrderMonkeyDataGridView mExpensesTable;
        private System.Windows.Forms.TextBox mTotalUnitTxt;
        private System.Windows.Forms.Label mTotalsLbl;
        private System.Windows.Forms.TextBox mTotalExtraTxt;
        private System.Windows.Forms.Button mInsertEmptyBtn;
        private System.Windows.Forms.Button mDeleteBtn;
        private System.Windows.Forms.CheckBox mQtyAffectsFreightPrepChk;
        private System.Windows.Forms.DataGridViewTextBoxColumn mDescriptionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mQuantityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mUnitPriceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mExtraColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFreightColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mPrepColumn;
    }
}
