using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OrderMonkey.Forms
{
    public partial class OpenSearchForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox mTypeCombo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox mCustomerTxt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox mReferenceTxt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox mItemTxt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox mPONumberTxt;
        private System.Windows.Forms.CheckBox mDatesChk;
        private System.Windows.Forms.DateTimePicker mFromDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker mToDate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckedListBox mSalesmenList;
        private System.Windows.Forms.Button mSearchBtn;
        private System.Windows.Forms.ListView mResultsList;
        private System.Windows.Forms.ColumnHeader mRefColumn;
        private System.Windows.Forms.ColumnHeader mTypeColumn;
        private System.Windows.Forms.ColumnHeader mDateColumn;
        private System.Windows.Forms.ColumnHeader mCustomerColumn;
        private System.Windows.Forms.ColumnHeader mSalesmanColumn;
        private System.Windows.Forms.Label mCountLbl;
        private System.Windows.Forms.Button mOpenBtn;
        private System.Windows.Forms.Button mCancelBtn;

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            mTypeCombo = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            mCustomerTxt = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            mReferenceTxt = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            mItemTxt = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            mPONumberTxt = new System.Windows.Forms.TextBox();
            mDatesChk = new System.Windows.Forms.CheckBox();
            mFromDate = new System.Windows.Forms.DateTimePicker();
            label6 = new System.Windows.Forms.Label();
            mToDate = new System.Windows.Forms.DateTimePicker();
            label7 = new System.Windows.Forms.Label();
            mSalesmenList = new System.Windows.Forms.CheckedListBox();
            mSearchBtn = new System.Windows.Forms.Button();
            mResultsList = new System.Windows.Forms.ListView();
            mRefColumn = new System.Windows.Forms.ColumnHeader();
            mTypeColumn = new System.Windows.Forms.ColumnHeader();
            mDateColumn = new System.Windows.Forms.ColumnHeader();
            mCustomerColumn = new System.Windows.Forms.ColumnHeader();
            mSalesmanColumn = new System.Windows.Forms.ColumnHeader();
            mCountLbl = new System.Windows.Forms.Label();
            mOpenBtn = new System.Windows.Forms.Button();
            mCancelBtn = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 15);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(31, 13);
            label1.TabIndex = 0;
            label1.Text = "Type";
            // 
            // mTypeCombo
            // 
            mTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            mTypeCombo.FormattingEnabled = true;
            mTypeCombo.Location = new System.Drawing.Point(120, 12);
            mTypeCombo.Name = "mTypeCombo";
            mTypeCombo.Size = new System.Drawing.Size(170, 21);
            mTypeCombo.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 42);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(82, 13);
            label2.TabIndex = 2;
            label2.Text = "Customer Name";
            // 
            // mCustomerTxt
            // 
            mCustomerTxt.Location = new System.Drawing.Point(120, 39);
            mCustomerTxt.MaxLength = 100;
            mCustomerTxt.Name = "mCustomerTxt";
            mCustomerTxt.Size = new System.Drawing.Size(170, 20);
            mCustomerTxt.TabIndex = 3;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 69);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(97, 13);
            label3.TabIndex = 4;
            label3.Text = "Reference Number";
            // 
            // mReferenceTxt
            // 
            mReferenceTxt.Location = new System.Drawing.Point(120, 66);
            mReferenceTxt.MaxLength = 20;
            mReferenceTxt.Name = "mReferenceTxt";
            mReferenceTxt.Size = new System.Drawing.Size(170, 20);
            mReferenceTxt.TabIndex = 5;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(12, 96);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(83, 13);
            label4.TabIndex = 6;
            label4.Text = "Item Description";
            // 
            // mItemTxt
            // 
            mItemTxt.Location = new System.Drawing.Point(120, 93);
            mItemTxt.MaxLength = 100;
            mItemTxt.Name = "mItemTxt";
            mItemTxt.Size = new System.Drawing.Size(170, 20);
            mItemTxt.TabIndex = 7;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(12, 123);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(62, 13);
            label5.TabIndex = 8;
            label5.Text = "PO Number";
            // 
            // mPONumberTxt
            // 
            mPONumberTxt.Location = new System.Drawing.Point(120, 120);
            mPONumberTxt.MaxLength = 25;
            mPONumberTxt.Name = "mPONumberTxt";
            mPONumberTxt.Size = new System.Drawing.Size(170, 20);
            mPONumberTxt.TabIndex = 9;
            // 
            // mDatesChk
            // 
            mDatesChk.AutoSize = true;
            mDatesChk.Location = new System.Drawing.Point(12, 149);
            mDatesChk.Name = "mDatesChk";
            mDatesChk.Size = new System.Drawing.Size(79, 17);
            mDatesChk.TabIndex = 10;
            mDatesChk.Text = "Dated from";
            mDatesChk.UseVisualStyleBackColor = true;
            mDatesChk.CheckedChanged += new System.EventHandler(mDatesChk_CheckedChanged);
            // 
            // mFromDate
            // 
            mFromDate.Enabled = false;
            mFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            mFromDate.Location = new System.Drawing.Point(120, 147);
            mFromDate.Name = "mFromDate";
            mFromDate.Size = new System.Drawing.Size(100, 20);
            mFromDate.TabIndex = 11;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(226, 151);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(16, 13);
            label6.TabIndex = 12;
            label6.Text = "to";
            // 
            // mToDate
            // 
            mToDate.Enabled = false;
            mToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            mToDate.Location = new System.Drawing.Point(250, 147);
            mToDate.Name = "mToDate";
            mToDate.Size = new System.Drawing.Size(100, 20);
            mToDate.TabIndex = 13;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(310, 15);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(66, 13);
            label7.TabIndex = 14;
            label7.Text = "Salespeople";
            // 
            // mSalesmenList
            // 
            mSalesmenList.CheckOnClick = true;
            mSalesmenList.FormattingEnabled = true;
            mSalesmenList.Location = new System.Drawing.Point(310, 31);
            mSalesmenList.Name = "mSalesmenList";
            mSalesmenList.Size = new System.Drawing.Size(250, 109);
            mSalesmenList.TabIndex = 15;
            // 
            // mSearchBtn
            // 
            mSearchBtn.Location = new System.Drawing.Point(485, 146);
            mSearchBtn.Name = "mSearchBtn";
            mSearchBtn.Size = new System.Drawing.Size(75, 23);
            mSearchBtn.TabIndex = 16;
            mSearchBtn.Text = "&Search";
            mSearchBtn.UseVisualStyleBackColor = true;
            mSearchBtn.Click += new System.EventHandler(mSearchBtn_Click);
            // 
            // mResultsList
            // 
            mResultsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { mRefColumn, mTypeColumn, mDateColumn, mCustomerColumn, mSalesmanColumn });
            mResultsList.FullRowSelect = true;
            mResultsList.HideSelection = false;
            mResultsList.Location = new System.Drawing.Point(12, 179);
            mResultsList.MultiSelect = false;
            mResultsList.Name = "mResultsList";
            mResultsList.Size = new System.Drawing.Size(548, 225);
            mResultsList.TabIndex = 17;
            mResultsList.UseCompatibleStateImageBehavior = false;
            mResultsList.View = System.Windows.Forms.View.Details;
            mResultsList.DoubleClick += new System.EventHandler(mResultsList_DoubleClick);
            // 
            // mRefColumn
            // 
            mRefColumn.Text = "Reference";
            mRefColumn.Width = 100;
            // 
            // mTypeColumn
            // 
            mTypeColumn.Text = "Type";
            mTypeColumn.Width = 70;
            // 
            // mDateColumn
            // 
            mDateColumn.Text = "Date";
            mDateColumn.Width = 80;
            // 
            // mCustomerColumn
            // 
            mCustomerColumn.Text = "Customer";
            mCustomerColumn.Width = 170;
            // 
            // mSalesmanColumn
            // 
            mSalesmanColumn.Text = "Salesperson";
            mSalesmanColumn.Width = 120;
            // 
            // mCountLbl
            // 
            mCountLbl.AutoSize = true;
            mCountLbl.Location = new System.Drawing.Point(12, 415);
            mCountLbl.Name = "mCountLbl";
            mCountLbl.Size = new System.Drawing.Size(0, 13);
            mCountLbl.TabIndex = 18;
            mCountLbl.Text = "";
            // 
            // mOpenBtn
            // 
            mOpenBtn.Location = new System.Drawing.Point(404, 410);
            mOpenBtn.Name = "mOpenBtn";
            mOpenBtn.Size = new System.Drawing.Size(75, 23);
            mOpenBtn.TabIndex = 19;
            mOpenBtn.Text = "&Open";
            mOpenBtn.UseVisualStyleBackColor = true;
            mOpenBtn.Click += new System.EventHandler(mOpenBtn_Click);
            // 
            // mCancelBtn
            // 
            mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            mCancelBtn.Location = new System.Drawing.Point(485, 410);
            mCancelBtn.Name = "mCancelBtn";
            mCancelBtn.Size = new System.Drawing.Size(75, 23);
            mCancelBtn.TabIndex = 20;
            mCancelBtn.Text = "C&ancel";
            mCancelBtn.UseVisualStyleBackColor = true;
            // 
            // OpenSearchForm
            // 
            AcceptButton = mSearchBtn;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = mCancelBtn;
            ClientSize = new System.Drawing.Size(572, 445);
            Controls.Add(mCancelBtn);
            Controls.Add(mOpenBtn);
            Controls.Add(mCountLbl);
            Controls.Add(mResultsList);
            Controls.Add(mSearchBtn);
            Controls.Add(mSalesmenList);
            Controls.Add(label7);
            Controls.Add(mToDate);
            Controls.Add(label6);
            Controls.Add(mFromDate);
            Controls.Add(mDatesChk);
            Controls.Add(mPONumberTxt);
            Controls.Add(label5);
            Controls.Add(mItemTxt);
            Controls.Add(label4);
            Controls.Add(mReferenceTxt);
            Controls.Add(label3);
            Controls.Add(mCustomerTxt);
            Controls.Add(label2);
            Controls.Add(mTypeCombo);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OpenSearchForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Open Search";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
