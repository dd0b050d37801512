using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Forms.Controls
{
    /// <summary>
    /// The drop-down list of matching values under a text field, shared by AutoCompleteControl
    /// and ComboBoxEditingControl. Up and Down move through it, Enter or a click chooses, Escape
    /// closes it.
    /// </summary>
    internal class SuggestionList
    {
        public delegate void ResultCallback(MatchingResult result);

        private const int MAX_VISIBLE_ITEMS = 8;

        private TextBox mOwner;                 // the text field the list belongs to
        private ListBox mList;                  // the list shown under it
        private bool mFilling;                  // true while the list is refilled
        private bool mChoosing;                 // true while a chosen value is written to the field

        /// <summary>
        /// Called when a suggestion becomes the highlighted one.
        /// </summary>
        public ResultCallback Highlighted;

        /// <summary>
        /// Called once the chosen suggestion's text is in the field.
        /// </summary>
        public ResultCallback Chosen;

        public SuggestionList(TextBox owner)
        {
            mOwner = owner;
            mList = new SuggestionListBox();
            mList.Visible = false;
            mList.TabStop = false;
            mList.IntegralHeight = true;
            mList.SelectedIndexChanged += new EventHandler(mList_SelectedIndexChanged);
            mList.MouseClick += new MouseEventHandler(mList_MouseClick);
            mOwner.Leave += new EventHandler(mOwner_Leave);
            mOwner.VisibleChanged += new EventHandler(mOwner_VisibleChanged);
            mOwner.Disposed += new EventHandler(mOwner_Disposed);
        }

        /// <summary>
        /// True while a chosen value is written to the field, so its TextChanged asks for no new
        /// suggestions.
        /// </summary>
        public bool Choosing
        {
            get { return mChoosing; }
        }

        /// <summary>
        /// Shows the results under the field, none highlighted; no results close the list.
        /// </summary>
        public void Show(List<MatchingResult> results)
        {
            if (results == null || results.Count == 0)
            {
                Hide();
                return;
            }

            // the list goes on the form, so the grid or group box around the field does not clip it
            Control host = mOwner.FindForm();
            if (host == null)
                host = mOwner.Parent;
            if (host == null)
                return;

            mFilling = true;
            mList.BeginUpdate();
            mList.Items.Clear();
            mList.Items.AddRange(results.ToArray());
            mList.SelectedIndex = -1;
            mList.EndUpdate();
            mFilling = false;

            if (mList.Parent != host)
                host.Controls.Add(mList);
            Point below = host.PointToClient(mOwner.PointToScreen(new Point(0, mOwner.Height)));
            mList.Location = below;
            mList.Width = Math.Max(mOwner.Width, 150);
            mList.Height = Math.Min(results.Count, MAX_VISIBLE_ITEMS) * mList.ItemHeight + 4;
            mList.Visible = true;
            mList.BringToFront();
        }

        /// <summary>
        /// Closes the list.
        /// </summary>
        public void Hide()
        {
            mList.Visible = false;
        }

        /// <summary>
        /// Handles Up, Down, Enter and Escape while the list is open; returns whether the key was
        /// used.
        /// </summary>
        public bool ProcessKey(Keys keyData)
        {
            if (!mList.Visible)
                return false;

            switch (keyData)
            {
                case Keys.Down:
                    if (mList.SelectedIndex < mList.Items.Count - 1)
                        mList.SelectedIndex++;
                    return true;
                case Keys.Up:
                    if (mList.SelectedIndex > 0)
                        mList.SelectedIndex--;
                    return true;
                case Keys.Enter:
                    // Enter without a highlighted suggestion only closes the list
                    if (mList.SelectedIndex >= 0)
                        Choose(mList.SelectedIndex);
                    else
                        Hide();
                    return true;
                case Keys.Escape:
                    Hide();
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Chooses the suggestion at index: its text goes into the field, the list closes and
        /// Chosen is called.
        /// </summary>
        public void Choose(int index)
        {
            MatchingResult result = (MatchingResult)mList.Items[index];
            Hide();
            mChoosing = true;
            mOwner.Text = result.mName;
            mChoosing = false;
            mOwner.SelectionStart = mOwner.Text.Length;
            if (Chosen != null)
                Chosen(result);
        }

        #region PrivateEvents
        private void mList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mFilling && mList.SelectedIndex >= 0 && Highlighted != null)
                Highlighted((MatchingResult)mList.SelectedItem);
        }

        private void mList_MouseClick(object sender, MouseEventArgs e)
        {
            int index = mList.IndexFromPoint(e.Location);
            if (index >= 0)
                Choose(index);
        }

        private void mOwner_Leave(object sender, EventArgs e)
        {
            Hide();
        }

        private void mOwner_VisibleChanged(object sender, EventArgs e)
        {
            if (!mOwner.Visible)
                Hide();
        }

        private void mOwner_Disposed(object sender, EventArgs e)
        {
            if (mList.Parent != null)
                mList.Parent.Controls.Remove(mList);
            mList.Dispose();
        }
        #endregion

        /// <summary>
        /// A list that takes no focus when clicked, so the field keeps it (and a grid its edit)
        /// </summary>
        private class SuggestionListBox : ListBox
        {
            public SuggestionListBox()
            {
                SetStyle(ControlStyles.Selectable, false);
            }
        }
    }
}
