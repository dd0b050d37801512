using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OrderMonkey.Forms
{
    partial class ServerSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox mHostTxt;
        private System.Windows.Forms.NumericUpDown mPortNum;
        private System.Windows.Forms.TextBox mUserTxt;
        private System.Windows.Forms.TextBox mPasswordTxt;
        private System.Windows.Forms.TextBox mDatabaseTxt;
        private System.Windows.Forms.Button mOKBtn;
        private System.Windows.Forms.Button mCancelBtn;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            mHostTxt = new System.Windows.Forms.TextBox();
            mPortNum = new System.Windows.Forms.NumericUpDown();
            mUserTxt = new System.Windows.Forms.TextBox();
            mPasswordTxt = new System.Windows.Forms.TextBox();
            mDatabaseTxt = new System.Windows.Forms.TextBox();
            mOKBtn = new System.Windows.Forms.Button();
            mCancelBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(mPortNum)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 15);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(29, 13);
            label1.TabIndex = 0;
            label1.Text = "Host";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 41);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(26, 13);
            label2.TabIndex = 2;
            label2.Text = "Port";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 67);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(29, 13);
            label3.TabIndex = 4;
            label3.Text = "User";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(12, 93);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(53, 13);
            label4.TabIndex = 6;
            label4.Text = "Password";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(12, 119);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(53, 13);
            label5.TabIndex = 8;
            label5.Text = "Database";
            // 
            // mHostTxt
            // 
            mHostTxt.Location = new System.Drawing.Point(90, 12);
            mHostTxt.Name = "mHostTxt";
            mHostTxt.Size = new System.Drawing.Size(180, 20);
            mHostTxt.TabIndex = 1;
            // 
            // mPortNum
            // 
            mPortNum.Location = new System.Drawing.Point(90, 38);
            mPortNum.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            mPortNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            mPortNum.Name = "mPortNum";
            mPortNum.Size = new System.Drawing.Size(80, 20);
            mPortNum.TabIndex = 3;
            // 
            // mUserTxt
            // 
            mUserTxt.Location = new System.Drawing.Point(90, 64);
            mUserTxt.Name = "mUserTxt";
            mUserTxt.Size = new System.Drawing.Size(180, 20);
            mUserTxt.TabIndex = 5;
            // 
            // mPasswordTxt
            // 
            mPasswordTxt.Location = new System.Drawing.Point(90, 90);
            mPasswordTxt.Name = "mPasswordTxt";
            mPasswordTxt.Size = new System.Drawing.Size(180, 20);
            mPasswordTxt.TabIndex = 7;
            mPasswordTxt.UseSystemPasswordChar = true;
            // 
            // mDatabaseTxt
            // 
            mDatabaseTxt.Location = new System.Drawing.Point(90, 116);
            mDatabaseTxt.Name = "mDatabaseTxt";
            mDatabaseTxt.Size = new System.Drawing.Size(180, 20);
            mDatabaseTxt.TabIndex = 9;
            // 
            // mOKBtn
            // 
            mOKBtn.Location = new System.Drawing.Point(114, 146);
            mOKBtn.Name = "mOKBtn";
            mOKBtn.Size = new System.Drawing.Size(75, 23);
            mOKBtn.TabIndex = 10;
            mOKBtn.Text = "&OK";
            mOKBtn.UseVisualStyleBackColor = true;
            mOKBtn.Click += new System.EventHandler(this.mOKBtn_Click);
            // 
            // mCancelBtn
            // 
            mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            mCancelBtn.Location = new System.Drawing.Point(195, 146);
            mCancelBtn.Name = "mCancelBtn";
            mCancelBtn.Size = new System.Drawing.Size(75, 23);
            mCancelBtn.TabIndex = 11;
            mCancelBtn.Text = "&Cancel";
            mCancelBtn.UseVisualStyleBackColor = true;
            // 
            // ServerSettingsForm
            // 
            this.AcceptButton = mOKBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = mCancelBtn;
            this.ClientSize = new System.Drawing.Size(284, 181);
            this.Controls.Add(label1);
            this.Controls.Add(mHostTxt);
            this.Controls.Add(label2);
            this.Controls.Add(mPortNum);
            this.Controls.Add(label3);
            this.Controls.Add(mUserTxt);
            this.Controls.Add(label4);
            this.Controls.Add(mPasswordTxt);
            this.Controls.Add(label5);
            this.Controls.Add(mDatabaseTxt);
            this.Controls.Add(mOKBtn);
            this.Controls.Add(mCancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Server Settings";
            ((System.ComponentModel.ISupportInitialize)(mPortNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
