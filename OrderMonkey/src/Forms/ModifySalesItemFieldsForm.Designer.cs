namespace OrderMonkey.Forms
{
    partial class ModifySalesItemFieldsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.mFieldsList = new System.Windows.Forms.ListBox();
            this.mAddBtn = new System.Windows.Forms.Button();
            this.mRemoveBtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.mNameTxt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mTypeCombo = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.mOptionsList = new System.Windows.Forms.ListBox();
            this.mOptionTxt = new System.Windows.Forms.TextBox();
            this.mAddOptionBtn = new System.Windows.Forms.Button();
            this.mChangeOptionBtn = new System.Windows.Forms.Button();
            this.mRemoveOptionBtn = new System.Windows.Forms.Button();
            this.mSaveBtn = new System.Windows.Forms.Button();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(207, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Custom fields of the sales items:";
            // 
            // mFieldsList
            // 
            this.mFieldsList.FormattingEnabled = true;
            this.mFieldsList.Location = new System.Drawing.Point(12, 28);
            this.mFieldsList.Name = "mFieldsList";
            this.mFieldsList.Size = new System.Drawing.Size(180, 225);
            this.mFieldsList.TabIndex = 1;
            this.mFieldsList.SelectedIndexChanged += new System.EventHandler(this.mFieldsList_SelectedIndexChanged);
            // 
            // mAddBtn
            // 
            this.mAddBtn.Location = new System.Drawing.Point(12, 262);
            this.mAddBtn.Name = "mAddBtn";
            this.mAddBtn.Size = new System.Drawing.Size(87, 23);
            this.mAddBtn.TabIndex = 2;
            this.mAddBtn.Text = "&Add Field";
            this.mAddBtn.UseVisualStyleBackColor = true;
            this.mAddBtn.Click += new System.EventHandler(this.mAddBtn_Click);
            // 
            // mRemoveBtn
            // 
            this.mRemoveBtn.Location = new System.Drawing.Point(105, 262);
            this.mRemoveBtn.Name = "mRemoveBtn";
            this.mRemoveBtn.Size = new System.Drawing.Size(87, 23);
            this.mRemoveBtn.TabIndex = 3;
            this.mRemoveBtn.Text = "&Remove Field";
            this.mRemoveBtn.UseVisualStyleBackColor = true;
            this.mRemoveBtn.Click += new System.EventHandler(this.mRemoveBtn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(208, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Name:";
            // 
            // mNameTxt
            // 
            this.mNameTxt.Location = new System.Drawing.Point(262, 28);
            this.mNameTxt.MaxLength = 50;
            this.mNameTxt.Name = "mNameTxt";
            this.mNameTxt.Size = new System.Drawing.Size(190, 20);
            this.mNameTxt.TabIndex = 5;
            this.mNameTxt.TextChanged += new System.EventHandler(this.mNameTxt_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(208, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Type:";
            // 
            // mTypeCombo
            // 
            this.mTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mTypeCombo.FormattingEnabled = true;
            this.mTypeCombo.Location = new System.Drawing.Point(262, 57);
            this.mTypeCombo.Name = "mTypeCombo";
            this.mTypeCombo.Size = new System.Drawing.Size(190, 21);
            this.mTypeCombo.TabIndex = 7;
            this.mTypeCombo.SelectedIndexChanged += new System.EventHandler(this.mTypeCombo_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(208, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Options:";
            // 
            // mOptionsList
            // 
            this.mOptionsList.FormattingEnabled = true;
            this.mOptionsList.Location = new System.Drawing.Point(262, 89);
            this.mOptionsList.Name = "mOptionsList";
            this.mOptionsList.Size = new System.Drawing.Size(190, 134);
            this.mOptionsList.TabIndex = 9;
            this.mOptionsList.SelectedIndexChanged += new System.EventHandler(this.mOptionsList_SelectedIndexChanged);
            // 
            // mOptionTxt
            // 
            this.mOptionTxt.Location = new System.Drawing.Point(262, 233);
            this.mOptionTxt.MaxLength = 100;
            this.mOptionTxt.Name = "mOptionTxt";
            this.mOptionTxt.Size = new System.Drawing.Size(190, 20);
            this.mOptionTxt.TabIndex = 10;
            // 
            // mAddOptionBtn
            // 
            this.mAddOptionBtn.Location = new System.Drawing.Point(262, 262);
            this.mAddOptionBtn.Name = "mAddOptionBtn";
            this.mAddOptionBtn.Size = new System.Drawing.Size(60, 23);
            this.mAddOptionBtn.TabIndex = 11;
            this.mAddOptionBtn.Text = "A&dd";
            this.mAddOptionBtn.UseVisualStyleBackColor = true;
            this.mAddOptionBtn.Click += new System.EventHandler(this.mAddOptionBtn_Click);
            // 
            // mChangeOptionBtn
            // 
            this.mChangeOptionBtn.Location = new System.Drawing.Point(327, 262);
            this.mChangeOptionBtn.Name = "mChangeOptionBtn";
            this.mChangeOptionBtn.Size = new System.Drawing.Size(60, 23);
            this.mChangeOptionBtn.TabIndex = 12;
            this.mChangeOptionBtn.Text = "C&hange";
            this.mChangeOptionBtn.UseVisualStyleBackColor = true;
            this.mChangeOptionBtn.Click += new System.EventHandler(this.mChangeOptionBtn_Click);
            // 
            // mRemoveOptionBtn
            // 
            this.mRemoveOptionBtn.Location = new System.Drawing.Point(392, 262);
            this.mRemoveOptionBtn.Name = "mRemoveOptionBtn";
            this.mRemoveOptionBtn.Size = new System.Drawing.Size(60, 23);
            this.mRemoveOptionBtn.TabIndex = 13;
            this.mRemoveOptionBtn.Text = "Re&move";
            this.mRemoveOptionBtn.UseVisualStyleBackColor = true;
            this.mRemoveOptionBtn.Click += new System.EventHandler(this.mRemoveOptionBtn_Click);
            // 
            // mSaveBtn
            // 
            this.mSaveBtn.Location = new System.Drawing.Point(296, 304);
            this.mSaveBtn.Name = "mSaveBtn";
            this.mSaveBtn.Size = new System.Drawing.Size(75, 23);
            this.mSaveBtn.TabIndex = 14;
            this.mSaveBtn.Text = "&Save";
            this.mSaveBtn.UseVisualStyleBackColor = true;
            this.mSaveBtn.Click += new System.EventHandler(this.mSaveBtn_Click);
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelBtn.Location = new System.Drawing.Point(377, 304);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.mCancelBtn.TabIndex = 15;
            this.mCancelBtn.Text = "&Cancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            // 
            // ModifySalesItemFieldsForm
            // 
            this.AcceptButton = this.mSaveBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelBtn;
            this.ClientSize = new System.Drawing.Size(464, 339);
            this.Controls.Add(this.mCancelBtn);
            this.Controls.Add(this.mSaveBtn);
            this.Controls.Add(this.mRemoveOptionBtn);
            this.Controls.Add(this.mChangeOptionBtn);
            this.Controls.Add(this.mAddOptionBtn);
            this.Controls.Add(this.mOptionTxt);
            this.Controls.Add(this.mOptionsList);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.mTypeCombo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.mNameTxt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mRemoveBtn);
            this.Controls.Add(this.mAddBtn);
            this.Controls.Add(this.mFieldsList);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifySalesItemFieldsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modify Sales Item Information";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox mFieldsList;
        private System.Windows.Forms.Button mAddBtn;
        private System.Windows.Forms.Button mRemoveBtn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox mNameTxt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox mTypeCombo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox mOptionsList;
        private System.Windows.Forms.TextBox mOptionTxt;
        private System.Windows.Forms.Button mAddOptionBtn;
        private System.Windows.Forms.Button mChangeOptionBtn;
        private System.Windows.Forms.Button mRemoveOptionBtn;
        private System.Windows.Forms.Button mSaveBtn;
        private System.Windows.Forms.Button mCancelBtn;
    }
}
