namespace OrderMonkey.Forms.Controls
{
    partial class TradeInTable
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
            this.mTotalBookTxt = new System.Windows.Forms.TextBox();
            this.mTotalsLbl = new System.Windows.Forms.Label();
            this.mTotalAskTxt = new System.Windows.Forms.TextBox();
            this.mInsertEmptyBtn = new System.Windows.Forms.Button();
            this.mTotalAllowTxt = new System.Windows.Forms.TextBox();
            this.mOutstandingLabel = new System.Windows.Forms.Label();
            this.mOutstandingTxt = new OrderMonkey.Forms.Controls.OrderMonkeyTextBox();
            this.mTradeInTable = new OrderMonkey.Forms.Controls.OrderMonkeyDataGridView();
            this.mDeleteBtn = new System.Windows.Forms.Button();
            this.mTradeInDescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mTradeInModelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mTradeInMakeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mTradeInYearColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mTradeInHoursColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mTradeInTagColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mTradeInSerialNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mTradeInAllowColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mTradeInBookColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mTradeInAskColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mTradeInCommentsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mTradeInTable)).BeginInit();
            this.SuspendLayout();
            // 
            // mTotalBookTxt
            // 
            this.mTotalBookTxt.Location = new System.Drawing.Point(588, 175);
            this.mTotalBookTxt.Name = "mTotalBookTxt";
            this.mTotalBookTxt.ReadOnly = true;
            this.mTotalBookTxt.Size = new System.Drawing.Size(80, 20);
            this.mTotalBookTxt.TabIndex = 86;
            // 
            // mTotalsLbl
            // 
            this.mTotalsLbl.AutoSize = true;
            this.mTotalsLbl.Location = new System.Drawing.Point(456, 178);
            this.mTotalsLbl.Name = "mTotalsLbl";
            this.mTotalsLbl.Size = new System.Drawing.Size(31, 13);
            this.mTotalsLbl.TabIndex = 85;
            this.mTotalsLbl.Text = "Total";
            // 
            // mTotalAskTxt
            // 
            this.mTotalAskTxt.Location = new System.Drawing.Point(688, 175);
            this.mTotalAskTxt.Name = "mTotalAskTxt";
            this.mTotalAskTxt.ReadOnly = true;
            this.mTotalAskTxt.Size = new System.Drawing.Size(80, 20);
            this.mTotalAskTxt.TabIndex = 87;
            // 
            // mInsertEmptyBtn
            // 
            this.mInsertEmptyBtn.Location = new System.Drawing.Point(4, 173);
            this.mInsertEmptyBtn.Name = "mInsertEmptyBtn";
            this.mInsertEmptyBtn.Size = new System.Drawing.Size(99, 23);
            this.mInsertEmptyBtn.TabIndex = 88;
            this.mInsertEmptyBtn.Text = "Insert Empty &Row";
            this.mInsertEmptyBtn.UseVisualStyleBackColor = true;
            this.mInsertEmptyBtn.Click += new System.EventHandler(this.mInsertEmptyBtn_Click);
            // 
            // mTotalAllowTxt
            // 
            this.mTotalAllowTxt.Location = new System.Drawing.Point(493, 175);
            this.mTotalAllowTxt.Name = "mTotalAllowTxt";
            this.mTotalAllowTxt.ReadOnly = true;
            this.mTotalAllowTxt.Size = new System.Drawing.Size(80, 20);
            this.mTotalAllowTxt.TabIndex = 89;
            // 
            // mOutstandingLabel
            // 
            this.mOutstandingLabel.AutoSize = true;
            this.mOutstandingLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mOutstandingLabel.Location = new System.Drawing.Point(3, 203);
            this.mOutstandingLabel.Name = "mOutstandingLabel";
            this.mOutstandingLabel.Size = new System.Drawing.Size(137, 13);
            this.mOutstandingLabel.TabIndex = 90;
            this.mOutstandingLabel.Text = "Outstanding Balance Owed";
            // 
            // mOutstandingTxt
            // 
            this.mOutstandingTxt.DefaultBackground = System.Drawing.SystemColors.Window;
            this.mOutstandingTxt.Location = new System.Drawing.Point(140, 200);
            this.mOutstandingTxt.Name = "mOutstandingTxt";
            this.mOutstandingTxt.Size = new System.Drawing.Size(60, 20);
            this.mOutstandingTxt.TabIndex = 91;
            this.mOutstandingTxt.Text = "0";
            this.mOutstandingTxt.Leave += new System.EventHandler(this.mOutstandingTxt_Leave);
            // 
            // mTradeInTable
            // 
            this.mTradeInTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mTradeInTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mTradeInDescriptionColumn,
            this.mTradeInModelColumn,
            this.mTradeInMakeColumn,
            this.mTradeInYearColumn,
            this.mTradeInHoursColumn,
            this.mTradeInTagColumn,
            this.mTradeInSerialNumberColumn,
            this.mTradeInAllowColumn,
            this.mTradeInBookColumn,
            this.mTradeInAskColumn,
            this.mTradeInCommentsColumn});
            this.mTradeInTable.Location = new System.Drawing.Point(0, 4);
            this.mTradeInTable.Name = "mTradeInTable";
            this.mTradeInTable.Size = new System.Drawing.Size(793, 165);
            this.mTradeInTable.TabIndex = 84;
            this.mTradeInTable.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.mTradeInTable_RowValidating);
            this.mTradeInTable.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.mTradeInTable_CellValidated);
            this.mTradeInTable.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.mTradeInTable_CellValidating);
            this.mTradeInTable.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.mTradeInTable_RowsRemoved);
            // 
            // mDeleteBtn
            // 
            this.mDeleteBtn.Location = new System.Drawing.Point(109, 173);
            this.mDeleteBtn.Name = "mDeleteBtn";
            this.mDeleteBtn.Size = new System.Drawing.Size(91, 23);
            this.mDeleteBtn.TabIndex = 92;
            this.mDeleteBtn.Text = "Delete Row(s)";
            this.mDeleteBtn.UseVisualStyleBackColor = true;
            this.mDeleteBtn.Click += new System.EventHandler(this.mDeleteBtn_Click);
            // 
            // mTradeInDescriptionColumn
            // 
            this.mTradeInDescriptionColumn.HeaderText = "Description";
            this.mTradeInDescriptionColumn.Name = "mTradeInDescriptionColumn";
            // 
            // mTradeInModelColumn
            // 
            this.mTradeInModelColumn.HeaderText = "Model";
            this.mTradeInModelColumn.Name = "mTradeInModelColumn";
            // 
            // mTradeInMakeColumn
            // 
            this.mTradeInMakeColumn.HeaderText = "Make";
            this.mTradeInMakeColumn.Name = "mTradeInMakeColumn";
            this.mTradeInMakeColumn.Width = 70;
            // 
            // mTradeInYearColumn
            // 
            this.mTradeInYearColumn.HeaderText = "Year";
            this.mTradeInYearColumn.Name = "mTradeInYearColumn";
            this.mTradeInYearColumn.Width = 50;
            // 
            // mTradeInHoursColumn
            // 
            this.mTradeInHoursColumn.HeaderText = "Hours";
            this.mTradeInHoursColumn.Name = "mTradeInHoursColumn";
            this.mTradeInHoursColumn.Width = 50;
            // 
            // mTradeInTagColumn
            // 
            this.mTradeInTagColumn.HeaderText = "Tag";
            this.mTradeInTagColumn.Name = "mTradeInTagColumn";
            this.mTradeInTagColumn.Width = 75;
            // 
            // mTradeInSerialNumberColumn
            // 
            this.mTradeInSerialNumberColumn.HeaderText = "Serial Number";
            this.mTradeInSerialNumberColumn.Name = "mTradeInSerialNumberColumn";
            // 
            // mTradeInAllowColumn
            // 
            this.mTradeInAllowColumn.HeaderText = "Allow";
            this.mTradeInAllowColumn.Name = "mTradeInAllowColumn";
            this.mTradeInAllowColumn.Width = 85;
            // 
            // mTradeInBookColumn
            // 
            this.mTradeInBookColumn.HeaderText = "Book";
            this.mTradeInBookColumn.Name = "mTradeInBookColumn";
            this.mTradeInBookColumn.Width = 85;
            // 
            // mTradeInAskColumn
            // 
            this.mTradeInAskColumn.HeaderText = "Ask";
            this.mTradeInAskColumn.Name = "mTradeInAskColumn";
            this.mTradeInAskColumn.Width = 85;
            // 
            // mTradeInCommentsColumn
            // 
            this.mTradeInCommentsColumn.HeaderText = "Comments";
            this.mTradeInCommentsColumn.Name = "mTradeInCommentsColumn";
            // 
            // TradeInTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mDeleteBtn);
            this.Controls.Add(this.mOutstandingTxt);
            this.Controls.Add(this.mOutstandingLabel);
            this.Controls.Add(this.mTotalAllowTxt);
            this.Controls.Add(this.mInsertEmptyBtn);
            this.Controls.Add(this.mTotalAskTxt);
            this.Controls.Add(this.mTotalBookTxt);
            this.Controls.Add(this.mTotalsLbl);
            this.Controls.Add(this.mTradeInTable);
            this.Name = "TradeInTable";
            this.Size = new System.Drawing.Size(802, 223);
            this.SizeChanged += new System.EventHandler(this.TradeInTable_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.mTradeInTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private OrderMonkeyDataGridView mTradeInTable;
        private System.Windows.Forms.TextBox mTotalBookTxt;
        private System.Windows.Forms.Label mTotalsLbl;
        private System.Windows.Forms.TextBox mTotalAskTxt;
        private System.Windows.Forms.Button mInsertEmptyBtn;
        private System.Windows.Forms.TextBox mTotalAllowTxt;
        private System.Windows.Forms.Label mOutstandingLabel;
        private OrderMonkeyTextBox mOutstandingTxt;
        private System.Windows.Forms.Button mDeleteBtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mTradeInDescriptionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mTradeInModelColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mTradeInMakeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mTradeInYearColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mTradeInHoursColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mTradeInTagColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mTradeInSerialNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mTradeInAllowColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mTradeInBookColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mTradeInAskColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mTradeInCommentsColumn;
    }
}
