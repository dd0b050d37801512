using System;
using System.Windows.Forms;

namespace OrderMonkey.Forms.Controls
{
    /// <summary>
    /// The editor of a ComboBoxCell: a text box that offers matching values while the user types
    /// </summary>
    public class ComboBoxEditingControl : DataGridViewTextBoxEditingControl
    {
        public void ConnectControl(string table, string column, ComboBoxColumn.HighlightResultCallback highlightCB, ComboBoxColumn.SelectCallback selectCB, bool mustBeginWith)
        {
            throw new NotImplementedException(); // Sale items, expenses and autocomplete controls
        }

        public void ConnectControlCustomField(int customFieldId, ComboBoxColumn.HighlightResultCallback highlightCB, ComboBoxColumn.SelectCallback selectCB, bool mustBeginWith)
        {
            throw new NotImplementedException(); // Sale items, expenses and autocomplete controls
        }

        public void SetConnected(bool connected)
        {
            throw new NotImplementedException(); // Sale items, expenses and autocomplete controls
        }
    }
}
