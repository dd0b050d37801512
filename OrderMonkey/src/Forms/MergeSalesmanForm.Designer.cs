namespace OrderMonkey.Forms
{
    partial class MergeSalesmanForm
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
            this.mSalesmenList = new System.Windows.Forms.CheckedListBox();
            this.mSetupSalesman = new OrderMonkey.Forms.SetupWizard.SetupSalesman();
            this.mOkBtn = new System.Windows.Forms.Button();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(246, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tick the salespeople to merge, then describe the merged one";
            // 
            // mSalesmenList
            // 
            this.mSalesmenList.CheckOnClick = true;
            this.mSalesmenList.FormattingEnabled = true;
            this.mSalesmenList.Location = new System.Drawing.Point(15, 28);
            this.mSalesmenList.Name = "mSalesmenList";
            this.mSalesmenList.Size = new System.Drawing.Size(250, 139);
            this.mSalesmenList.TabIndex = 1;
            this.mSalesmenList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.mSalesmenList_ItemCheck);
            // 
            // mSetupSalesman
            // 
            this.mSetupSalesman.Location = new System.Drawing.Point(3, 175);
            this.mSetupSalesman.Name = "mSetupSalesman";
            this.mSetupSalesman.Size = new System.Drawing.Size(600, 201);
            this.mSetupSalesman.TabIndex = 2;
            // 
            // mOkBtn
            // 
            this.mOkBtn.Enabled = false;
            this.mOkBtn.Location = new System.Drawing.Point(440, 382);
            this.mOkBtn.Name = "mOkBtn";
            this.mOkBtn.Size = new System.Drawing.Size(75, 23);
            this.mOkBtn.TabIndex = 3;
            this.mOkBtn.Text = "&Merge";
            this.mOkBtn.UseVisualStyleBackColor = true;
            this.mOkBtn.Click += new System.EventHandler(this.mOkBtn_Click);
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.Location = new System.Drawing.Point(521, 382);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.mCancelBtn.TabIndex = 4;
            this.mCancelBtn.Text = "C&ancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
            // 
            // MergeSalesmanForm
            // 
            this.AcceptButton = this.mOkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelBtn;
            this.ClientSize = new System.Drawing.Size(608, 417);
            this.Controls.Add(this.mCancelBtn);
            this.Controls.Add(this.mOkBtn);
            this.Controls.Add(this.mSetupSalesman);
            this.Controls.Add(this.mSalesmenList);
            this.Controls.Add(this.label1);
            this.Name = "MergeSalesmanForm";
            this.Text = "Merge Salespeople";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox mSalesmenList;
        private OrderMonkey.Forms.SetupWizard.SetupSalesman mSetupSalesman;
        private System.Windows.Forms.Button mOkBtn;
        private System.Windows.Forms.Button mCancelBtn;
    }
}
