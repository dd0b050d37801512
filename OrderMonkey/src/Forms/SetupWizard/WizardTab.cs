using System.Windows.Forms;

namespace OrderMonkey.Forms.SetupWizard
{
    /// <summary>
    /// One page of a wizard. A page tells its wizard through the completed callback whenever its
    /// completeness changes, so the wizard can enable Next.
    /// </summary>
    public class WizardTab : UserControl
    {
        /// <summary>
        /// Called with the owner given to setCompletedCB and the page that changed
        /// </summary>
        public delegate void CompletedCallback(object obj, WizardTab tab);

        private object mCallbackObj = null;
        private CompletedCallback mCallback = null;
        private bool mComplete = false;

        /// <summary>
        /// Whether the page holds all it requires
        /// </summary>
        public bool Complete
        {
            get { return mComplete; }
        }

        /// <summary>
        /// Sets the owner and the callback that hear of changes in completeness
        /// </summary>
        public void setCompletedCB(object obj, CompletedCallback callback)
        {
            mCallbackObj = obj;
            mCallback = callback;
        }

        /// <summary>
        /// Sets whether the page is complete and tells the owner
        /// </summary>
        public void setComplete(bool complete)
        {
            mComplete = complete;
            if (mCallback != null)
                mCallback(mCallbackObj, this);
        }

        /// <summary>
        /// Asked before the wizard leaves the page; a page that must check or ask more overrides it
        /// </summary>
        public virtual bool canProceed()
        {
            return true;
        }
    }
}
