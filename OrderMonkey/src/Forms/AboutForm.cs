using System;
using System.Reflection;
using System.Windows.Forms;

namespace OrderMonkey.Forms
{
    /// <summary>
    /// Help > About: the program's name, version and the end of its trial
    /// </summary>
    public partial class AboutForm : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AboutForm()
        {
            InitializeComponent();
            mVersionLbl.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
            // Program stores the trial's end as ticks under ExpirationDate
            long expiration = Context.Instance.GetLongValue("ExpirationDate", 0);
            mTrialLbl.Text = expiration == 0 ? "" : "Trial ends " + new DateTime(expiration).ToShortDateString();
        }
    }
}
