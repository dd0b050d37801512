/*
 * A modal prompt with four answers: yes, yes to all, no and no to all. The static ShowDialog
 * builds the form with the given text and caption, shows it over the parent, returns the answer
 * and disposes the form. Each button's click handler stores its answer in mResult before closing
 * the form.
 */
using System;
using System.Windows.Forms;

namespace OrderMonkey.Forms
{
    public partial class MessageBoxPersistent : Form
    {
        public enum Persistent_Result
        {
            YES = 0,
            YES_TO_ALL,
            NO,
            NO_TO_ALL
        };

        public MessageBoxPersistent(String text, String caption)
        {
            InitializeComponent();
            mLabel.Text = text;
            this.Text = caption;

            // Closing by the title bar runs no click handler, so the answer then stays NO. Enter
            // presses Yes as the accept button, and Escape presses No as the cancel button.
            mResult = Persistent_Result.NO; //safeguard!
        }

        private Persistent_Result mResult;

        public static Persistent_Result ShowDialog(String text, String caption, IWin32Window parent)
        {
            using (MessageBoxPersistent box = new MessageBoxPersistent(text, caption))
            {
                box.ShowDialog(parent);
                return box.mResult;
            }
        }

        private void mYes_Click(object sender, EventArgs e)
        {
            mResult = Persistent_Result.YES;
            this.Close();
        }

        private void mYesToAll_Click(object sender, EventArgs e)
        {
            mResult = Persistent_Result.YES_TO_ALL;
            this.Close();
        }

        private void mNo_Click(object sender, EventArgs e)
        {
            mResult = Persistent_Result.NO;
            this.Close();
        }

        private void mNoToAll_Click(object sender, EventArgs e)
        {
            mResult = Persistent_Result.NO_TO_ALL;
            this.Close();
        }

        public Persistent_Result Result
        {
            get { return mResult; }
        }
    }
}
