/*
 * A text box that selects all its text when the user enters it and restores a stored default
 * background color. Keyboard entry selects at GotFocus, while mouse entry waits for MouseUp, and
 * mHasFocus records that the selection was made until Leave clears it. Any text edit or Enabled
 * change resets the background.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace OrderMonkey.Forms.Controls
{
    public class OrderMonkeyTextBox:TextBox
    {
        #region private vars

        private Color mDefaultBackColor;
        private bool mHasFocus;

        #endregion

        #region constructors

        public OrderMonkeyTextBox()
            : base()
        {
            // The default is the back color at construction unless DefaultBackground replaces it.
            mDefaultBackColor = BackColor;
            mHasFocus = false;

            TextChanged+=new EventHandler(mTextBox_TextChanged);
            GotFocus += new EventHandler(mTextBox_OnFocus);
            MouseUp+=new MouseEventHandler(mTextBox_OnMouseUp);
            Leave+=new EventHandler(mTextBox_OnLeave);
        }

        #endregion

        #region control events

        private void mTextBox_TextChanged(object sender, EventArgs e)
        {
            if (BackColor != mDefaultBackColor)
            {
                BackColor = mDefaultBackColor;
            }
        }

        protected void mTextBox_OnLeave(object sender, EventArgs e)
        {
            mHasFocus = false;
        }

        protected void mTextBox_OnFocus(object sender, EventArgs e)
        {
            // A pressed button means focus came from a click, so selection is left to the MouseUp
            // handler.
            if(MouseButtons==MouseButtons.None)
            {
                SelectAll();
                mHasFocus = true;
            }
        }

        protected void mTextBox_OnMouseUp(object sender, MouseEventArgs e)
        {
            // Only the first mouse-up after entering selects all, so later clicks keep their caret
            // position.
            if (!mHasFocus)
            {
                SelectAll();
                mHasFocus = true;
            }
        }

        #endregion

        #region public overrides

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            BackColor = mDefaultBackColor;
        }

        #endregion

        #region public props

        public Color DefaultBackground
        {
            get { return mDefaultBackColor; }
            set { mDefaultBackColor = value; }
        }

        #endregion
    }
}
