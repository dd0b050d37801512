using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OrderMonkey.Database;
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms.Controls
{
    /// <summary>
    /// A text field that offers matching values of a database column while the user types
    /// </summary>
    public class AutoCompleteControl : TextBox
    {
        /// <summary>
        /// Tells the owner a suggestion was chosen; id is the MatchingResult id of the record
        /// that holds the value (for the customer fields, the customer's id).
        /// </summary>
        public delegate void ResultSelectedCallback(AutoCompleteControl source, int id);

        #region private vars
        private SuggestionList mSuggestions;            // the drop-down list of matches
        private ResultSelectedCallback mCallback;       // our callback
        #endregion

        /// <summary>
        /// Create a new auto complete field; it suggests nothing until given a source table and
        /// column.
        /// </summary>
        public AutoCompleteControl()
            : base()
        {
            SourceTable = "";
            SourceColumn = "";
            MustBeginWith = false;
            IgnoreOutdated = true;
            DistinctResults = false;
            DisableAutoComplete = false;
            mCallback = null;

            mSuggestions = new SuggestionList(this);
            mSuggestions.Chosen = new SuggestionList.ResultCallback(mSuggestions_Chosen);
        }

        #region public props
        /// <summary>
        /// The table whose column the suggestions come from.
        /// </summary>
        public string SourceTable { get; set; }

        /// <summary>
        /// The column the suggestions come from.
        /// </summary>
        public string SourceColumn { get; set; }

        /// <summary>
        /// Whether suggestions must begin with the typed text, rather than contain it.
        /// </summary>
        public bool MustBeginWith { get; set; }

        /// <summary>
        /// Whether outdated records are left out of the suggestions.
        /// </summary>
        public bool IgnoreOutdated { get; set; }

        /// <summary>
        /// Whether each value is suggested once (GetDistinctMatches); the ids handed to the owner
        /// then name no particular record.
        /// </summary>
        public bool DistinctResults { get; set; }

        /// <summary>
        /// Turns the suggestions off.
        /// </summary>
        public bool DisableAutoComplete { get; set; }

        /// <summary>
        /// Gets or sets the function called when a suggestion is chosen.
        /// </summary>
        public ResultSelectedCallback ResultSelectedEvent
        {
            get { return mCallback; }
            set { mCallback = value; }
        }
        #endregion

        #region overrides
        /// <summary>
        /// Only text the user types (the field has the focus) asks for suggestions, so the owner
        /// filling the field opens no list.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (mSuggestions.Choosing || !Focused)
                return;

            if (DisableAutoComplete || String.IsNullOrEmpty(SourceTable) || String.IsNullOrEmpty(SourceColumn) ||
                String.IsNullOrEmpty(Text))
            {
                mSuggestions.Hide();
                return;
            }

            List<MatchingResult> results;
            if (DistinctResults)
                results = DatabaseManager.Instance.DBInstance.GetDistinctMatches(SourceTable, SourceColumn, Text, MustBeginWith);
            else
                results = DatabaseManager.Instance.DBInstance.GetMatches(SourceTable, SourceColumn, Text, IgnoreOutdated, MustBeginWith);
            mSuggestions.Show(results);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (mSuggestions.ProcessKey(keyData))
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        private void mSuggestions_Chosen(MatchingResult result)
        {
            if (mCallback != null)
                mCallback(this, result.mId);
        }
    }
}
