/*
 * Defines a grid column whose cells are ComboBoxCell instances and passes lookup settings down to
 * them. Each connect or SetConnected call walks the existing rows of the owning grid, casting that
 * row's cell in this column to ComboBoxCell, and then updates the cell template so that rows added
 * later inherit the settings through cloning. The column must already belong to a DataGridView
 * when these calls are made.
 */
using System;
using System.Windows.Forms;
using OrderMonkey.Database;

namespace OrderMonkey.Forms.Controls
{
    public class ComboBoxColumn : DataGridViewColumn
    {
        public ComboBoxColumn()
            : base(new ComboBoxCell()) { }

        /// <summary>
        /// The callbacks are handed through the cells to the editing control; the column itself
        /// never invokes them.
        /// </summary>
        public delegate void HighlightResultCallback(int id, int rowIndex);
        public delegate void SelectCallback(int index);

        public void ConnectControl(string table, string column, HighlightResultCallback highlightCB, SelectCallback selectCB, bool mustBeginWith)
        {
            // RowCount includes the new-row placeholder when the grid allows adding rows, so that
            // row's cell is updated too.
            for (int row = 0; row < DataGridView.RowCount; row++)
            {
                ((ComboBoxCell)DataGridView[Index, row]).ConnectControl(table, column, highlightCB, selectCB, mustBeginWith);
            }
            ((ComboBoxCell)CellTemplate).ConnectControl(table, column, highlightCB, selectCB, mustBeginWith);
        }

        public void ConnectControlCustomField(int customFieldId, HighlightResultCallback highlightCB, SelectCallback selectCB, bool mustBeginWith)
        {
            for (int row = 0; row < DataGridView.RowCount; row++)
            {
                ((ComboBoxCell)DataGridView[Index, row]).ConnectControlCustomField(customFieldId, highlightCB, selectCB, mustBeginWith);
            }
            ((ComboBoxCell)CellTemplate).ConnectControlCustomField(customFieldId, highlightCB, selectCB, mustBeginWith);
        }

        public override System.Object Clone()
        {
            return base.Clone() as ComboBoxColumn;
        }
	
        public void SetConnected(bool connected)
        {
            for (int row = 0; row < DataGridView.RowCount; row++)
            {
                ((ComboBoxCell)DataGridView[Index, row]).SetConnected(connected);
            }
            ((ComboBoxCell)CellTemplate).SetConnected(connected);
        }

        /// <summary>
        /// The setter throws InvalidCastException for a non-null template that fails the type
        /// check, while null goes straight to the base.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Ensure that the cell used for the template is a ComboBoxCell.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(ComboBoxCell)))
                {
                    throw new InvalidCastException("Cannot assign " + value.GetType().ToString() + " to ComboBoxCell");
                }
                base.CellTemplate = value;
            }
        }

        /// <summary>
        /// Write-only; it sets the limit on the template alone, so only cells cloned from it
        /// afterwards get the new length.
        /// </summary>
        public int MaxInputLength
        {
            set
            {
                ((ComboBoxCell)CellTemplate).MaxInputLength = value;
            }
        }
    }
}
