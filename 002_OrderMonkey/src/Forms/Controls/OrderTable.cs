using System.Collections.Generic;
using System.Windows.Forms;
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms.Controls
{
    /// <summary>
    /// The Sale Items tab: the grid of the form's sales items
    /// </summary>
    public class OrderTable : UserControl
    {
        public delegate void TotalsChangedCallback(OrderTable source, decimal saleTotal);
        public delegate void CopyExpensesCallback(OrderTable source, List<SalesItemInfo> items);

        public ToolStripStatusLabel StatusLabel { get; set; }
        public TotalsChangedCallback TotalsChangedEvent { get; set; }
        public CopyExpensesCallback CopyExpensesEvent { get; set; }
    }
}
