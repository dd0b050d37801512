using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OrderMonkey.Forms
{
    public partial class PreferencesForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox mCompanyCombo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox mSalesmanCombo;
        private System.Windows.Forms.Button mOKBtn;
        private System.Windows.Forms.Button mCancelBtn;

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
            mCompanyCombo = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            mSalesmanCombo = new System.Windows.Forms.ComboBox();
            mOKBtn = new System.Windows.Forms.Button();
            mCancelBtn = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 15);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(90, 13);
            label1.TabIndex = 0;
            label1.Text = "Default Company";
            // 
            // mCompanyCombo
            // 
            mCompanyCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            mCompanyCombo.FormattingEnabled = true;
            mCompanyCombo.Location = new System.Drawing.Point(130, 12);
            mCompanyCombo.Name = "mCompanyCombo";
            mCompanyCombo.Size = new System.Drawing.Size(200, 21);
            mCompanyCombo.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 42);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(108, 13);
            label2.TabIndex = 2;
            label2.Text = "Default Salesperson";
            // 
            // mSalesmanCombo
            // 
            mSalesmanCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            mSalesmanCombo.FormattingEnabled = true;
            mSalesmanCombo.Location = new System.Drawing.Point(130, 39);
            mSalesmanCombo.Name = "mSalesmanCombo";
            mSalesmanCombo.Size = new System.Drawing.Size(200, 21);
            mSalesmanCombo.TabIndex = 3;
            // 
            // mOKBtn
            // 
            mOKBtn.Location = new System.Drawing.Point(174, 74);
            mOKBtn.Name = "mOKBtn";
            mOKBtn.Size = new System.Drawing.Size(75, 23);
            mOKBtn.TabIndex = 4;
            mOKBtn.Text = "&OK";
            mOKBtn.UseVisualStyleBackColor = true;
            mOKBtn.Click += new System.EventHandler(mOKBtn_Click);
            // 
            // mCancelBtn
            // 
            mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            mCancelBtn.Location = new System.Drawing.Point(255, 74);
            mCancelBtn.Name = "mCancelBtn";
            mCancelBtn.Size = new System.Drawing.Size(75, 23);
            mCancelBtn.TabIndex = 5;
            mCancelBtn.Text = "C&ancel";
            mCancelBtn.UseVisualStyleBackColor = true;
            // 
            // PreferencesForm
            // 
            AcceptButton = mOKBtn;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = mCancelBtn;
            ClientSize = new System.Drawing.Size(342, 109);
            Controls.Add(mCancelBtn);
            Controls.Add(mOKBtn);
            Controls.Add(mSalesmanCombo);
            Controls.Add(label2);
            Controls.Add(mCompanyCombo);
            Controls.Add(label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PreferencesForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Preferences";
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
