namespace OrderMonkey.Forms
{
    partial class ReportForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.mNameTxt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mTimeSpanCombo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mBeginDatePicker = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.mEndDatePicker = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.mCompanyCombo = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.mSalesmanCombo = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.mTypesList = new System.Windows.Forms.CheckedListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.mCustomerNameTxt = new System.Windows.Forms.TextBox();
            this.mSearchShippingChk = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.mStatesList = new System.Windows.Forms.CheckedListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.mItemDescriptionTxt = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.mCommentsTxt = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.mAvailableFieldsList = new System.Windows.Forms.ListBox();
            this.mAddFieldBtn = new System.Windows.Forms.Button();
            this.mRemoveFieldBtn = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.mChosenFieldsList = new System.Windows.Forms.ListBox();
            this.mSaveBtn = new System.Windows.Forms.Button();
            this.mDeleteBtn = new System.Windows.Forms.Button();
            this.mRunBtn = new System.Windows.Forms.Button();
            this.mCloseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Report Name";
            // 
            // mNameTxt
            // 
            this.mNameTxt.Location = new System.Drawing.Point(120, 12);
            this.mNameTxt.MaxLength = 100;
            this.mNameTxt.Name = "mNameTxt";
            this.mNameTxt.Size = new System.Drawing.Size(250, 20);
            this.mNameTxt.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Time Span";
            // 
            // mTimeSpanCombo
            // 
            this.mTimeSpanCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mTimeSpanCombo.FormattingEnabled = true;
            this.mTimeSpanCombo.Location = new System.Drawing.Point(120, 38);
            this.mTimeSpanCombo.Name = "mTimeSpanCombo";
            this.mTimeSpanCombo.Size = new System.Drawing.Size(150, 21);
            this.mTimeSpanCombo.TabIndex = 3;
            this.mTimeSpanCombo.SelectedIndexChanged += new System.EventHandler(this.mTimeSpanCombo_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "From";
            // 
            // mBeginDatePicker
            // 
            this.mBeginDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.mBeginDatePicker.Location = new System.Drawing.Point(120, 64);
            this.mBeginDatePicker.Name = "mBeginDatePicker";
            this.mBeginDatePicker.Size = new System.Drawing.Size(100, 20);
            this.mBeginDatePicker.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(236, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "To";
            // 
            // mEndDatePicker
            // 
            this.mEndDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.mEndDatePicker.Location = new System.Drawing.Point(270, 64);
            this.mEndDatePicker.Name = "mEndDatePicker";
            this.mEndDatePicker.Size = new System.Drawing.Size(100, 20);
            this.mEndDatePicker.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Company";
            // 
            // mCompanyCombo
            // 
            this.mCompanyCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCompanyCombo.FormattingEnabled = true;
            this.mCompanyCombo.Location = new System.Drawing.Point(120, 90);
            this.mCompanyCombo.Name = "mCompanyCombo";
            this.mCompanyCombo.Size = new System.Drawing.Size(250, 21);
            this.mCompanyCombo.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 119);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Salesperson";
            // 
            // mSalesmanCombo
            // 
            this.mSalesmanCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mSalesmanCombo.FormattingEnabled = true;
            this.mSalesmanCombo.Location = new System.Drawing.Point(120, 116);
            this.mSalesmanCombo.Name = "mSalesmanCombo";
            this.mSalesmanCombo.Size = new System.Drawing.Size(250, 21);
            this.mSalesmanCombo.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 145);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Form Types";
            // 
            // mTypesList
            // 
            this.mTypesList.CheckOnClick = true;
            this.mTypesList.FormattingEnabled = true;
            this.mTypesList.Location = new System.Drawing.Point(120, 142);
            this.mTypesList.Name = "mTypesList";
            this.mTypesList.Size = new System.Drawing.Size(250, 49);
            this.mTypesList.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 203);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Customer Name";
            // 
            // mCustomerNameTxt
            // 
            this.mCustomerNameTxt.Location = new System.Drawing.Point(120, 200);
            this.mCustomerNameTxt.MaxLength = 100;
            this.mCustomerNameTxt.Name = "mCustomerNameTxt";
            this.mCustomerNameTxt.Size = new System.Drawing.Size(250, 20);
            this.mCustomerNameTxt.TabIndex = 15;
            // 
            // mSearchShippingChk
            // 
            this.mSearchShippingChk.AutoSize = true;
            this.mSearchShippingChk.Location = new System.Drawing.Point(120, 226);
            this.mSearchShippingChk.Name = "mSearchShippingChk";
            this.mSearchShippingChk.Size = new System.Drawing.Size(188, 17);
            this.mSearchShippingChk.TabIndex = 16;
            this.mSearchShippingChk.Text = "Search shipping instead of billing";
            this.mSearchShippingChk.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 252);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "State(s)";
            // 
            // mStatesList
            // 
            this.mStatesList.CheckOnClick = true;
            this.mStatesList.FormattingEnabled = true;
            this.mStatesList.Location = new System.Drawing.Point(120, 249);
            this.mStatesList.Name = "mStatesList";
            this.mStatesList.Size = new System.Drawing.Size(250, 64);
            this.mStatesList.TabIndex = 18;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 325);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(83, 13);
            this.label10.TabIndex = 19;
            this.label10.Text = "Item Description";
            // 
            // mItemDescriptionTxt
            // 
            this.mItemDescriptionTxt.Location = new System.Drawing.Point(120, 322);
            this.mItemDescriptionTxt.MaxLength = 100;
            this.mItemDescriptionTxt.Name = "mItemDescriptionTxt";
            this.mItemDescriptionTxt.Size = new System.Drawing.Size(250, 20);
            this.mItemDescriptionTxt.TabIndex = 20;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 351);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(96, 13);
            this.label11.TabIndex = 21;
            this.label11.Text = "Comments Contain";
            // 
            // mCommentsTxt
            // 
            this.mCommentsTxt.Location = new System.Drawing.Point(120, 348);
            this.mCommentsTxt.MaxLength = 300;
            this.mCommentsTxt.Name = "mCommentsTxt";
            this.mCommentsTxt.Size = new System.Drawing.Size(250, 20);
            this.mCommentsTxt.TabIndex = 22;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(390, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(81, 13);
            this.label12.TabIndex = 23;
            this.label12.Text = "Available Fields";
            // 
            // mAvailableFieldsList
            // 
            this.mAvailableFieldsList.FormattingEnabled = true;
            this.mAvailableFieldsList.Location = new System.Drawing.Point(390, 31);
            this.mAvailableFieldsList.Name = "mAvailableFieldsList";
            this.mAvailableFieldsList.Size = new System.Drawing.Size(150, 277);
            this.mAvailableFieldsList.TabIndex = 24;
            this.mAvailableFieldsList.DoubleClick += new System.EventHandler(this.mAddFieldBtn_Click);
            // 
            // mAddFieldBtn
            // 
            this.mAddFieldBtn.Location = new System.Drawing.Point(546, 120);
            this.mAddFieldBtn.Name = "mAddFieldBtn";
            this.mAddFieldBtn.Size = new System.Drawing.Size(30, 23);
            this.mAddFieldBtn.TabIndex = 25;
            this.mAddFieldBtn.Text = ">";
            this.mAddFieldBtn.UseVisualStyleBackColor = true;
            this.mAddFieldBtn.Click += new System.EventHandler(this.mAddFieldBtn_Click);
            // 
            // mRemoveFieldBtn
            // 
            this.mRemoveFieldBtn.Location = new System.Drawing.Point(546, 149);
            this.mRemoveFieldBtn.Name = "mRemoveFieldBtn";
            this.mRemoveFieldBtn.Size = new System.Drawing.Size(30, 23);
            this.mRemoveFieldBtn.TabIndex = 26;
            this.mRemoveFieldBtn.Text = "<";
            this.mRemoveFieldBtn.UseVisualStyleBackColor = true;
            this.mRemoveFieldBtn.Click += new System.EventHandler(this.mRemoveFieldBtn_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(582, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(74, 13);
            this.label13.TabIndex = 27;
            this.label13.Text = "Chosen Fields";
            // 
            // mChosenFieldsList
            // 
            this.mChosenFieldsList.FormattingEnabled = true;
            this.mChosenFieldsList.Location = new System.Drawing.Point(582, 31);
            this.mChosenFieldsList.Name = "mChosenFieldsList";
            this.mChosenFieldsList.Size = new System.Drawing.Size(150, 277);
            this.mChosenFieldsList.TabIndex = 28;
            this.mChosenFieldsList.DoubleClick += new System.EventHandler(this.mRemoveFieldBtn_Click);
            // 
            // mSaveBtn
            // 
            this.mSaveBtn.Location = new System.Drawing.Point(390, 346);
            this.mSaveBtn.Name = "mSaveBtn";
            this.mSaveBtn.Size = new System.Drawing.Size(75, 23);
            this.mSaveBtn.TabIndex = 29;
            this.mSaveBtn.Text = "&Save";
            this.mSaveBtn.UseVisualStyleBackColor = true;
            this.mSaveBtn.Click += new System.EventHandler(this.mSaveBtn_Click);
            // 
            // mDeleteBtn
            // 
            this.mDeleteBtn.Location = new System.Drawing.Point(471, 346);
            this.mDeleteBtn.Name = "mDeleteBtn";
            this.mDeleteBtn.Size = new System.Drawing.Size(75, 23);
            this.mDeleteBtn.TabIndex = 30;
            this.mDeleteBtn.Text = "&Delete";
            this.mDeleteBtn.UseVisualStyleBackColor = true;
            this.mDeleteBtn.Click += new System.EventHandler(this.mDeleteBtn_Click);
            // 
            // mRunBtn
            // 
            this.mRunBtn.Location = new System.Drawing.Point(552, 346);
            this.mRunBtn.Name = "mRunBtn";
            this.mRunBtn.Size = new System.Drawing.Size(75, 23);
            this.mRunBtn.TabIndex = 31;
            this.mRunBtn.Text = "&Run";
            this.mRunBtn.UseVisualStyleBackColor = true;
            this.mRunBtn.Click += new System.EventHandler(this.mRunBtn_Click);
            // 
            // mCloseBtn
            // 
            this.mCloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCloseBtn.Location = new System.Drawing.Point(657, 346);
            this.mCloseBtn.Name = "mCloseBtn";
            this.mCloseBtn.Size = new System.Drawing.Size(75, 23);
            this.mCloseBtn.TabIndex = 32;
            this.mCloseBtn.Text = "&Close";
            this.mCloseBtn.UseVisualStyleBackColor = true;
            // 
            // ReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCloseBtn;
            this.ClientSize = new System.Drawing.Size(744, 381);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mNameTxt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mTimeSpanCombo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mBeginDatePicker);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.mEndDatePicker);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.mCompanyCombo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.mSalesmanCombo);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.mTypesList);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.mCustomerNameTxt);
            this.Controls.Add(this.mSearchShippingChk);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.mStatesList);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.mItemDescriptionTxt);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.mCommentsTxt);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.mAvailableFieldsList);
            this.Controls.Add(this.mAddFieldBtn);
            this.Controls.Add(this.mRemoveFieldBtn);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.mChosenFieldsList);
            this.Controls.Add(this.mSaveBtn);
            this.Controls.Add(this.mDeleteBtn);
            this.Controls.Add(this.mRunBtn);
            this.Controls.Add(this.mCloseBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mNameTxt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox mTimeSpanCombo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker mBeginDatePicker;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker mEndDatePicker;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox mCompanyCombo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox mSalesmanCombo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckedListBox mTypesList;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox mCustomerNameTxt;
        private System.Windows.Forms.CheckBox mSearchShippingChk;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckedListBox mStatesList;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox mItemDescriptionTxt;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox mCommentsTxt;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ListBox mAvailableFieldsList;
        private System.Windows.Forms.Button mAddFieldBtn;
        private System.Windows.Forms.Button mRemoveFieldBtn;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ListBox mChosenFieldsList;
        private System.Windows.Forms.Button mSaveBtn;
        private System.Windows.Forms.Button mDeleteBtn;
        private System.Windows.Forms.Button mRunBtn;
        private System.Windows.Forms.Button mCloseBtn;
    }
}
