using System.Windows.Forms;

namespace OrderMonkey.Forms.Controls
{
    /// <summary>
    /// The Expenses tab: the grid of the form's expenses
    /// </summary>
    public class ExpensesTable : UserControl
    {
        public delegate void TotalsChangedCallback(ExpensesTable source, decimal unitTotal, decimal extraTotal);

        public ToolStripStatusLabel StatusLabel { get; set; }
        public TotalsChangedCallback TotalsChangedEvent { get; set; }
    }
}
