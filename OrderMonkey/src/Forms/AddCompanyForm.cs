using OrderMonkey.Database.Structures;
using OrderMonkey.Forms.SetupWizard;

namespace OrderMonkey.Forms
{
    /// <summary>
    /// Three-page wizard for a new company: the two company pages and the logo. When it closes,
    /// the caller checks Successful, then calls getInfo.
    /// </summary>
    public partial class AddCompanyForm : WizardForm
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AddCompanyForm()
        {
            InitializeComponent();
            initWizard(mTabs, mBackBtn, mNextBtn);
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
    }
}
