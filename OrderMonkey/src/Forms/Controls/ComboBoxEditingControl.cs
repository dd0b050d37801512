using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OrderMonkey.Database;
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms.Controls
{
    /// <summary>
    /// The editor of a ComboBoxCell: a text box that offers matching values while the user types
    /// </summary>
    public class ComboBoxEditingControl : DataGridViewTextBoxEditingControl
    {
        #region private vars
        private string mTableName;                                  // table of the matches
        private string mColumnName;                                 // column of the matches
        private int mCustomFieldId;                                 // -1 means table/column mode
        private ComboBoxColumn.HighlightResultCallback mHighlightCB;
        private ComboBoxColumn.SelectCallback mSelectCB;
        private bool mConnected;                                    // suggestions only while connected
        private bool mMustBeginWith;
        private SuggestionList mSuggestions;                        // the drop-down list of matches
        #endregion

        public ComboBoxEditingControl()
            : base()
        {
            mTableName = "";
            mColumnName = "";
            mCustomFieldId = -1;
            mHighlightCB = null;
            mSelectCB = null;
            mConnected = false;
            mMustBeginWith = false;

            mSuggestions = new SuggestionList(this);
            mSuggestions.Highlighted = new SuggestionList.ResultCallback(mSuggestions_Highlighted);
            mSuggestions.Chosen = new SuggestionList.ResultCallback(mSuggestions_Chosen);
        }

        /// <summary>
        /// Suggestions come from a table column; clears custom-field mode.
        /// </summary>
        public void ConnectControl(string table, string column, ComboBoxColumn.HighlightResultCallback highlightCB, ComboBoxColumn.SelectCallback selectCB, bool mustBeginWith)
        {
            mTableName = table;
            mColumnName = column;
            mCustomFieldId = -1;
            mHighlightCB = highlightCB;
            mSelectCB = selectCB;
            mConnected = true;
            mMustBeginWith = mustBeginWith;
        }

        /// <summary>
        /// Suggestions come from the stored values of a custom field; clears table/column mode.
        /// </summary>
        public void ConnectControlCustomField(int customFieldId, ComboBoxColumn.HighlightResultCallback highlightCB, ComboBoxColumn.SelectCallback selectCB, bool mustBeginWith)
        {
            mTableName = "";
            mColumnName = "";
            mCustomFieldId = customFieldId;
            mHighlightCB = highlightCB;
            mSelectCB = selectCB;
            mConnected = true;
            mMustBeginWith = mustBeginWith;
        }

        /// <summary>
        /// Turns the suggestions on or off.
        /// </summary>
        public void SetConnected(bool connected)
        {
            mConnected = connected;
            if (!mConnected)
                mSuggestions.Hide();
        }

        #region overrides
        /// <summary>
        /// Only text the user types (the editor has the focus) asks for suggestions, so the cell
        /// value put in when editing begins opens no list.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (mSuggestions.Choosing || !Focused)
                return;

            if (!mConnected || String.IsNullOrEmpty(Text) ||
                (mCustomFieldId == -1 && (String.IsNullOrEmpty(mTableName) || String.IsNullOrEmpty(mColumnName))))
            {
                mSuggestions.Hide();
                return;
            }

            List<MatchingResult> results;
            if (mCustomFieldId != -1)
                results = DatabaseManager.Instance.DBInstance.GetMatchesCustomFields(mCustomFieldId, Text, true, mMustBeginWith);
            else
                results = DatabaseManager.Instance.DBInstance.GetMatches(mTableName, mColumnName, Text, true, mMustBeginWith);
            mSuggestions.Show(results);
        }

        /// <summary>
        /// While the list is open, Up, Down, Enter and Escape work the list instead of the grid.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (mSuggestions.ProcessKey(keyData))
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region PrivateEvents
        private void mSuggestions_Highlighted(MatchingResult result)
        {
            if (mHighlightCB != null)
                mHighlightCB(result.mId, EditingControlRowIndex);
        }

        /// <summary>
        /// The chosen value is highlighted too (a click may choose without one), then the select
        /// callback gets the row being edited.
        /// </summary>
        private void mSuggestions_Chosen(MatchingResult result)
        {
            if (EditingControlDataGridView != null)
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            mSuggestions_Highlighted(result);
            if (mSelectCB != null)
                mSelectCB(EditingControlRowIndex);
        }
        #endregion
    }
}
