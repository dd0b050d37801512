using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
 
namespace OrderMonkey.Forms.SetupWizard
{
    /// <summary>
    /// The second company page: fax numbers, sales tax rate, extra info and bottom text.
    /// </summary>
    public partial class SetupCompany2 : WizardTab
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mFax1Txt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox mFax1ContactTxt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox mFax2Txt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox mFax2ContactTxt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown mSalesTaxNumeric;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox mExtraInfoTxt;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox mBottomTxt;
        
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
            mFax1Txt = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            mFax1ContactTxt = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            mFax2Txt = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            mFax2ContactTxt = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            mSalesTaxNumeric = new System.Windows.Forms.NumericUpDown();
            label6 = new System.Windows.Forms.Label();
            mExtraInfoTxt = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            mBottomTxt = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(mSalesTaxNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 6);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(33, 13);
            label1.TabIndex = 0;
            label1.Text = "Fax 1";
            // 
            // mFax1Txt
            // 
            mFax1Txt.Location = new System.Drawing.Point(100, 3);
            mFax1Txt.Name = "mFax1Txt";
            mFax1Txt.Size = new System.Drawing.Size(100, 20);
            mFax1Txt.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(215, 6);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(29, 13);
            label2.TabIndex = 2;
            label2.Text = "Attn:";
            // 
            // mFax1ContactTxt
            // 
            mFax1ContactTxt.Location = new System.Drawing.Point(250, 3);
            mFax1ContactTxt.Name = "mFax1ContactTxt";
            mFax1ContactTxt.Size = new System.Drawing.Size(200, 20);
            mFax1ContactTxt.TabIndex = 3;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 32);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(33, 13);
            label3.TabIndex = 4;
            label3.Text = "Fax 2";
            // 
            // mFax2Txt
            // 
            mFax2Txt.Location = new System.Drawing.Point(100, 29);
            mFax2Txt.Name = "mFax2Txt";
            mFax2Txt.Size = new System.Drawing.Size(100, 20);
            mFax2Txt.TabIndex = 5;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(215, 32);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(29, 13);
            label4.TabIndex = 6;
            label4.Text = "Attn:";
            // 
            // mFax2ContactTxt
            // 
            mFax2ContactTxt.Location = new System.Drawing.Point(250, 29);
            mFax2ContactTxt.Name = "mFax2ContactTxt";
            mFax2ContactTxt.Size = new System.Drawing.Size(200, 20);
            mFax2ContactTxt.TabIndex = 7;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(3, 58);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(91, 13);
            label5.TabIndex = 8;
            label5.Text = "Sales tax rate (%)";
            // 
            // mSalesTaxNumeric
            // 
            mSalesTaxNumeric.DecimalPlaces = 3;
            mSalesTaxNumeric.Location = new System.Drawing.Point(100, 55);
            mSalesTaxNumeric.Name = "mSalesTaxNumeric";
            mSalesTaxNumeric.Size = new System.Drawing.Size(63, 20);
            mSalesTaxNumeric.TabIndex = 9;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(3, 84);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(51, 13);
            label6.TabIndex = 10;
            label6.Text = "Extra info";
            // 
            // mExtraInfoTxt
            // 
            mExtraInfoTxt.AcceptsReturn = true;
            mExtraInfoTxt.Location = new System.Drawing.Point(100, 81);
            mExtraInfoTxt.Multiline = true;
            mExtraInfoTxt.Name = "mExtraInfoTxt";
            mExtraInfoTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            mExtraInfoTxt.Size = new System.Drawing.Size(400, 90);
            mExtraInfoTxt.TabIndex = 11;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(3, 180);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(61, 13);
            label7.TabIndex = 12;
            label7.Text = "Bottom text";
            // 
            // mBottomTxt
            // 
            mBottomTxt.AcceptsReturn = true;
            mBottomTxt.Location = new System.Drawing.Point(100, 177);
            mBottomTxt.Multiline = true;
            mBottomTxt.Name = "mBottomTxt";
            mBottomTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            mBottomTxt.Size = new System.Drawing.Size(400, 100);
            mBottomTxt.TabIndex = 13;
            // 
            // SetupCompany2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(label1);
            this.Controls.Add(mFax1Txt);
            this.Controls.Add(label2);
            this.Controls.Add(mFax1ContactTxt);
            this.Controls.Add(label3);
            this.Controls.Add(mFax2Txt);
            this.Controls.Add(label4);
            this.Controls.Add(mFax2ContactTxt);
            this.Controls.Add(label5);
            this.Controls.Add(mSalesTaxNumeric);
            this.Controls.Add(label6);
            this.Controls.Add(mExtraInfoTxt);
            this.Controls.Add(label7);
            this.Controls.Add(mBottomTxt);
            this.Name = "SetupCompany2";
            this.Size = new System.Drawing.Size(600, 325);
            ((System.ComponentModel.ISupportInitialize)(mSalesTaxNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
