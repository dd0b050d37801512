using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
 
namespace OrderMonkey.Forms.SetupWizard.LegalWizard
{
    /// <summary>
    /// The legal wizard page choosing the PDF file appended to quotes.
    /// </summary>
    public partial class PDFInputControl : WizardTab
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mPathTxt;
        private System.Windows.Forms.Button mBrowseBtn;
        private System.Windows.Forms.Label mStoredLbl;
        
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
            mPathTxt = new System.Windows.Forms.TextBox();
            mBrowseBtn = new System.Windows.Forms.Button();
            mStoredLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(142, 13);
            label1.TabIndex = 0;
            label1.Text = "PDF file to append to quotes";
            // 
            // mPathTxt
            // 
            mPathTxt.Location = new System.Drawing.Point(6, 22);
            mPathTxt.Name = "mPathTxt";
            mPathTxt.Size = new System.Drawing.Size(440, 20);
            mPathTxt.TabIndex = 1;
            mPathTxt.TextChanged += new System.EventHandler(this.mPathTxt_TextChanged);
            // 
            // mBrowseBtn
            // 
            mBrowseBtn.Location = new System.Drawing.Point(452, 20);
            mBrowseBtn.Name = "mBrowseBtn";
            mBrowseBtn.Size = new System.Drawing.Size(75, 23);
            mBrowseBtn.TabIndex = 2;
            mBrowseBtn.Text = "B&rowse";
            mBrowseBtn.UseVisualStyleBackColor = true;
            mBrowseBtn.Click += new System.EventHandler(this.mBrowseBtn_Click);
            // 
            // mStoredLbl
            // 
            mStoredLbl.AutoSize = true;
            mStoredLbl.Location = new System.Drawing.Point(3, 52);
            mStoredLbl.Name = "mStoredLbl";
            mStoredLbl.Size = new System.Drawing.Size(0, 13);
            mStoredLbl.TabIndex = 3;
            mStoredLbl.Text = "";
            // 
            // PDFInputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(label1);
            this.Controls.Add(mPathTxt);
            this.Controls.Add(mBrowseBtn);
            this.Controls.Add(mStoredLbl);
            this.Name = "PDFInputControl";
            this.Size = new System.Drawing.Size(547, 248);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
