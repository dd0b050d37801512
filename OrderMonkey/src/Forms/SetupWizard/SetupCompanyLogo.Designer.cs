namespace OrderMonkey.Forms.SetupWizard
{
    partial class SetupCompanyLogo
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
            this.mClearLogoBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.mLogoThumbnail = new System.Windows.Forms.PictureBox();
            this.mLogoBrowseBtn = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mLogoThumbnail)).BeginInit();
            this.SuspendLayout();
            // 
            // mClearLogoBtn
            // 
            this.mClearLogoBtn.Enabled = false;
            this.mClearLogoBtn.Location = new System.Drawing.Point(46, 58);
            this.mClearLogoBtn.Name = "mClearLogoBtn";
            this.mClearLogoBtn.Size = new System.Drawing.Size(75, 23);
            this.mClearLogoBtn.TabIndex = 8;
            this.mClearLogoBtn.Text = "C&lear";
            this.mClearLogoBtn.UseVisualStyleBackColor = true;
            this.mClearLogoBtn.Click += new System.EventHandler(this.mClearLogoBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.mLogoThumbnail);
            this.groupBox1.Location = new System.Drawing.Point(139, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(196, 159);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Preview";
            // 
            // mLogoThumbnail
            // 
            this.mLogoThumbnail.Location = new System.Drawing.Point(32, 18);
            this.mLogoThumbnail.Name = "mLogoThumbnail";
            this.mLogoThumbnail.Size = new System.Drawing.Size(135, 135);
            this.mLogoThumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.mLogoThumbnail.TabIndex = 0;
            this.mLogoThumbnail.TabStop = false;
            // 
            // mLogoBrowseBtn
            // 
            this.mLogoBrowseBtn.Location = new System.Drawing.Point(46, 29);
            this.mLogoBrowseBtn.Name = "mLogoBrowseBtn";
            this.mLogoBrowseBtn.Size = new System.Drawing.Size(75, 23);
            this.mLogoBrowseBtn.TabIndex = 6;
            this.mLogoBrowseBtn.Text = "B&rowse";
            this.mLogoBrowseBtn.UseVisualStyleBackColor = true;
            this.mLogoBrowseBtn.Click += new System.EventHandler(this.mLogoBrowseBtn_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(3, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(279, 13);
            this.label16.TabIndex = 5;
            this.label16.Text = "If you have a Company logo you can add it here (optional)";
            // 
            // SetupCompanyLogo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mClearLogoBtn);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.mLogoBrowseBtn);
            this.Controls.Add(this.label16);
            this.Name = "SetupCompanyLogo";
            this.Size = new System.Drawing.Size(600, 325);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mLogoThumbnail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button mClearLogoBtn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox mLogoThumbnail;
        private System.Windows.Forms.Button mLogoBrowseBtn;
        private System.Windows.Forms.Label label16;
    }
}
