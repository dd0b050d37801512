using System;
using System.Windows.Forms;

namespace OrderMonkey.Forms
{
    /// <summary>
    /// Server > Settings: the connection to the server database (host, port, user, password,
    /// database name), kept in Context; they apply from the next Restore Connection or start
    /// </summary>
    public partial class ServerSettingsForm : Form
    {
        #region Constructors
        /// <summary>
        /// Constructor; shows the stored settings, or their defaults
        /// </summary>
        public ServerSettingsForm()
        {
            InitializeComponent();

            mHostTxt.Text = Context.Instance.GetStringValue("ServerHost", "localhost");
            mPortNum.Value = Context.Instance.GetIntValue("ServerPort", 3306);
            mUserTxt.Text = Context.Instance.GetStringValue("ServerUser", "ordermonkey");
            mPasswordTxt.Text = Context.Instance.GetStringValue("ServerPassword", "ordermonkey");
            mDatabaseTxt.Text = Context.Instance.GetStringValue("ServerDatabase", "ordermonkey");
        }
        #endregion

        private void mOKBtn_Click(object sender, EventArgs e)
        {
            Context.Instance.AddValue("ServerHost", mHostTxt.Text);
            Context.Instance.AddValue("ServerPort", mPortNum.Value.ToString());
            Context.Instance.AddValue("ServerUser", mUserTxt.Text);
            Context.Instance.AddValue("ServerPassword", mPasswordTxt.Text);
            Context.Instance.AddValue("ServerDatabase", mDatabaseTxt.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
