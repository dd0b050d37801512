using System;
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms.SetupWizard
{
    public class SetupCompany2 : WizardTab
    {
        public void setInfo(CompanyInfo info)
        {
            throw new NotImplementedException(); // Setup wizard, companies, salespeople and legal info
        }

        public void fillInfo(ref CompanyInfo info)
        {
            throw new NotImplementedException(); // Setup wizard, companies, salespeople and legal info
        }
    }
}
