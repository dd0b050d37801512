namespace OrderMonkey.Forms.SetupWizard
{
    partial class SetupWizardForm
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
            this.mTabs = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.mSetupCompany1 = new OrderMonkey.Forms.SetupWizard.SetupCompany();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.mSetupCompany2 = new OrderMonkey.Forms.SetupWizard.SetupCompany2();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.mSetupCompanyLogo = new OrderMonkey.Forms.SetupWizard.SetupCompanyLogo();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.mSetupSalesman = new OrderMonkey.Forms.SetupWizard.SetupSalesman();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.mSetupFinished = new OrderMonkey.Forms.SetupWizard.SetupFinished();
            this.mNextBtn = new System.Windows.Forms.Button();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.mBackBtn = new System.Windows.Forms.Button();
            this.mTabs.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // mTabs
            // 
            this.mTabs.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.mTabs.Controls.Add(this.tabPage1);
            this.mTabs.Controls.Add(this.tabPage2);
            this.mTabs.Controls.Add(this.tabPage3);
            this.mTabs.Controls.Add(this.tabPage4);
            this.mTabs.Controls.Add(this.tabPage5);
            this.mTabs.Location = new System.Drawing.Point(12, 2);
            this.mTabs.Name = "mTabs";
            this.mTabs.SelectedIndex = 0;
            this.mTabs.Size = new System.Drawing.Size(617, 381);
            this.mTabs.TabIndex = 0;
            this.mTabs.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.mSetupCompany1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(609, 352);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Please enter information about your company below";
            // 
            // mSetupCompany1
            // 
            this.mSetupCompany1.Location = new System.Drawing.Point(4, 39);
            this.mSetupCompany1.Name = "mSetupCompany1";
            this.mSetupCompany1.Size = new System.Drawing.Size(600, 300);
            this.mSetupCompany1.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.mSetupCompany2);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(609, 352);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(250, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Please enter information about your company below";
            // 
            // mSetupCompany2
            // 
            this.mSetupCompany2.Location = new System.Drawing.Point(3, 39);
            this.mSetupCompany2.Name = "mSetupCompany2";
            this.mSetupCompany2.Size = new System.Drawing.Size(600, 310);
            this.mSetupCompany2.TabIndex = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.mSetupCompanyLogo);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(609, 352);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // mSetupCompanyLogo
            // 
            this.mSetupCompanyLogo.Location = new System.Drawing.Point(3, 3);
            this.mSetupCompanyLogo.Name = "mSetupCompanyLogo";
            this.mSetupCompanyLogo.Size = new System.Drawing.Size(600, 325);
            this.mSetupCompanyLogo.TabIndex = 1;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.mSetupSalesman);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(609, 352);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // mSetupSalesman
            // 
            this.mSetupSalesman.Location = new System.Drawing.Point(3, 3);
            this.mSetupSalesman.Name = "mSetupSalesman";
            this.mSetupSalesman.Size = new System.Drawing.Size(600, 325);
            this.mSetupSalesman.TabIndex = 1;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.mSetupFinished);
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(609, 352);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // mSetupFinished
            // 
            this.mSetupFinished.Location = new System.Drawing.Point(3, 3);
            this.mSetupFinished.Name = "mSetupFinished";
            this.mSetupFinished.Size = new System.Drawing.Size(600, 325);
            this.mSetupFinished.TabIndex = 1;
            // 
            // mNextBtn
            // 
            this.mNextBtn.Enabled = false;
            this.mNextBtn.Location = new System.Drawing.Point(469, 389);
            this.mNextBtn.Name = "mNextBtn";
            this.mNextBtn.Size = new System.Drawing.Size(75, 23);
            this.mNextBtn.TabIndex = 10;
            this.mNextBtn.Text = "&Next";
            this.mNextBtn.UseVisualStyleBackColor = true;
            this.mNextBtn.Click += new System.EventHandler(this.mNextBtn_Click);
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.Location = new System.Drawing.Point(550, 389);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.mCancelBtn.TabIndex = 11;
            this.mCancelBtn.Text = "C&ancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
            // 
            // mBackBtn
            // 
            this.mBackBtn.Location = new System.Drawing.Point(12, 389);
            this.mBackBtn.Name = "mBackBtn";
            this.mBackBtn.Size = new System.Drawing.Size(75, 23);
            this.mBackBtn.TabIndex = 26;
            this.mBackBtn.Text = "&Back";
            this.mBackBtn.UseVisualStyleBackColor = true;
            this.mBackBtn.Click += new System.EventHandler(this.mBackBtn_Click);
            // 
            // SetupWizardForm
            // 
            this.AcceptButton = this.mNextBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelBtn;
            this.ClientSize = new System.Drawing.Size(638, 425);
            this.Controls.Add(this.mBackBtn);
            this.Controls.Add(this.mCancelBtn);
            this.Controls.Add(this.mNextBtn);
            this.Controls.Add(this.mTabs);
            this.Name = "SetupWizardForm";
            this.Text = "OrderMonkey Setup";
            this.mTabs.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl mTabs;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label1;
        private OrderMonkey.Forms.SetupWizard.SetupCompany mSetupCompany1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label2;
        private OrderMonkey.Forms.SetupWizard.SetupCompany2 mSetupCompany2;
        private System.Windows.Forms.TabPage tabPage3;
        private OrderMonkey.Forms.SetupWizard.SetupCompanyLogo mSetupCompanyLogo;
        private System.Windows.Forms.TabPage tabPage4;
        private OrderMonkey.Forms.SetupWizard.SetupSalesman mSetupSalesman;
        private System.Windows.Forms.TabPage tabPage5;
        private OrderMonkey.Forms.SetupWizard.SetupFinished mSetupFinished;
        private System.Windows.Forms.Button mNextBtn;
        private System.Windows.Forms.Button mCancelBtn;
        private System.Windows.Forms.Button mBackBtn;
    }
}
