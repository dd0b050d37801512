using System;
using System.Collections.Generic;
using System.Windows.Forms;

using OrderMonkey.Database.Structures;
using OrderMonkey.Forms.SetupWizard;

namespace OrderMonkey.Forms
{
    /// <summary>
    /// Merges salespeople: two or more are ticked and the page below describes the one they
    /// become. The first one ticked fills the page. When it closes, the caller checks Successful,
    /// then reads SelectedIds and getInfo.
    /// </summary>
    public partial class MergeSalesmanForm : Form
    {
        private bool mSuccess;

        /// <summary>
        /// Constructor
        /// </summary>
        public MergeSalesmanForm(List<SalesmanInfo> salesmen)
        {
            InitializeComponent();
            mSalesmenList.Items.AddRange(salesmen.ToArray());
            mSetupSalesman.setCompletedCB(this, pageCompleteCB);

            mSuccess = false;
        }

        /// <summary>
        /// Static callback handed to the salesperson page. Objects of any other type are ignored.
        /// </summary>
        public static void pageCompleteCB(object obj, WizardTab tab)
        {
            if (obj != null && obj is MergeSalesmanForm)
            {
                MergeSalesmanForm form = (MergeSalesmanForm)obj;
                form.updateMergeBtn(form.mSalesmenList.CheckedItems.Count);
            }
        }

        /// <summary>
        /// Merge is on while two or more are ticked and the page is complete
        /// </summary>
        private void updateMergeBtn(int ticked)
        {
            mOkBtn.Enabled = (ticked >= 2 && mSetupSalesman.Complete);
        }

        /// <summary>
        /// The ids of the ticked salespeople
        /// </summary>
        public List<int> SelectedIds
        {
            get
            {
                List<int> ids = new List<int>();
                foreach (SalesmanInfo info in mSalesmenList.CheckedItems)
                {
                    ids.Add(info.Id);
                }
                return ids;
            }
        }

        /// <summary>
        /// The merged salesperson the page describes
        /// </summary>
        public SalesmanInfo getInfo()
        {
            SalesmanInfo info = new SalesmanInfo();
            mSetupSalesman.fillInfo(ref info);
            return info;
        }

        /// <summary>
        /// Whether the merge was confirmed
        /// </summary>
        public bool Successful
        {
            get { return mSuccess; }
        }

        private void mSalesmenList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck comes before the tick changes, so the count is worked out from the new
            // value.
            int ticked = mSalesmenList.CheckedItems.Count;
            if (e.NewValue == CheckState.Checked && e.CurrentValue != CheckState.Checked)
            {
                if (ticked == 0)
                {
                    mSetupSalesman.setInfo((SalesmanInfo)mSalesmenList.Items[e.Index]);
                }
                ticked++;
            }
            else if (e.NewValue != CheckState.Checked && e.CurrentValue == CheckState.Checked)
            {
                ticked--;
            }
            updateMergeBtn(ticked);
        }

        private void mCancelBtn_Click(object sender, EventArgs e)
        {
            mSuccess = false;
            Close();
        }

        private void mOkBtn_Click(object sender, EventArgs e)
        {
            if (mSalesmenList.CheckedItems.Count >= 2 && mSetupSalesman.Complete)
            {
                mSuccess = true;
                Close();
            }
        }
    }
}
