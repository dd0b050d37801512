using System;
using System.Windows.Forms;

using OrderMonkey.Database.Structures;
using OrderMonkey.Forms.SetupWizard;

namespace OrderMonkey.Forms
{
    /// <summary>
    /// One-page wizard for a new salesperson. When it closes, the caller checks Successful, then
    /// calls getInfo.
    /// </summary>
    public partial class AddSalesmanForm : Form
    {
        private bool mSuccess;

        /// <summary>
        /// Constructor
        /// </summary>
        public AddSalesmanForm()
        {
            InitializeComponent();
            // Cancel asks first, so its button must not end the dialog by itself (the
            // CancelButton setter gives it DialogResult.Cancel).
            mCancelBtn.DialogResult = DialogResult.None;
            // Shifting the tabs up 30 pixels moves the button-style tab strip off the top of the
            // form.
            mTabs.Location = new System.Drawing.Point(mTabs.Location.X, mTabs.Location.Y - 30);
            mSetupSalesman.setCompletedCB(this, pageCompleteCB);

            mSuccess = false;
        }

        /// <summary>
        /// Static callback handed to the page. Objects of any other type are ignored.
        /// </summary>
        public static void pageCompleteCB(object obj, WizardTab tab)
        {
            if (obj != null && obj is AddSalesmanForm)
            {
                ((AddSalesmanForm)obj).onPageComplete(tab);
            }
        }

        /// <summary>
        /// Finish follows the completeness of the page
        /// </summary>
        public void onPageComplete(WizardTab tab)
        {
            mNextBtn.Enabled = tab.Complete;
        }

        /// <summary>
        /// The new salesperson the page describes
        /// </summary>
        public SalesmanInfo getInfo()
        {
            SalesmanInfo info = new SalesmanInfo();
            mSetupSalesman.fillInfo(ref info);
            return info;
        }

        /// <summary>
        /// Whether the wizard was finished
        /// </summary>
        public bool Successful
        {
            get { return mSuccess; }
        }

        private void mCancelBtn_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you want to cancel?", "Confirm cancel", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                mSuccess = false;
                Close();
            }
        }

        private void mNextBtn_Click(object sender, EventArgs e)
        {
            if (mSetupSalesman.Complete && mSetupSalesman.canProceed())
            {
                mSuccess = true;
                Close();
            }
        }
    }
}
