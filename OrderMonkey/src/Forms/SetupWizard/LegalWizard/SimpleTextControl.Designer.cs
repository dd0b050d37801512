using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
 
namespace OrderMonkey.Forms.SetupWizard.LegalWizard
{
    /// <summary>
    /// The legal wizard page for the two pages of plain text.
    /// </summary>
    public partial class SimpleTextControl : WizardTab
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mPage1Txt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox mPage2Txt;
        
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
            mPage1Txt = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            mPage2Txt = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(41, 13);
            label1.TabIndex = 0;
            label1.Text = "Page 1";
            // 
            // mPage1Txt
            // 
            mPage1Txt.AcceptsReturn = true;
            mPage1Txt.Location = new System.Drawing.Point(6, 19);
            mPage1Txt.Multiline = true;
            mPage1Txt.Name = "mPage1Txt";
            mPage1Txt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            mPage1Txt.Size = new System.Drawing.Size(580, 140);
            mPage1Txt.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 166);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(41, 13);
            label2.TabIndex = 2;
            label2.Text = "Page 2";
            // 
            // mPage2Txt
            // 
            mPage2Txt.AcceptsReturn = true;
            mPage2Txt.Location = new System.Drawing.Point(6, 182);
            mPage2Txt.Multiline = true;
            mPage2Txt.Name = "mPage2Txt";
            mPage2Txt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            mPage2Txt.Size = new System.Drawing.Size(580, 140);
            mPage2Txt.TabIndex = 3;
            // 
            // SimpleTextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(label1);
            this.Controls.Add(mPage1Txt);
            this.Controls.Add(label2);
            this.Controls.Add(mPage2Txt);
            this.Name = "SimpleTextControl";
            this.Size = new System.Drawing.Size(590, 332);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
