/*
 * The last setup page is complete as soon as it is built, and it exposes the starting reference ID
 * chosen in a spinner that the designer limits to 1 through 1,000,000.
 */
using System.Windows.Forms;

namespace OrderMonkey.Forms.SetupWizard
{
    public partial class SetupFinished : WizardTab
    {
        public SetupFinished()
        {
            InitializeComponent();

            setComplete(true);
        }

        public int StartingReferenceID
        {
            get { return (int)mStartingIdNumeric.Value; }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("This is the starting number for auto-generated Reference IDs");
        }
    }
}
