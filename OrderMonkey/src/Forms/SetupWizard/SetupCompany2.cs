using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms.SetupWizard
{
    /// <summary>
    /// The second company page: fax numbers with contacts, sales tax rate, extra info and bottom
    /// text; nothing on it is required, so it is complete from the start
    /// </summary>
    public partial class SetupCompany2 : WizardTab
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SetupCompany2()
        {
            InitializeComponent();

            mFax1Txt.MaxLength = CompanyInfo.PHONE_LENGTH;
            mFax2Txt.MaxLength = CompanyInfo.PHONE_LENGTH;
            mFax1ContactTxt.MaxLength = CompanyInfo.FAX_CONTACT_LENGTH;
            mFax2ContactTxt.MaxLength = CompanyInfo.FAX_CONTACT_LENGTH;
            mExtraInfoTxt.MaxLength = CompanyInfo.EXTRA_LENGTH;
            mBottomTxt.MaxLength = CompanyInfo.BOTTOM_TEXT_LENGTH;

            setInfo(null);
            setComplete(true);
        }
        #endregion

        /// <summary>
        /// Writes the page's fields into info
        /// </summary>
        public void fillInfo(ref CompanyInfo info)
        {
            info.Fax1 = mFax1Txt.Text;
            info.Fax1Contact = mFax1ContactTxt.Text;
            info.Fax2 = mFax2Txt.Text;
            info.Fax2Contact = mFax2ContactTxt.Text;
            info.SalesTax = mSalesTaxNumeric.Value;
            info.ExtraInfo = mExtraInfoTxt.Text;
            info.Bottom = mBottomTxt.Text;
        }

        /// <summary>
        /// Shows the fields of info; null shows a new company's values
        /// </summary>
        public void setInfo(CompanyInfo info)
        {
            if (info == null)
            {
                info = new CompanyInfo();
            }

            mFax1Txt.Text = info.Fax1;
            mFax1ContactTxt.Text = info.Fax1Contact;
            mFax2Txt.Text = info.Fax2;
            mFax2ContactTxt.Text = info.Fax2Contact;
            mSalesTaxNumeric.Value = info.SalesTax;
            mExtraInfoTxt.Text = info.ExtraInfo;
            mBottomTxt.Text = info.Bottom;
        }
    }
}
