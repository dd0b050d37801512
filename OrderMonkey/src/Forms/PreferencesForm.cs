/*
 * Lets the user pick a default company and salesperson from the lists given, preselecting the
 * entries whose Id matches the current defaults. On OK each chosen value is stored with
 * DatabaseAccessor.SetDefaultValue under DefaultCompany or DefaultSalesman, and Cancel stores
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OrderMonkey.Database;
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms
{
    /// <summary>
    /// File > Preferences: the company and salesperson a new form starts with
    /// </summary>
    public partial class PreferencesForm : Form
    {
        /// <summary>
        /// Constructor: the companies and salespeople to choose from, and the defaults now
        /// </summary>
        public PreferencesForm(List<CompanyInfo> companies, List<SalesmanInfo> salesmen,
            CompanyInfo defaultCompany, SalesmanInfo defaultSalesman)
        {
            InitializeComponent();
            foreach (CompanyInfo company in companies)
            {
                // Companies are shown as MatchingResult items built from Id and Name, and the
                // default is found by Id, so a separately loaded CompanyInfo still matches.
                MatchingResult item = new MatchingResult(company.Id, company.Name);
                mCompanyCombo.Items.Add(item);
                if (defaultCompany != null && company.Id == defaultCompany.Id)
                    mCompanyCombo.SelectedItem = item;
            }
            foreach (SalesmanInfo salesman in salesmen)
            {
                mSalesmanCombo.Items.Add(salesman);
                if (defaultSalesman != null && salesman.Id == defaultSalesman.Id)
                    mSalesmanCombo.SelectedItem = salesman;
            }
        }

        private void mOKBtn_Click(object sender, EventArgs e)
        {
            DatabaseAccessor db = DatabaseManager.Instance.DBInstance;
            MatchingResult company = mCompanyCombo.SelectedItem as MatchingResult;
            SalesmanInfo salesman = mSalesmanCombo.SelectedItem as SalesmanInfo;
            // A combo left without a selection, as when no default matched, skips its write so the
            // stored default stays as it was.
            if (company != null)
                db.SetDefaultValue("DefaultCompany", "", company.mId);
            if (salesman != null)
                db.SetDefaultValue("DefaultSalesman", "", salesman.Id);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
