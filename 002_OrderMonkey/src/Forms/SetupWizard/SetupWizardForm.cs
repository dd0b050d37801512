using System;
using System.Windows.Forms;

using OrderMonkey.Database;
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms.SetupWizard
{
    /// <summary>
    /// The first-run setup wizard: company (two pages), logo, salesperson and the starting
    /// reference number. Finish stores the company and the salesperson, makes them the defaults and
    /// closes with DialogResult.OK; cancelling closes with DialogResult.Cancel.
    /// </summary>
    public partial class SetupWizardForm : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SetupWizardForm()
        {
            InitializeComponent();
            // Y becomes -28, hiding the button-style tab strip above the client area, so pages
            // change only through Back and Next.
            mTabs.Location = new System.Drawing.Point(mTabs.Location.X, mTabs.Location.Y - 30);

            mSetupCompany1.setCompletedCB(this, new WizardTab.CompletedCallback(SetupWizardForm.pageCompleteCB));
            mSetupCompany2.setCompletedCB(this, new WizardTab.CompletedCallback(SetupWizardForm.pageCompleteCB));
            mSetupCompanyLogo.setCompletedCB(this, new WizardTab.CompletedCallback(SetupWizardForm.pageCompleteCB));
            mSetupSalesman.setCompletedCB(this, new WizardTab.CompletedCallback(SetupWizardForm.pageCompleteCB));
            mSetupFinished.setCompletedCB(this, new WizardTab.CompletedCallback(SetupWizardForm.pageCompleteCB));

            setTab(0);
        }

        /// <summary>
        /// Owners that are null or of another type are ignored.
        /// </summary>
        public static void pageCompleteCB(Object obj, WizardTab tab)
        {
            if (obj != null && obj is SetupWizardForm)
            {
                ((SetupWizardForm)obj).onPageComplete(tab);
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
        /// The company the three company pages describe
        /// </summary>
        public CompanyInfo getCompanyInfo()
        {
            CompanyInfo info = new CompanyInfo();

            mSetupCompany1.fillInfo(ref info);
            mSetupCompany2.fillInfo(ref info);
            mSetupCompanyLogo.fillInfo(ref info);
            return info;
        }

        /// <summary>
        /// The salesperson the salesperson page describes
        /// </summary>
        public SalesmanInfo getSalesmanInfo()
        {
            SalesmanInfo info = new SalesmanInfo();

            mSetupSalesman.fillInfo(ref info);
            return info;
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

        /// <summary>
        /// Stores the company, the salesperson and the starting reference number, and makes the
        /// company and the salesperson the defaults
        /// </summary>
        private void saveSetup()
        {
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;

            int companyId = db.AddCompany(getCompanyInfo());
            int salesmanId = db.AddSalesman(getSalesmanInfo());
            int startingReference = mSetupFinished.StartingReferenceID;

            db.SetDefaultValue("StartingReferenceNumber", startingReference.ToString(), startingReference);
            db.SetDefaultValue("DefaultCompany", companyId.ToString(), companyId);
            db.SetDefaultValue("DefaultSalesman", salesmanId.ToString(), salesmanId);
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
                DialogResult = DialogResult.Cancel;
                Close();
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
                    saveSetup();
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }
    }
}
