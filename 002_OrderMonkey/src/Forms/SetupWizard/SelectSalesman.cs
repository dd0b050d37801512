using System;
using System.Collections.Generic;
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms.SetupWizard
{
    public class SelectSalesman : WizardTab
    {
        public SalesmanInfo SelectedSalesman
        {
            get { throw new NotImplementedException(); } // Setup wizard, companies, salespeople and legal info
        }

        public void setSalesmen(List<SalesmanInfo> salesmen)
        {
            throw new NotImplementedException(); // Setup wizard, companies, salespeople and legal info
        }
    }
}
