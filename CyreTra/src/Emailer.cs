/*
 * Builds a mail message through a new MAPI object on each call by adding attachments and To or CC
 * recipients, then hands the subject to SendMailPopup with an empty second argument. Every
 * overload catches any exception and shows a message box instead of throwing, so callers never
 * learn whether sending failed.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CyreTra
{
    class Emailer
    {
        /// <summary>
        /// Attaches one file and sets no recipients before the popup.
        /// </summary>
        public static void SendMail(string file, string subject)
        {
            try
            {
                MAPI mapi = new MAPI();

                mapi.AddAttachment(file);

                mapi.SendMailPopup(subject, "");
            }
            catch
            {
                MessageBox.Show("Send email failed.", "Error occurred.");
            }
        }

        /// <summary>
        /// Same as the single-file overload, plus one To recipient.
        /// </summary>
        public static void SendMail(string file, string subject, string recipient)
        {
            try
            {
                MAPI mapi = new MAPI();

                mapi.AddAttachment(file);

                mapi.AddRecipientTo(recipient);

                mapi.SendMailPopup(subject, "");
            }
            catch
            {
                MessageBox.Show("Send email failed.", "Error occurred.");
            }
        }

        /// <summary>
        /// Adds the single address as CC, with no To recipient.
        /// </summary>
        public static void SendMailCC(string file, string subject, string CC)
        {
            try
            {
                MAPI mapi = new MAPI();

                mapi.AddAttachment(file);

                mapi.AddRecipientCC(CC);

                mapi.SendMailPopup(subject, "");
            }
            catch
            {
                MessageBox.Show("Send email failed.", "Error occurred.");
            }
        }

        /// <summary>
        /// Adds every entry of each list. Empty lists add nothing. A null list throws inside the
        /// try and ends in the error box.
        /// </summary>
        public static void SendMail(List<string> files, string subject, List<string> recipients, List<string> CCs)
        {
            try
            {
                MAPI mapi = new MAPI();

                foreach (string file in files)
                {
                    mapi.AddAttachment(file);
                }

                // CC addresses are added before To addresses.
                foreach (string CC in CCs)
                {
                    mapi.AddRecipientCC(CC);
                }

                foreach (string recipient in recipients)
                {
                    mapi.AddRecipientTo(recipient);
                }

                mapi.SendMailPopup(subject, "");
            }
            catch
            {
                MessageBox.Show("Send email failed.", "Error occurred.");
            }
        }
    }
}
