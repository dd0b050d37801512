/*
 * Provides a text grid cell whose editor is a ComboBoxEditingControl, and stores lookup settings
 * for it on each cell: either a table and column or a custom field id, plus highlight and select
 * callbacks, a connected flag and a begins-with flag. The settings reach the live editor in two
 * ways. The setters forward them at once when this cell is the grid's current cell, and
 * InitializeEditingControl applies them again whenever editing starts. Clone copies every setting
 * so that cells made from the column's template carry them, and values are handled as strings
 * throughout, with null shown and parsed as an empty string.
 */
using System;
using System.Windows.Forms;
using OrderMonkey.Database;

namespace OrderMonkey.Forms.Controls
{
    public class ComboBoxCell : DataGridViewTextBoxCell
    {

        public ComboBoxCell() :
            base()
        {
            mColumnName = "";
            mTableName = "";
            // The value -1 marks table/column mode; InitializeEditingControl tests for it to
            // choose which connect call the editor receives.
            mCustomFieldId = -1;
            mHighlightCB = null;
            mSelectCB = null;
            mConnected = false;
            mMustBeginWith = false;
        }

        public void ConnectControl(string table, string column, ComboBoxColumn.HighlightResultCallback highlightCB, ComboBoxColumn.SelectCallback selectCB, bool mustBeginWith)
        {
            mTableName = table;
            mColumnName = column;
            // Resetting the custom field id to -1 switches the cell back to table/column lookup,
            // so the next editing session calls ConnectControl instead of the custom-field path.
            mCustomFieldId = -1;
            mHighlightCB = highlightCB;
            mSelectCB = selectCB;
            mConnected = true;
            mMustBeginWith = mustBeginWith;
            // If this cell's datagrid exists, update its editing control...
            if (DataGridView != null && DataGridView.CurrentCell == this)
            {
                // Only this cell's open editor is updated. Other cells apply their settings when
                // editing begins.
                ComboBoxEditingControl cntrl = DataGridView.EditingControl as ComboBoxEditingControl;
                // The cast yields null when the grid's current editor is not a
                // ComboBoxEditingControl; the settings are then only stored and are applied when
                // editing begins.
                if (cntrl != null)
                {
                    cntrl.ConnectControl(mTableName, mColumnName, mHighlightCB, mSelectCB, mMustBeginWith);
                }
            }
        }

        public void ConnectControlCustomField(int customFieldId, ComboBoxColumn.HighlightResultCallback highlightCB, ComboBoxColumn.SelectCallback selectCB, bool mustBeginWith)
        {
            mTableName = "";
            mColumnName = "";
            // Table and column are cleared and any id other than -1 is stored, which makes
            // InitializeEditingControl take the custom-field branch.
            mCustomFieldId = customFieldId;
            mHighlightCB = highlightCB;
            mSelectCB = selectCB;
            mConnected = true;
            mMustBeginWith = mustBeginWith;
            // If this cell's datagrid exists, update its editing control...
            if (DataGridView != null && DataGridView.CurrentCell == this)
            {
                ComboBoxEditingControl cntrl = DataGridView.EditingControl as ComboBoxEditingControl;
                if (cntrl != null)
                {
                    cntrl.ConnectControlCustomField(mCustomFieldId, mHighlightCB, mSelectCB, mMustBeginWith);
                }
            }
        }
	
        /// <summary>
        /// Only the connected flag changes here; the lookup source and callbacks keep the values
        /// set by the last connect call.
        /// </summary>
        public void SetConnected(bool connected)
        {
            mConnected = connected;
            // If this cell's datagrid exists, update its editing control...
            if (DataGridView != null && DataGridView.CurrentCell == this)
            {
                ComboBoxEditingControl cntrl = DataGridView.EditingControl as ComboBoxEditingControl;
                if (cntrl != null)
                {
                    cntrl.SetConnected(mConnected);
                }
            }
        }

        /// <summary>
        /// DataGridView makes new cells by cloning the column's template, so every field must be
        /// copied here or added rows would lose their lookup settings.
        /// </summary>
        public override System.Object Clone()
        {
            // Clone dv_textbox control
            ComboBoxCell cell = base.Clone() as ComboBoxCell;
            cell.mTableName = mTableName;
            cell.mColumnName = mColumnName;
            cell.mCustomFieldId = mCustomFieldId;
            cell.mHighlightCB = mHighlightCB;
            cell.mSelectCB = mSelectCB;
            cell.mConnected = mConnected;
            cell.mMustBeginWith = mMustBeginWith;
            return cell;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ComboBoxEditingControl cntrl = DataGridView.EditingControl as ComboBoxEditingControl;

            // Set the value of the editing control to the current cell value.
            if (Value == null)
            {
                // A null value shows DefaultNewRowValue, which is the empty string.
                cntrl.Text = DefaultNewRowValue.ToString();
            }
            else
            {
                cntrl.Text = Value.ToString();
            }
            // The lookup is set up only when a highlight callback exists; for example, a cell with
            // mCustomFieldId 12 calls ConnectControlCustomField(12, ...), while one left at -1
            // calls ConnectControl with its table and column.
            if (cntrl != null && mHighlightCB != null)
            {
                if (mCustomFieldId != -1)
                {
                    cntrl.ConnectControlCustomField(mCustomFieldId, mHighlightCB, mSelectCB, mMustBeginWith);
                }
                else
                {
                    cntrl.ConnectControl(mTableName, mColumnName, mHighlightCB, mSelectCB, mMustBeginWith);
                }
                // Applied after the connect call, so a cell switched off with SetConnected(false)
                // passes that state on to the editor as well as its connect settings.
                cntrl.SetConnected(mConnected);
            }
        }

        /// <summary>
        /// Shows any value by its ToString and null as an empty string, matching the string
        /// FormattedValueType.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value != null)
            {
                return value.ToString();
            }
            else
            {
                return String.Empty;
            }
        }

        public override Type EditType
        {
            get
            {
                // The grid creates an editor of this type when the cell enters edit mode, and
                // InitializeEditingControl casts the editor back to it.
                return typeof(ComboBoxEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                return typeof(string);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                return "";
            }
        }

        public override Type FormattedValueType
        {
            get
            {
                return typeof(string);
            }
        }

        /// <summary>
        /// Turns edited text back into the cell's string value; a null formatted value becomes an
        /// empty string, never null.
        /// </summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
        {
            if (formattedValue == null)
            {
                return "";
            }
            else
            {
                return formattedValue.ToString();
            }
        }

        string mColumnName;
        string mTableName;
        int mCustomFieldId;
        ComboBoxColumn.SelectCallback mSelectCB;
        ComboBoxColumn.HighlightResultCallback mHighlightCB;
        bool mConnected;
        bool mMustBeginWith;
    }
}
