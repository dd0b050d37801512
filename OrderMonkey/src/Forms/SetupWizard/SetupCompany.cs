using System;
using System.Windows.Forms;

using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms.SetupWizard
{
    /// <summary>
    /// The first company page: name, address and phone; complete once the name is filled
    /// </summary>
    public partial class SetupCompany : WizardTab
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SetupCompany()
        {
            InitializeComponent();

            mNameTxt.MaxLength = CompanyInfo.NAME_LENGTH;
            mAddress1Txt.MaxLength = CompanyInfo.ADDRESS_LENGTH;
            mAddress2Txt.MaxLength = CompanyInfo.ADDRESS_LENGTH;
            mCityTxt.MaxLength = CompanyInfo.CITY_LENGTH;
            mStateTxt.MaxLength = CompanyInfo.STATE_LENGTH;
            mZipTxt.MaxLength = CompanyInfo.ZIP_LENGTH;
            mPhoneTxt.MaxLength = CompanyInfo.PHONE_LENGTH;

            setComplete(false);
        }
        #endregion

        /// <summary>
        /// Marks the page complete when the name is filled, telling the owner only of a change
        /// </summary>
        public void checkRequired()
        {
            bool complete = !String.IsNullOrEmpty(mNameTxt.Text);

            if (Complete != complete)
            {
                setComplete(complete);
            }
        }

        /// <summary>
        /// Writes the page's fields into info
        /// </summary>
        public void fillInfo(ref CompanyInfo info)
        {
            info.Name = mNameTxt.Text;
            info.Address1 = mAddress1Txt.Text;
            info.Address2 = mAddress2Txt.Text;
            info.City = mCityTxt.Text;
            info.State = mStateTxt.Text;
            info.Zip = mZipTxt.Text;
            info.Phone = mPhoneTxt.Text;
        }

        /// <summary>
        /// Shows the fields of info; null clears the page
        /// </summary>
        public void setInfo(CompanyInfo info)
        {
            if (info == null)
            {
                info = new CompanyInfo();
            }

            mNameTxt.Text = info.Name;
            mAddress1Txt.Text = info.Address1;
            mAddress2Txt.Text = info.Address2;
            mCityTxt.Text = info.City;
            mStateTxt.Text = info.State;
            mZipTxt.Text = info.Zip;
            mPhoneTxt.Text = info.Phone;
        }

        private void mNameTxt_TextChanged(object sender, EventArgs e)
        {
            checkRequired();
        }
    }
}
