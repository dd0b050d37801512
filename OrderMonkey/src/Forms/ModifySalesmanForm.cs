/*
 * Two-page wizard for changing an existing salesperson: the first tab picks one from the supplied
 * list, and the second edits it. Both pages report through the static pageCompleteCB, which sets
 * Next from the reporting page's Complete flag and, when the picker reports, loads its selection
 * into the editor. Next advances only when the current page is Complete and canProceed agrees. On
 * the last page it asks whether the change applies retroactively and then closes. Successful,
 * Retroactive and getInfo give the outcome.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OrderMonkey;
using OrderMonkey.Database.Structures;
using OrderMonkey.Forms.SetupWizard;

namespace OrderMonkey.Forms
{
    public class ModifySalesmanForm : Form
    {
        #region Designer
		private System.ComponentModel.IContainer components = null;
        private SetupSalesman mSetupSalesman;
        private Button mNextBtn;
        private Button mCancelBtn;
        private TabControl mTabs;
        private TabPage tabPage1;
        private SelectSalesman mSelectSalesman;
        private TabPage tabPage2;
        private Button mBackBtn;
        
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.mNextBtn = new System.Windows.Forms.Button();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.mSetupSalesman = new OrderMonkey.Forms.SetupWizard.SetupSalesman();
            this.mTabs = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.mSelectSalesman = new OrderMonkey.Forms.SetupWizard.SelectSalesman();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.mBackBtn = new System.Windows.Forms.Button();
            this.mTabs.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mNextBtn
            // 
            this.mNextBtn.Enabled = false;
            this.mNextBtn.Location = new System.Drawing.Point(440, 321);
            this.mNextBtn.Name = "mNextBtn";
            this.mNextBtn.Size = new System.Drawing.Size(75, 23);
            this.mNextBtn.TabIndex = 1;
            this.mNextBtn.Text = "&Next";
            this.mNextBtn.UseVisualStyleBackColor = true;
            this.mNextBtn.Click += new System.EventHandler(this.mNextBtn_Click);
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelBtn.Location = new System.Drawing.Point(521, 321);
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.Size = new System.Drawing.Size(75, 23);
            this.mCancelBtn.TabIndex = 2;
            this.mCancelBtn.Text = "C&ancel";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
            // 
            // mSetupSalesman
            // 
            this.mSetupSalesman.Location = new System.Drawing.Point(3, 8);
            this.mSetupSalesman.Name = "mSetupSalesman";
            this.mSetupSalesman.Size = new System.Drawing.Size(600, 201);
            this.mSetupSalesman.TabIndex = 0;
            // 
            // mTabs
            // 
            this.mTabs.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.mTabs.Controls.Add(this.tabPage1);
            this.mTabs.Controls.Add(this.tabPage2);
            this.mTabs.Location = new System.Drawing.Point(1, 1);
            this.mTabs.Name = "mTabs";
            this.mTabs.SelectedIndex = 0;
            this.mTabs.Size = new System.Drawing.Size(595, 314);
            this.mTabs.TabIndex = 3;
            this.mTabs.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.mSelectSalesman);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(587, 285);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // mSelectSalesman
            // 
            this.mSelectSalesman.Location = new System.Drawing.Point(8, 7);
            this.mSelectSalesman.Name = "mSelectSalesman";
            this.mSelectSalesman.Size = new System.Drawing.Size(502, 275);
            this.mSelectSalesman.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.mSetupSalesman);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(587, 285);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // mBackBtn
            // 
            this.mBackBtn.Location = new System.Drawing.Point(13, 321);
            this.mBackBtn.Name = "mBackBtn";
            this.mBackBtn.Size = new System.Drawing.Size(75, 23);
            this.mBackBtn.TabIndex = 4;
            this.mBackBtn.Text = "&Back";
            this.mBackBtn.UseVisualStyleBackColor = true;
            this.mBackBtn.Click += new System.EventHandler(this.mBackBtn_Click);
            // 
            // ModifySalesmanForm
            // 
            this.AcceptButton = this.mNextBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelBtn;
            this.ClientSize = new System.Drawing.Size(608, 356);
            this.Controls.Add(this.mBackBtn);
            this.Controls.Add(this.mTabs);
            this.Controls.Add(this.mCancelBtn);
            this.Controls.Add(this.mNextBtn);
            this.Name = "ModifySalesmanForm";
            this.Text = "Create Salesperson";
            this.mTabs.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion



        public ModifySalesmanForm(List<SalesmanInfo> salesmen)
        {
            InitializeComponent();
            // Cancel asks first, so its button must not end the dialog by itself (the
            // CancelButton setter gives it DialogResult.Cancel).
            mCancelBtn.DialogResult = DialogResult.None;
            // Lifts the tab control 30 pixels; the pages start 25 pixels into it, so the tab
            // buttons sit above the client area, out of view.
            mTabs.Location = new System.Drawing.Point(mTabs.Location.X, mTabs.Location.Y - 30);
            mSelectSalesman.setCompletedCB(this, pageCompleteCB);
            mSetupSalesman.setCompletedCB(this, pageCompleteCB);
            mSelectSalesman.setSalesmen(salesmen);

            mSuccess = false;
            mRetroactive = false;
        }

        /// <summary>
        /// Static so pages can call it with any object; null or other types are ignored.
        /// </summary>
        public static void pageCompleteCB(object obj, WizardTab tab)
        {
            if(obj != null && obj is ModifySalesmanForm)
            {
                ((ModifySalesmanForm) obj).onPageComplete(tab);                
            }
        }
        public void onPageComplete(WizardTab tab)
        {
            mNextBtn.Enabled = tab.Complete;
            // A picker report reloads the editor from the picker's current SelectedSalesman.
            if(tab == mSelectSalesman)
            {
                mSetupSalesman.setInfo(mSelectSalesman.SelectedSalesman);
            }
        }

        public SalesmanInfo getInfo()
        {
            // The editor writes its fields into the picked salesperson through ref, which also
            // lets fillInfo replace the reference outright.
            SalesmanInfo info = mSelectSalesman.SelectedSalesman;
            mSetupSalesman.fillInfo(ref info);
            return info;
        }
        private WizardTab getCurrentTab()
        {
            foreach (Control ctl in mTabs.SelectedTab.Controls)
            {
                if (ctl is WizardTab)
                    return (WizardTab)ctl;
            }
            return null;
        }
        /// <summary>
        /// Ignores out-of-range indexes; otherwise resyncs Back (off on page 0), Next (from the
        /// page's Complete) and Next's caption. With 2 tabs, setTab(1) enables Back and shows
        /// Finish.
        /// </summary>
        private void setTab(int index)
        {
            if (index >= 0 && index < mTabs.TabCount)
            {
                mTabs.SelectedIndex = index;
                WizardTab tab = getCurrentTab();
                mBackBtn.Enabled = index > 0;
                mNextBtn.Enabled = tab.Complete;

                if (mTabs.SelectedIndex == mTabs.TabCount - 1)
                {
                    //at finish page;
                    mNextBtn.Text = "&Finish";
                }
                else
                {
                    mNextBtn.Text = "&Next";
                }
            }
        }

        private bool mSuccess;
        public bool Successful { get { return mSuccess; } }
        private bool mRetroactive;
        public bool Retroactive { get { return mRetroactive; } }
        private void mCancelBtn_Click(object sender, EventArgs e)
        {
            // No keeps the dialog open; Yes closes with Successful false.
            DialogResult result = MessageBox.Show("Are you sure you want to cancel?", "Confirm cancel", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                mSuccess = false;
                Close();
            }
        }

        private void mNextBtn_Click(object sender, EventArgs e)
        {
            // && skips canProceed when the page is incomplete, so it only runs on a finished page.
            if (getCurrentTab().Complete && getCurrentTab().canProceed())
            {
                if (mTabs.SelectedIndex < mTabs.TabCount - 1)
                {
                    //go to next tab
                    setTab(mTabs.SelectedIndex + 1);
                }
                else if (mTabs.SelectedIndex == mTabs.TabCount - 1)
                {
                    // Cancel stays on the last page; Yes and No both finish, and Retroactive is
                    // true only for Yes.
                    DialogResult result = MessageBox.Show("Do you want previous forms to reflect these changes?",
                        "Update retroactively?", MessageBoxButtons.YesNoCancel);
                    if (result != DialogResult.Cancel)
                    {
                        mRetroactive = (result == DialogResult.Yes);
                        mSuccess = true;
                        Close();
                    }
                }
            }
        }

        private void mBackBtn_Click(object sender, EventArgs e)
        {
            if (mTabs.SelectedIndex > 0)
            {
                setTab(mTabs.SelectedIndex - 1);
            }
        }
    }
}
