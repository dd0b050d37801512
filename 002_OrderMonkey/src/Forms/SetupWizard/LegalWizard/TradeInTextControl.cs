using System;
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms.SetupWizard.LegalWizard
{
    public class TradeInTextControl : WizardTab
    {
        public void setInfo(CompanyLegalInfo info)
        {
            throw new NotImplementedException(); // Setup wizard, companies, salespeople and legal info
        }

        public void fillInfo(ref CompanyLegalInfo info)
        {
            throw new NotImplementedException(); // Setup wizard, companies, salespeople and legal info
        }
    }
}
