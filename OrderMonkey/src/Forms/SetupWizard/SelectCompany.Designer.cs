using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
 
namespace OrderMonkey.Forms.SetupWizard
{
    /// <summary>
    /// A list to pick one company from.
    /// </summary>
    public partial class SelectCompany : WizardTab
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox mCompanyListBox;
        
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
            mCompanyListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(120, 13);
            label1.TabIndex = 0;
            label1.Text = "Please select a company";
            // 
            // mCompanyListBox
            // 
            mCompanyListBox.FormattingEnabled = true;
            mCompanyListBox.Location = new System.Drawing.Point(6, 22);
            mCompanyListBox.Name = "mCompanyListBox";
            mCompanyListBox.Size = new System.Drawing.Size(300, 199);
            mCompanyListBox.TabIndex = 1;
            mCompanyListBox.SelectedIndexChanged += new System.EventHandler(this.mCompanyListBox_SelectedIndexChanged);
            // 
            // SelectCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(label1);
            this.Controls.Add(mCompanyListBox);
            this.Name = "SelectCompany";
            this.Size = new System.Drawing.Size(502, 284);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
