namespace OrderMonkey.Forms.SetupWizard
{
    partial class SetupFinished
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
            this.mStartingIdNumeric = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label17 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mStartingIdNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // mStartingIdNumeric
            // 
            this.mStartingIdNumeric.Location = new System.Drawing.Point(119, 1);
            this.mStartingIdNumeric.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.mStartingIdNumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mStartingIdNumeric.Name = "mStartingIdNumeric";
            this.mStartingIdNumeric.Size = new System.Drawing.Size(63, 20);
            this.mStartingIdNumeric.TabIndex = 5;
            this.mStartingIdNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(3, 3);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(110, 13);
            this.label27.TabIndex = 4;
            this.label27.Text = "Starting Reference ID";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(188, 3);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(65, 13);
            this.linkLabel1.TabIndex = 6;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "What's this?";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(3, 250);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(220, 13);
            this.label17.TabIndex = 7;
            this.label17.Text = "That's it!  Click 'Finish' to complete the Setup.";
            // 
            // SetupFinished
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label17);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.mStartingIdNumeric);
            this.Controls.Add(this.label27);
            this.Name = "SetupFinished";
            this.Size = new System.Drawing.Size(600, 325);
            ((System.ComponentModel.ISupportInitialize)(this.mStartingIdNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown mStartingIdNumeric;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label17;
    }
}
