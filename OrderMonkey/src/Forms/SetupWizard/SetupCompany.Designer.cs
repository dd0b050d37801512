using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
 
namespace OrderMonkey.Forms.SetupWizard
{
    /// <summary>
    /// The first company page: name, address and phone.
    /// </summary>
    public partial class SetupCompany : WizardTab
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mNameTxt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox mAddress1Txt;
        private System.Windows.Forms.TextBox mAddress2Txt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox mCityTxt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox mStateTxt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox mZipTxt;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox mPhoneTxt;
        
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
            mNameTxt = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            mAddress1Txt = new System.Windows.Forms.TextBox();
            mAddress2Txt = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            mCityTxt = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            mStateTxt = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            mZipTxt = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            mPhoneTxt = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 6);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(73, 13);
            label1.TabIndex = 0;
            label1.Text = "Company name";
            // 
            // mNameTxt
            // 
            mNameTxt.Location = new System.Drawing.Point(100, 3);
            mNameTxt.Name = "mNameTxt";
            mNameTxt.Size = new System.Drawing.Size(250, 20);
            mNameTxt.TabIndex = 1;
            mNameTxt.TextChanged += new System.EventHandler(this.mNameTxt_TextChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(356, 6);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(50, 13);
            label2.TabIndex = 2;
            label2.Text = "Required";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 32);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(45, 13);
            label3.TabIndex = 3;
            label3.Text = "Address";
            // 
            // mAddress1Txt
            // 
            mAddress1Txt.Location = new System.Drawing.Point(100, 29);
            mAddress1Txt.Name = "mAddress1Txt";
            mAddress1Txt.Size = new System.Drawing.Size(250, 20);
            mAddress1Txt.TabIndex = 4;
            // 
            // mAddress2Txt
            // 
            mAddress2Txt.Location = new System.Drawing.Point(100, 55);
            mAddress2Txt.Name = "mAddress2Txt";
            mAddress2Txt.Size = new System.Drawing.Size(250, 20);
            mAddress2Txt.TabIndex = 5;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(3, 84);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(24, 13);
            label4.TabIndex = 6;
            label4.Text = "City";
            // 
            // mCityTxt
            // 
            mCityTxt.Location = new System.Drawing.Point(100, 81);
            mCityTxt.Name = "mCityTxt";
            mCityTxt.Size = new System.Drawing.Size(150, 20);
            mCityTxt.TabIndex = 7;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(3, 110);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(32, 13);
            label5.TabIndex = 8;
            label5.Text = "State";
            // 
            // mStateTxt
            // 
            mStateTxt.Location = new System.Drawing.Point(100, 107);
            mStateTxt.Name = "mStateTxt";
            mStateTxt.Size = new System.Drawing.Size(30, 20);
            mStateTxt.TabIndex = 9;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(150, 110);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(22, 13);
            label6.TabIndex = 10;
            label6.Text = "Zip";
            // 
            // mZipTxt
            // 
            mZipTxt.Location = new System.Drawing.Point(178, 107);
            mZipTxt.Name = "mZipTxt";
            mZipTxt.Size = new System.Drawing.Size(72, 20);
            mZipTxt.TabIndex = 11;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(3, 136);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(38, 13);
            label7.TabIndex = 12;
            label7.Text = "Phone";
            // 
            // mPhoneTxt
            // 
            mPhoneTxt.Location = new System.Drawing.Point(100, 133);
            mPhoneTxt.Name = "mPhoneTxt";
            mPhoneTxt.Size = new System.Drawing.Size(100, 20);
            mPhoneTxt.TabIndex = 13;
            // 
            // SetupCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(label1);
            this.Controls.Add(mNameTxt);
            this.Controls.Add(label2);
            this.Controls.Add(label3);
            this.Controls.Add(mAddress1Txt);
            this.Controls.Add(mAddress2Txt);
            this.Controls.Add(label4);
            this.Controls.Add(mCityTxt);
            this.Controls.Add(label5);
            this.Controls.Add(mStateTxt);
            this.Controls.Add(label6);
            this.Controls.Add(mZipTxt);
            this.Controls.Add(label7);
            this.Controls.Add(mPhoneTxt);
            this.Name = "SetupCompany";
            this.Size = new System.Drawing.Size(600, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
