namespace OrderMonkey.Forms
{
    partial class OpenReportForm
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
            this.mReportsList = new System.Windows.Forms.ListBox();
            this.mOpenBtn = new System.Windows.Forms.Button();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mReportsList
            // 
            this.mReportsList.FormattingEnabled = true;
            this.mReportsList.Location = new System.Drawing.Point(12, 12);
            this.mReportsList.Name = "mReportsList";
            this.mReportsList.Size = new System.Drawing.Size(260, 199);
            this.mReportsList.TabIndex = 0;
            this.mReportsList.DoubleClick += new System.EventHandler(this.mOpenBtn_Click);
            // 
            // mOpenBtn
            // 
            this.mOpenBtn.Location = new System.Drawing.Point(116, 220);
            this.mOpenBtn.Name = "mOpenBtn";
            this.mOpenBtn.Size = new System.Drawing.Size(75, 23);
            this.mOpenBtn.TabIndex = 1;
            this.mOpenBtn.Text = "&Open";
            this.mOpenBtn.UseVisualStyleBackColor = true;
            this.mOpenBtn.Click += new System.EventHandler(this.mOpenBtn_Click);
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelBtn.Location = new System.Drawing.Point(197, 220);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.mCancelBtn.TabIndex = 2;
            this.mCancelBtn.Text = "&Cancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            // 
            // OpenReportForm
            // 
            this.AcceptButton = this.mOpenBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelBtn;
            this.ClientSize = new System.Drawing.Size(284, 255);
            this.Controls.Add(this.mReportsList);
            this.Controls.Add(this.mOpenBtn);
            this.Controls.Add(this.mCancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open Report";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox mReportsList;
        private System.Windows.Forms.Button mOpenBtn;
        private System.Windows.Forms.Button mCancelBtn;
    }
}
