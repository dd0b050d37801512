using System;
using System.Collections.Generic;
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms.SetupWizard
{
    public class SelectCompany : WizardTab
    {
        public CompanyInfo SelectedCompany
        {
            get { throw new NotImplementedException(); } // Setup wizard, companies, salespeople and legal info
        }

        public void setCompanies(List<CompanyInfo> companies)
        {
            throw new NotImplementedException(); // Setup wizard, companies, salespeople and legal info
        }
    }
}
