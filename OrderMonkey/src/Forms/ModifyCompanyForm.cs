/*
 * A four-page wizard for editing an existing company. The first page picks a company from the list
 * given to the constructor, and the next three pages show and edit its details. getInfo merges the
 * edits from those pages into the chosen company. Pages report completion through the static
 * callback, which enables Next and, when the picker reports, pushes the selection into the later
 * pages. Callers read Successful, Retroactive and getInfo after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using OrderMonkey.Database.Structures;
using OrderMonkey.Forms.SetupWizard;

namespace OrderMonkey.Forms
{
    public partial class ModifyCompanyForm : Form
    {
        private bool mSuccess;
        private bool mRetroactive;

        public ModifyCompanyForm(List<CompanyInfo> companies)
        {
            InitializeComponent();
            // Cancel asks first, so its button must not end the dialog by itself (the
            // CancelButton setter gives it DialogResult.Cancel).
            mCancelBtn.DialogResult = DialogResult.None;
            // Moves the tab control 30 pixels above where the designer placed it (Y 2 becomes
            // -28), so its top edge sits outside the client area.
            mTabs.Location = new System.Drawing.Point(mTabs.Location.X, mTabs.Location.Y - 30);
            mSuccess = false;
            mRetroactive = false;

            // Every page reports through one static callback, which gets back this form as its
            // object.
            mSelectCompany.setCompletedCB(this, new WizardTab.CompletedCallback(ModifyCompanyForm.pageCompleteCB));
            mSetupCompany1.setCompletedCB(this, new WizardTab.CompletedCallback(ModifyCompanyForm.pageCompleteCB));
            mSetupCompany2.setCompletedCB(this, new WizardTab.CompletedCallback(ModifyCompanyForm.pageCompleteCB));
            mSetupCompanyLogo.setCompletedCB(this, new WizardTab.CompletedCallback(ModifyCompanyForm.pageCompleteCB));


            mNextBtn.Enabled = false;

            mSelectCompany.setCompanies(companies);
            mSelectCompany.Focus();
        }

        public static void pageCompleteCB(Object obj, WizardTab tab)
        {
            if (obj != null && obj is ModifyCompanyForm)
            {
                ModifyCompanyForm form = (ModifyCompanyForm)obj;
                form.onPageComplete(tab);
            }
        }

        public void onPageComplete(WizardTab tab)
        {
            // Next follows the completion state of whichever page reported, which need not be the
            // page being shown.
            mNextBtn.Enabled = tab.Complete;

            // A new pick loads the chosen company into all three later pages.
            if (tab == mSelectCompany)
            {
                mSetupCompany1.setInfo(mSelectCompany.SelectedCompany);
                mSetupCompany2.setInfo(mSelectCompany.SelectedCompany);
                mSetupCompanyLogo.setInfo(mSelectCompany.SelectedCompany);
            }


        }

        /// <summary>
        /// Returns the first WizardTab placed on the selected page, or null. setTab and the Next
        /// handler use the result without checking it.
        /// </summary>
        private WizardTab getCurrentTab()
        {
            foreach (System.Windows.Forms.Control c in mTabs.SelectedTab.Controls)
            {
                if (c is WizardTab)
                {
                    return (WizardTab)c;
                }
            }

            return null;
        }

        private void setTab(int index)
        {
            // Out-of-range indexes are ignored. With four pages, index 3 is the last, so Next
            // reads Finish there, and Back is disabled only at index 0.
            if (index >= 0 && index < mTabs.TabCount)
            {
                mTabs.SelectedIndex = index;
                WizardTab tab = getCurrentTab();

                mBackBtn.Enabled = (index > 0);
                mNextBtn.Enabled = tab.Complete;

                if (mTabs.SelectedIndex == mTabs.TabCount - 1)
                {
                    mNextBtn.Text = "&Finish";
                }
                else
                {
                    mNextBtn.Text = "&Next";
                }

            }
        }

        public CompanyInfo getInfo()
        {
            // Starts from the picked company, then lets each page overwrite its own fields in
            // turn. Where two pages fill the same field, the later page wins.
            CompanyInfo info = mSelectCompany.SelectedCompany;

            mSetupCompany1.fillInfo(ref info);
            mSetupCompany2.fillInfo(ref info);
            mSetupCompanyLogo.fillInfo(ref info);
            return info;
        }

        public bool Successful
        {
            get { return mSuccess; }
        }

        private void mBackBtn_Click(object sender, EventArgs e)
        {
            if (mTabs.SelectedIndex > 0)
            {
                setTab(mTabs.SelectedIndex - 1);
            }
        }

        private void mCancelBtn_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Are you sure you want to cancel?", "Confirm cancel",
                MessageBoxButtons.YesNo);
            // Answering No leaves the wizard open. On cancel, Successful stays false.
            if (res == DialogResult.Yes)
            {
                mSuccess = false;
                this.Close();
            }
        }

        private void mNextBtn_Click(object sender, EventArgs e)
        {
            // Advances only when the shown page is complete and its canProceed also allows it.
            if (getCurrentTab().Complete && getCurrentTab().canProceed())
            {
                if (mTabs.SelectedIndex < mTabs.TabCount - 1)
                {
                    setTab(mTabs.SelectedIndex + 1);
                }
                else if (mTabs.SelectedIndex == mTabs.TabCount - 1)
                {
                    DialogResult res = MessageBox.Show("Do you want previous forms to reflect these changes?",
                        "Update retroactively?", MessageBoxButtons.YesNoCancel);
                    // Cancel on this prompt keeps the wizard open. Yes and No both finish
                    // successfully and differ only in Retroactive.
                    if (res != DialogResult.Cancel)
                    {
                        mRetroactive = (res == DialogResult.Yes);
                        mSuccess = true;
                        this.Close();
                    }

                }
            }
        }

        public bool Retroactive
        {
            get { return mRetroactive; }
        }
    }
}
