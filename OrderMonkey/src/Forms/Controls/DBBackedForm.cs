using System.Windows.Forms;

namespace OrderMonkey.Forms.Controls
{
    /// <summary>
    /// Form connected to a DB entity (for example, PO, BP, OIFE, etc)
    /// </summary>
    public class DBBackedForm : Form
    {
        /// <summary>
        /// Whether the form has been modified since the last save.
        /// </summary>
        public virtual bool Modified { get; set; }
    }
}
