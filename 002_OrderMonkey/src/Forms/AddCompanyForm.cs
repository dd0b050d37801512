using System;
using System.Windows.Forms;

using OrderMonkey.Database.Structures;
using OrderMonkey.Forms.SetupWizard;

namespace OrderMonkey.Forms
{
    /// <summary>
    /// Three-page wizard for a new company: the two company pages and the logo. When it closes,
    /// the caller checks Successful, then calls getInfo.
    /// </summary>
    public partial class AddCompanyForm : Form
    {
        private bool mSuccess;

        /// <summary>
        /// Constructor
        /// </summary>
        public AddCompanyForm()
        {
            InitializeComponent();
            // Y becomes -28, hiding the button-style tab strip above the client area, so pages
            // change only through Back and Next.
            mTabs.Location = new System.Drawing.Point(mTabs.Location.X, mTabs.Location.Y - 30);
            mSuccess = false;

            mSetupCompany1.setCompletedCB(this, new WizardTab.CompletedCallback(AddCompanyForm.pageCompleteCB));
            mSetupCompany2.setCompletedCB(this, new WizardTab.CompletedCallback(AddCompanyForm.pageCompleteCB));
            mSetupCompanyLogo.setCompletedCB(this, new WizardTab.CompletedCallback(AddCompanyForm.pageCompleteCB));

            setTab(0);
        }

        /// <summary>
        /// Owners that are null or of another type are ignored.
        /// </summary>
        public static void pageCompleteCB(Object obj, WizardTab tab)
        {
            if (obj != null && obj is AddCompanyForm)
            {
                ((AddCompanyForm)obj).onPageComplete(tab);
            }
        }

        /// <summary>
        /// Next follows the completeness of the page that reported
        /// </summary>
        public void onPageComplete(WizardTab tab)
        {
            mNextBtn.Enabled = tab.Complete;
        }

        /// <summary>
        /// The new company the pages describe
        /// </summary>
        public CompanyInfo getInfo()
        {
            CompanyInfo info = new CompanyInfo();

            mSetupCompany1.fillInfo(ref info);
            mSetupCompany2.fillInfo(ref info);
            mSetupCompanyLogo.fillInfo(ref info);
            return info;
        }

        /// <summary>
        /// Whether the wizard was finished
        /// </summary>
        public bool Successful
        {
            get { return mSuccess; }
        }

        /// <summary>
        /// Returns the WizardTab on the shown page; every page holds one.
        /// </summary>
        private WizardTab getCurrentTab()
        {
            foreach (Control c in mTabs.SelectedTab.Controls)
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
            // Out-of-range indexes are ignored; the last page relabels Next as Finish.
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
            if (res == DialogResult.Yes)
            {
                mSuccess = false;
                this.Close();
            }
        }

        private void mNextBtn_Click(object sender, EventArgs e)
        {
            if (getCurrentTab().Complete && getCurrentTab().canProceed())
            {
                if (mTabs.SelectedIndex < mTabs.TabCount - 1)
                {
                    setTab(mTabs.SelectedIndex + 1);
                }
                else
                {
                    mSuccess = true;
                    this.Close();
                }
            }
        }
    }
}
