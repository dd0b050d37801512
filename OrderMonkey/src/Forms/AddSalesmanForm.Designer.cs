namespace OrderMonkey.Forms
{
    partial class AddSalesmanForm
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
            this.mSetupSalesman = new OrderMonkey.Forms.SetupWizard.SetupSalesman();
            this.mNextBtn = new System.Windows.Forms.Button();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.mTabs.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mTabs
            // 
            this.mTabs.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.mTabs.Controls.Add(this.tabPage1);
            this.mTabs.Location = new System.Drawing.Point(1, 1);
            this.mTabs.Name = "mTabs";
            this.mTabs.SelectedIndex = 0;
            this.mTabs.Size = new System.Drawing.Size(595, 314);
            this.mTabs.TabIndex = 0;
            this.mTabs.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.mSetupSalesman);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(587, 285);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // mSetupSalesman
            // 
            this.mSetupSalesman.Location = new System.Drawing.Point(3, 8);
            this.mSetupSalesman.Name = "mSetupSalesman";
            this.mSetupSalesman.Size = new System.Drawing.Size(600, 201);
            this.mSetupSalesman.TabIndex = 1;
            // 
            // mNextBtn
            // 
            this.mNextBtn.Enabled = false;
            this.mNextBtn.Location = new System.Drawing.Point(439, 320);
            this.mNextBtn.Name = "mNextBtn";
            this.mNextBtn.Size = new System.Drawing.Size(75, 23);
            this.mNextBtn.TabIndex = 10;
            this.mNextBtn.Text = "&Finish";
            this.mNextBtn.UseVisualStyleBackColor = true;
            this.mNextBtn.Click += new System.EventHandler(this.mNextBtn_Click);
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.Location = new System.Drawing.Point(520, 320);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.mCancelBtn.TabIndex = 11;
            this.mCancelBtn.Text = "C&ancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
            // 
            // AddSalesmanForm
            // 
            this.AcceptButton = this.mNextBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelBtn;
            this.ClientSize = new System.Drawing.Size(608, 356);
            this.Controls.Add(this.mCancelBtn);
            this.Controls.Add(this.mNextBtn);
            this.Controls.Add(this.mTabs);
            this.Name = "AddSalesmanForm";
            this.Text = "Create Salesperson";
            this.mTabs.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl mTabs;
        private System.Windows.Forms.TabPage tabPage1;
        private OrderMonkey.Forms.SetupWizard.SetupSalesman mSetupSalesman;
        private System.Windows.Forms.Button mNextBtn;
        private System.Windows.Forms.Button mCancelBtn;
    }
}
