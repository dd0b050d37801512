using System;
using System.Collections.Generic;

using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms.SetupWizard
{
    /// <summary>
    /// A list of salespeople to pick one from; complete once one is picked, and every new pick is
    /// reported through the completed callback
    /// </summary>
    public partial class SelectSalesman : WizardTab
    {
        #region Constructors and Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SelectSalesman()
        {
            InitializeComponent();

            setComplete(false);
        }
        #endregion

        /// <summary>
        /// The picked salesperson, or null
        /// </summary>
        public SalesmanInfo SelectedSalesman
        {
            get { return (SalesmanInfo)mSalesmanListBox.SelectedItem; }
        }

        /// <summary>
        /// Lists the salespeople by name, none picked
        /// </summary>
        public void setSalesmen(List<SalesmanInfo> salesmen)
        {
            mSalesmanListBox.Items.Clear();
            mSalesmanListBox.Items.AddRange(salesmen.ToArray());
            setComplete(false);
        }

        private void mSalesmanListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            setComplete(mSalesmanListBox.SelectedIndex >= 0);
        }
    }
}
