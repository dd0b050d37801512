/*
 * Collects a new customer's details for an ID chosen by the caller and exposes them through
 * CustomerInfo and Completed. The constructor locks the ID box and caps each box's length. Save
 * requires only Address 1, then copies every box into a new CustomerInfo, sets Completed and
 * closes. Cancel, Escape or closing the window leave Completed false, and CustomerInfo stays null
 * unless Save got past validation.
 */
using System;
using System.Windows.Forms;
using OrderMonkey;
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms
{
    public class CreateCustomerForm : Form
    {
		private System.ComponentModel.IContainer components;
		private Button mCancelBtn;
		private Button mSaveBtn;
		private TextBox mZipTxt;
		private Label label1;
		private TextBox mContactTxt;
		private Label label23;
		private TextBox mEmailTxt;
		private Label label12;
		private TextBox mFaxTxt;
		private Label label11;
		private TextBox mPhoneTxt;
		private Label label8;
		private Label label10;
		private TextBox mStateTxt;
		private Label label9;
		private TextBox mCityTxt;
		private Label label7;
		private TextBox mAddr2Txt;
		private Label label6;
		private TextBox mAddr1Txt;
		private Label label5;
		private TextBox mCompanyNameTxt;
		private Label label2;
		private TextBox mIDTxt;
		private Label label4;
		private TextBox mCountyTxt;
		private Label label3;

        private CustomerInfo mInfo;
        private bool mCompleted;

		public CreateCustomerForm(string custID)
		{
			InitializeComponent();
            mIDTxt.Text = custID;
            // Disabled so the passed-in ID reaches CustomerInfo unchanged.
            mIDTxt.Enabled = false;
            mCompleted = false;

            // The ID text was assigned above, and MaxLength does not trim text set in code, so a
            // custID longer than 15 characters is kept; these limits only stop typing and pasting
            // past the given counts.
            mIDTxt.MaxLength = 15;
            mCompanyNameTxt.MaxLength = 100;
            mContactTxt.MaxLength = 100;
            mAddr1Txt.MaxLength = 100;
            mAddr2Txt.MaxLength = 100;
            mCityTxt.MaxLength = 50;
            mStateTxt.MaxLength = 2;
            mZipTxt.MaxLength = 10;
            mCountyTxt.MaxLength = 75;
            mPhoneTxt.MaxLength = 14;
            mFaxTxt.MaxLength = 14;
            mEmailTxt.MaxLength = 75;

            mInfo = null;
        }
        public CustomerInfo CustomerInfo { get { return mInfo; } }
        public bool Completed { get { return mCompleted; } }

        private void mCancelBtn_Click(object sender, EventArgs e)
        {
            mCompleted = false;
            Close();
        }

        private void mSaveBtn_Click(object sender, EventArgs e)
        {
            // IsNullOrEmpty lets a whitespace-only address through; no other box is checked, so
            // all the rest may be empty.
            if (String.IsNullOrEmpty(mAddr1Txt.Text))
            {
                MessageBox.Show("Please enter an address.");
                mAddr1Txt.Select();
                return;
            }

            mInfo = new CustomerInfo();
            mInfo.CustomerID = mIDTxt.Text;
            mInfo.CompanyName = mCompanyNameTxt.Text;
            mInfo.SalesContact = mContactTxt.Text;
            mInfo.Address1 = mAddr1Txt.Text;
            mInfo.Address2 = mAddr2Txt.Text;
            mInfo.City = mCityTxt.Text;
            mInfo.State = mStateTxt.Text;
            mInfo.Zip = mZipTxt.Text;
            mInfo.County = mCountyTxt.Text;
            mInfo.Phone = mPhoneTxt.Text;
            mInfo.Fax1 = mFaxTxt.Text;
            mInfo.Email = mEmailTxt.Text;

            // Completed turns true only here, after mInfo has been fully filled.
            mCompleted = true;
            Close();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.mSaveBtn = new System.Windows.Forms.Button();
            this.mZipTxt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mContactTxt = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.mEmailTxt = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.mFaxTxt = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.mPhoneTxt = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.mStateTxt = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.mCityTxt = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.mAddr2Txt = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.mAddr1Txt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.mCompanyNameTxt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mIDTxt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.mCountyTxt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelBtn.Location = new System.Drawing.Point(181, 300);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.mCancelBtn.TabIndex = 81;
            this.mCancelBtn.Text = "C&ancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
            // 
            // mSaveBtn
            // 
            this.mSaveBtn.Location = new System.Drawing.Point(270, 300);
            this.mSaveBtn.Name = "mSaveBtn";
            this.mSaveBtn.Size = new System.Drawing.Size(75, 23);
            this.mSaveBtn.TabIndex = 80;
            this.mSaveBtn.Text = "&Save";
            this.mSaveBtn.UseVisualStyleBackColor = true;
            this.mSaveBtn.Click += new System.EventHandler(this.mSaveBtn_Click);
            // 
            // mZipTxt
            // 
            this.mZipTxt.BackColor = System.Drawing.SystemColors.Window;
            this.mZipTxt.Location = new System.Drawing.Point(280, 169);
            this.mZipTxt.Name = "mZipTxt";
            this.mZipTxt.Size = new System.Drawing.Size(65, 20);
            this.mZipTxt.TabIndex = 71;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(203, 13);
            this.label1.TabIndex = 79;
            this.label1.Text = "Please enter customer inforrmation below.";
            // 
            // mContactTxt
            // 
            this.mContactTxt.BackColor = System.Drawing.SystemColors.Window;
            this.mContactTxt.Location = new System.Drawing.Point(152, 63);
            this.mContactTxt.Name = "mContactTxt";
            this.mContactTxt.Size = new System.Drawing.Size(193, 20);
            this.mContactTxt.TabIndex = 60;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(47, 66);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(75, 13);
            this.label23.TabIndex = 78;
            this.label23.Text = "Contact Name";
            // 
            // mEmailTxt
            // 
            this.mEmailTxt.BackColor = System.Drawing.SystemColors.Window;
            this.mEmailTxt.Location = new System.Drawing.Point(152, 273);
            this.mEmailTxt.Name = "mEmailTxt";
            this.mEmailTxt.Size = new System.Drawing.Size(193, 20);
            this.mEmailTxt.TabIndex = 77;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(252, 172);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(22, 13);
            this.label12.TabIndex = 57;
            this.label12.Text = "Zip";
            // 
            // mFaxTxt
            // 
            this.mFaxTxt.BackColor = System.Drawing.SystemColors.Window;
            this.mFaxTxt.Location = new System.Drawing.Point(245, 247);
            this.mFaxTxt.Name = "mFaxTxt";
            this.mFaxTxt.Size = new System.Drawing.Size(100, 20);
            this.mFaxTxt.TabIndex = 76;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(49, 276);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 75;
            this.label11.Text = "Email";
            // 
            // mPhoneTxt
            // 
            this.mPhoneTxt.BackColor = System.Drawing.SystemColors.Window;
            this.mPhoneTxt.Location = new System.Drawing.Point(245, 221);
            this.mPhoneTxt.Name = "mPhoneTxt";
            this.mPhoneTxt.Size = new System.Drawing.Size(99, 20);
            this.mPhoneTxt.TabIndex = 75;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(48, 250);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 13);
            this.label8.TabIndex = 73;
            this.label8.Text = "Fax";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(48, 224);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(38, 13);
            this.label10.TabIndex = 72;
            this.label10.Text = "Phone";
            // 
            // mStateTxt
            // 
            this.mStateTxt.BackColor = System.Drawing.SystemColors.Window;
            this.mStateTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.mStateTxt.Location = new System.Drawing.Point(217, 169);
            this.mStateTxt.Name = "mStateTxt";
            this.mStateTxt.Size = new System.Drawing.Size(29, 20);
            this.mStateTxt.TabIndex = 70;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(179, 172);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 13);
            this.label9.TabIndex = 69;
            this.label9.Text = "State";
            // 
            // mCityTxt
            // 
            this.mCityTxt.BackColor = System.Drawing.SystemColors.Window;
            this.mCityTxt.Location = new System.Drawing.Point(86, 169);
            this.mCityTxt.Name = "mCityTxt";
            this.mCityTxt.Size = new System.Drawing.Size(87, 20);
            this.mCityTxt.TabIndex = 68;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(47, 172);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 13);
            this.label7.TabIndex = 67;
            this.label7.Text = "City";
            // 
            // mAddr2Txt
            // 
            this.mAddr2Txt.BackColor = System.Drawing.SystemColors.Window;
            this.mAddr2Txt.Location = new System.Drawing.Point(152, 142);
            this.mAddr2Txt.Name = "mAddr2Txt";
            this.mAddr2Txt.Size = new System.Drawing.Size(193, 20);
            this.mAddr2Txt.TabIndex = 66;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(47, 145);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 13);
            this.label6.TabIndex = 65;
            this.label6.Text = "Address 2";
            // 
            // mAddr1Txt
            // 
            this.mAddr1Txt.BackColor = System.Drawing.SystemColors.Window;
            this.mAddr1Txt.Location = new System.Drawing.Point(152, 116);
            this.mAddr1Txt.Name = "mAddr1Txt";
            this.mAddr1Txt.Size = new System.Drawing.Size(193, 20);
            this.mAddr1Txt.TabIndex = 64;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(47, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 63;
            this.label5.Text = "Address 1";
            // 
            // mCompanyNameTxt
            // 
            this.mCompanyNameTxt.BackColor = System.Drawing.SystemColors.Window;
            this.mCompanyNameTxt.Location = new System.Drawing.Point(152, 90);
            this.mCompanyNameTxt.Name = "mCompanyNameTxt";
            this.mCompanyNameTxt.Size = new System.Drawing.Size(193, 20);
            this.mCompanyNameTxt.TabIndex = 62;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 61;
            this.label2.Text = "Company Name";
            // 
            // mIDTxt
            // 
            this.mIDTxt.BackColor = System.Drawing.SystemColors.Window;
            this.mIDTxt.Location = new System.Drawing.Point(245, 37);
            this.mIDTxt.Name = "mIDTxt";
            this.mIDTxt.Size = new System.Drawing.Size(100, 20);
            this.mIDTxt.TabIndex = 59;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(47, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 58;
            this.label4.Text = "Customer ID:";
            // 
            // mCountyTxt
            // 
            this.mCountyTxt.BackColor = System.Drawing.SystemColors.Window;
            this.mCountyTxt.Location = new System.Drawing.Point(245, 195);
            this.mCountyTxt.Name = "mCountyTxt";
            this.mCountyTxt.Size = new System.Drawing.Size(99, 20);
            this.mCountyTxt.TabIndex = 74;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(48, 198);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 82;
            this.label3.Text = "County";
            // 
            // CreateCustomerForm
            // 
            this.AcceptButton = this.mSaveBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelBtn;
            this.ClientSize = new System.Drawing.Size(357, 337);
            this.Controls.Add(this.mCountyTxt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mCancelBtn);
            this.Controls.Add(this.mSaveBtn);
            this.Controls.Add(this.mZipTxt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mContactTxt);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.mEmailTxt);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.mFaxTxt);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.mPhoneTxt);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.mStateTxt);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.mCityTxt);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.mAddr2Txt);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.mAddr1Txt);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.mCompanyNameTxt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mIDTxt);
            this.Controls.Add(this.label4);
            this.Name = "CreateCustomerForm";
            this.Text = "Create Customer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
