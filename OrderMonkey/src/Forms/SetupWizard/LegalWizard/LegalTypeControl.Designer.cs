using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
 
namespace OrderMonkey.Forms.SetupWizard.LegalWizard
{
    /// <summary>
    /// The legal wizard page choosing plain text or a PDF.
    /// </summary>
    public partial class LegalTypeControl : WizardTab
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton mSimpleTextRadio;
        private System.Windows.Forms.RadioButton mPdfRadio;
        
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
            mSimpleTextRadio = new System.Windows.Forms.RadioButton();
            mPdfRadio = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(205, 13);
            label1.TabIndex = 0;
            label1.Text = "How do you want to give your legal text?";
            // 
            // mSimpleTextRadio
            // 
            mSimpleTextRadio.AutoSize = true;
            mSimpleTextRadio.Checked = true;
            mSimpleTextRadio.Location = new System.Drawing.Point(6, 25);
            mSimpleTextRadio.Name = "mSimpleTextRadio";
            mSimpleTextRadio.Size = new System.Drawing.Size(202, 17);
            mSimpleTextRadio.TabIndex = 1;
            mSimpleTextRadio.TabStop = true;
            mSimpleTextRadio.Text = "Plain text, typed in here (two pages)";
            mSimpleTextRadio.UseVisualStyleBackColor = true;
            // 
            // mPdfRadio
            // 
            mPdfRadio.AutoSize = true;
            mPdfRadio.Location = new System.Drawing.Point(6, 48);
            mPdfRadio.Name = "mPdfRadio";
            mPdfRadio.Size = new System.Drawing.Size(173, 17);
            mPdfRadio.TabIndex = 2;
            mPdfRadio.Text = "A PDF file, appended to quotes";
            mPdfRadio.UseVisualStyleBackColor = true;
            // 
            // LegalTypeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(label1);
            this.Controls.Add(mSimpleTextRadio);
            this.Controls.Add(mPdfRadio);
            this.Name = "LegalTypeControl";
            this.Size = new System.Drawing.Size(367, 175);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
