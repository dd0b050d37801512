using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OrderMonkey.Forms
{
    public partial class AboutForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox mLogo;
        private System.Windows.Forms.Label mNameLbl;
        private System.Windows.Forms.Label mVersionLbl;
        private System.Windows.Forms.Label mTrialLbl;
        private System.Windows.Forms.Button mOKBtn;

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
            mLogo = new System.Windows.Forms.PictureBox();
            mNameLbl = new System.Windows.Forms.Label();
            mVersionLbl = new System.Windows.Forms.Label();
            mTrialLbl = new System.Windows.Forms.Label();
            mOKBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(mLogo)).BeginInit();
            SuspendLayout();
            // 
            // mLogo
            // 
            mLogo.Image = Resource1.ordermonkey.ToBitmap();
            mLogo.Location = new System.Drawing.Point(12, 12);
            mLogo.Name = "mLogo";
            mLogo.Size = new System.Drawing.Size(48, 48);
            mLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            mLogo.TabIndex = 0;
            mLogo.TabStop = false;
            // 
            // mNameLbl
            // 
            mNameLbl.AutoSize = true;
            mNameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            mNameLbl.Location = new System.Drawing.Point(72, 12);
            mNameLbl.Name = "mNameLbl";
            mNameLbl.Size = new System.Drawing.Size(120, 20);
            mNameLbl.TabIndex = 1;
            mNameLbl.Text = "Order Monkey";
            // 
            // mVersionLbl
            // 
            mVersionLbl.AutoSize = true;
            mVersionLbl.Location = new System.Drawing.Point(73, 40);
            mVersionLbl.Name = "mVersionLbl";
            mVersionLbl.Size = new System.Drawing.Size(42, 13);
            mVersionLbl.TabIndex = 2;
            mVersionLbl.Text = "Version";
            // 
            // mTrialLbl
            // 
            mTrialLbl.AutoSize = true;
            mTrialLbl.Location = new System.Drawing.Point(73, 60);
            mTrialLbl.Name = "mTrialLbl";
            mTrialLbl.Size = new System.Drawing.Size(59, 13);
            mTrialLbl.TabIndex = 3;
            mTrialLbl.Text = "Trial ends";
            // 
            // mOKBtn
            // 
            mOKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            mOKBtn.Location = new System.Drawing.Point(197, 90);
            mOKBtn.Name = "mOKBtn";
            mOKBtn.Size = new System.Drawing.Size(75, 23);
            mOKBtn.TabIndex = 4;
            mOKBtn.Text = "&OK";
            mOKBtn.UseVisualStyleBackColor = true;
            // 
            // AboutForm
            // 
            AcceptButton = mOKBtn;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = mOKBtn;
            ClientSize = new System.Drawing.Size(284, 125);
            Controls.Add(mOKBtn);
            Controls.Add(mTrialLbl);
            Controls.Add(mVersionLbl);
            Controls.Add(mNameLbl);
            Controls.Add(mLogo);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "About Order Monkey";
            ((System.ComponentModel.ISupportInitialize)(mLogo)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
