using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
 
namespace OrderMonkey.Forms.SetupWizard.LegalWizard
{
    /// <summary>
    /// The legal wizard page for the text printed above the trade-ins.
    /// </summary>
    public partial class TradeInTextControl : WizardTab
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mTradeInTxt;
        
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
            mTradeInTxt = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(159, 13);
            label1.TabIndex = 0;
            label1.Text = "Text printed above the trade-ins";
            // 
            // mTradeInTxt
            // 
            mTradeInTxt.AcceptsReturn = true;
            mTradeInTxt.Location = new System.Drawing.Point(6, 22);
            mTradeInTxt.Multiline = true;
            mTradeInTxt.Name = "mTradeInTxt";
            mTradeInTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            mTradeInTxt.Size = new System.Drawing.Size(520, 250);
            mTradeInTxt.TabIndex = 1;
            // 
            // TradeInTextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(label1);
            this.Controls.Add(mTradeInTxt);
            this.Name = "TradeInTextControl";
            this.Size = new System.Drawing.Size(532, 282);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
