namespace OrderMonkey.Forms
{
    partial class MessageBoxPersistent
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
            this.mNoToAll = new System.Windows.Forms.Button();
            this.mNo = new System.Windows.Forms.Button();
            this.mYesToAll = new System.Windows.Forms.Button();
            this.mYes = new System.Windows.Forms.Button();
            this.mLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mNoToAll
            // 
            this.mNoToAll.Location = new System.Drawing.Point(347, 58);
            this.mNoToAll.Name = "mNoToAll";
            this.mNoToAll.Size = new System.Drawing.Size(75, 23);
            this.mNoToAll.TabIndex = 9;
            this.mNoToAll.Text = "N&o to All";
            this.mNoToAll.UseVisualStyleBackColor = true;
            this.mNoToAll.Click += new System.EventHandler(this.mNoToAll_Click);
            // 
            // mNo
            // 
            this.mNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mNo.Location = new System.Drawing.Point(266, 58);
            this.mNo.Name = "mNo";
            this.mNo.Size = new System.Drawing.Size(75, 23);
            this.mNo.TabIndex = 8;
            this.mNo.Text = "&No";
            this.mNo.UseVisualStyleBackColor = true;
            this.mNo.Click += new System.EventHandler(this.mNo_Click);
            // 
            // mYesToAll
            // 
            this.mYesToAll.Location = new System.Drawing.Point(185, 58);
            this.mYesToAll.Name = "mYesToAll";
            this.mYesToAll.Size = new System.Drawing.Size(75, 23);
            this.mYesToAll.TabIndex = 7;
            this.mYesToAll.Text = "Yes to &All";
            this.mYesToAll.UseVisualStyleBackColor = true;
            this.mYesToAll.Click += new System.EventHandler(this.mYesToAll_Click);
            // 
            // mYes
            // 
            this.mYes.Location = new System.Drawing.Point(104, 58);
            this.mYes.Name = "mYes";
            this.mYes.Size = new System.Drawing.Size(75, 23);
            this.mYes.TabIndex = 6;
            this.mYes.Text = "&Yes";
            this.mYes.UseVisualStyleBackColor = true;
            this.mYes.Click += new System.EventHandler(this.mYes_Click);
            // 
            // mLabel
            // 
            this.mLabel.AutoSize = true;
            this.mLabel.Location = new System.Drawing.Point(12, 18);
            this.mLabel.Name = "mLabel";
            this.mLabel.Size = new System.Drawing.Size(35, 13);
            this.mLabel.TabIndex = 5;
            this.mLabel.Text = "label1";
            // 
            // MessageBoxPersistent
            // 
            this.AcceptButton = this.mYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mNo;
            this.ClientSize = new System.Drawing.Size(438, 99);
            this.Controls.Add(this.mNoToAll);
            this.Controls.Add(this.mNo);
            this.Controls.Add(this.mYesToAll);
            this.Controls.Add(this.mYes);
            this.Controls.Add(this.mLabel);
            this.Name = "MessageBoxPersistent";
            this.Text = "MessageBoxPersistent";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button mNoToAll;
        private System.Windows.Forms.Button mNo;
        private System.Windows.Forms.Button mYesToAll;
        private System.Windows.Forms.Button mYes;
        private System.Windows.Forms.Label mLabel;
    }
}
