using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
 
namespace OrderMonkey.Forms.SetupWizard
{
    /// <summary>
    /// A list to pick one salesperson from.
    /// </summary>
    public partial class SelectSalesman : WizardTab
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox mSalesmanListBox;
        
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
            mSalesmanListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(130, 13);
            label1.TabIndex = 0;
            label1.Text = "Please select a salesperson";
            // 
            // mSalesmanListBox
            // 
            mSalesmanListBox.FormattingEnabled = true;
            mSalesmanListBox.Location = new System.Drawing.Point(6, 22);
            mSalesmanListBox.Name = "mSalesmanListBox";
            mSalesmanListBox.Size = new System.Drawing.Size(300, 199);
            mSalesmanListBox.TabIndex = 1;
            mSalesmanListBox.SelectedIndexChanged += new System.EventHandler(this.mSalesmanListBox_SelectedIndexChanged);
            // 
            // SelectSalesman
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(label1);
            this.Controls.Add(mSalesmanListBox);
            this.Name = "SelectSalesman";
            this.Size = new System.Drawing.Size(502, 284);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
