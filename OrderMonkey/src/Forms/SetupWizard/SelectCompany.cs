using System;
using System.Collections.Generic;

using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms.SetupWizard
{
    /// <summary>
    /// A list of companies to pick one from; complete once one is picked, and every new pick is
    /// reported through the completed callback
    /// </summary>
    public partial class SelectCompany : WizardTab
    {
        private List<CompanyInfo> mCompanies;

        #region Constructors and Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SelectCompany()
        {
            InitializeComponent();

            mCompanies = new List<CompanyInfo>();
            setComplete(false);
        }
        #endregion

        /// <summary>
        /// The picked company, or null
        /// </summary>
        public CompanyInfo SelectedCompany
        {
            get
            {
                if (mCompanyListBox.SelectedIndex < 0)
                    return null;
                return mCompanies[mCompanyListBox.SelectedIndex];
            }
        }

        /// <summary>
        /// Lists the companies by name, none picked
        /// </summary>
        public void setCompanies(List<CompanyInfo> companies)
        {
            mCompanies = new List<CompanyInfo>(companies);
            mCompanyListBox.Items.Clear();
            foreach (CompanyInfo info in mCompanies)
            {
                mCompanyListBox.Items.Add(info.Name);
            }
            setComplete(false);
        }

        private void mCompanyListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            setComplete(mCompanyListBox.SelectedIndex >= 0);
        }
    }
}
