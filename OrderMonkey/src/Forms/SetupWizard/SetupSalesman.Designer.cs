using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
 
namespace OrderMonkey.Forms.SetupWizard
{
    /// <summary>
    /// Summary description for SetupSalesman.
    /// </summary>
    public partial class SetupSalesman : WizardTab
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox mPrefixTxt;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox mSalesFaxTxt;
        private System.Windows.Forms.TextBox mSalesPhoneTxt;
        private System.Windows.Forms.TextBox mSalesEmailTxt;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox mSalesNameTxt;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        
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
            linkLabel1 = new System.Windows.Forms.LinkLabel();
            label25 = new System.Windows.Forms.Label();
            mPrefixTxt = new System.Windows.Forms.TextBox();
            label24 = new System.Windows.Forms.Label();
            mSalesFaxTxt = new System.Windows.Forms.TextBox();
            mSalesPhoneTxt = new System.Windows.Forms.TextBox();
            mSalesEmailTxt = new System.Windows.Forms.TextBox();
            label23 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            mSalesNameTxt = new System.Windows.Forms.TextBox();
            label19 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Location = new System.Drawing.Point(379, 149);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new System.Drawing.Size(65, 13);
            linkLabel1.TabIndex = 27;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "What\'s this?";
            linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label25.Location = new System.Drawing.Point(323, 149);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(50, 13);
            label25.TabIndex = 26;
            label25.Text = "Required";
            // 
            // mPrefixTxt
            // 
            mPrefixTxt.Location = new System.Drawing.Point(217, 146);
            mPrefixTxt.Name = "mPrefixTxt";
            mPrefixTxt.Size = new System.Drawing.Size(100, 20);
            mPrefixTxt.TabIndex = 25;
            mPrefixTxt.TextChanged += new System.EventHandler(this.mPrefixTxt_TextChanged);
            mPrefixTxt.Enter += new System.EventHandler(this.mPrefixTxt_Enter);
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(124, 149);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(61, 13);
            label24.TabIndex = 24;
            label24.Text = "Sales prefix";
            // 
            // mSalesFaxTxt
            // 
            mSalesFaxTxt.Location = new System.Drawing.Point(217, 120);
            mSalesFaxTxt.Name = "mSalesFaxTxt";
            mSalesFaxTxt.Size = new System.Drawing.Size(100, 20);
            mSalesFaxTxt.TabIndex = 23;
            // 
            // mSalesPhoneTxt
            // 
            mSalesPhoneTxt.Location = new System.Drawing.Point(217, 94);
            mSalesPhoneTxt.Name = "mSalesPhoneTxt";
            mSalesPhoneTxt.Size = new System.Drawing.Size(100, 20);
            mSalesPhoneTxt.TabIndex = 22;
            // 
            // mSalesEmailTxt
            // 
            mSalesEmailTxt.Location = new System.Drawing.Point(186, 68);
            mSalesEmailTxt.Name = "mSalesEmailTxt";
            mSalesEmailTxt.Size = new System.Drawing.Size(131, 20);
            mSalesEmailTxt.TabIndex = 21;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(124, 123);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(24, 13);
            label23.TabIndex = 20;
            label23.Text = "Fax";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(124, 97);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(38, 13);
            label22.TabIndex = 19;
            label22.Text = "Phone";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(124, 71);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(32, 13);
            label21.TabIndex = 18;
            label21.Text = "Email";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label20.Location = new System.Drawing.Point(323, 45);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(50, 13);
            label20.TabIndex = 17;
            label20.Text = "Required";
            // 
            // mSalesNameTxt
            // 
            mSalesNameTxt.Location = new System.Drawing.Point(186, 42);
            mSalesNameTxt.Name = "mSalesNameTxt";
            mSalesNameTxt.Size = new System.Drawing.Size(131, 20);
            mSalesNameTxt.TabIndex = 16;
            mSalesNameTxt.TextChanged += new System.EventHandler(this.mSalesNameTxt_TextChanged);
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(124, 45);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(35, 13);
            label19.TabIndex = 15;
            label19.Text = "Name";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(3, 0);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(269, 13);
            label18.TabIndex = 14;
            label18.Text = "Please supply some information about you (salesperson)";
            // 
            // SetupSalesman
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(linkLabel1);
            this.Controls.Add(label25);
            this.Controls.Add(mPrefixTxt);
            this.Controls.Add(label24);
            this.Controls.Add(mSalesFaxTxt);
            this.Controls.Add(mSalesPhoneTxt);
            this.Controls.Add(mSalesEmailTxt);
            this.Controls.Add(label23);
            this.Controls.Add(label22);
            this.Controls.Add(label21);
            this.Controls.Add(label20);
            this.Controls.Add(mSalesNameTxt);
            this.Controls.Add(label19);
            this.Controls.Add(label18);
            this.Name = "SetupSalesman";
            this.Size = new System.Drawing.Size(600, 325);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
