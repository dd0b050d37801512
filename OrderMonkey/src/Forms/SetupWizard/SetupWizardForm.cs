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
    public partial class SetupWizardForm : WizardForm
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SetupWizardForm()
        {
            InitializeComponent();
            initWizard(mTabs, mBackBtn, mNextBtn);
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
        /// Stores the company, the salesperson and the starting reference number, and makes the
        /// company and the salesperson the defaults
        /// </summary>
        protected override void finish()
        {
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;

            int companyId = db.AddCompany(getCompanyInfo());
            int salesmanId = db.AddSalesman(getSalesmanInfo());
            int startingReference = mSetupFinished.StartingReferenceID;

            db.SetDefaultValue("StartingReferenceNumber", startingReference.ToString(), startingReference);
            db.SetDefaultValue("DefaultCompany", companyId.ToString(), companyId);
            db.SetDefaultValue("DefaultSalesman", salesmanId.ToString(), salesmanId);
        }
    }
}
