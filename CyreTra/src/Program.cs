/*
 * Reads command-line arguments as flag/value pairs, collecting recipients, CCs, attachment paths
 * and a subject, then passes them to Emailer's list overload. If a named file does not exist, it
 * shows a message box and sends nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace CyreTra
{
    class Program
    {
        /// <summary>
        /// Maps each flag kind to its switch text. Main fills it before parsing.
        /// </summary>
        static Dictionary<FLAG_INDICES, string> VALID_FLAGS = new Dictionary<FLAG_INDICES, string>();

        enum FLAG_INDICES
        {
            RECIPIENT = 0,
            CC,
            FILE,
            SUBJECT
        }

        [STAThread]
        static void Main(string[] args)
        {
            //-r [recipient]*, -c [cc]*, -f [files to send]*, -s [subject]
            VALID_FLAGS[FLAG_INDICES.RECIPIENT] =   "-r";
            VALID_FLAGS[FLAG_INDICES.CC] =          "-c";
            VALID_FLAGS[FLAG_INDICES.FILE] =        "-f";
            VALID_FLAGS[FLAG_INDICES.SUBJECT] =     "-s";

            List<string> recipients = new List<string>();
            List<string> ccs = new List<string>();
            List<string> files = new List<string>();
            string subject = "";

            bool ok = true;

            // Steps two at a time, and the Length - 1 bound guarantees args[i+1] exists. For
            // example, "-r a -f b.txt" (length 4) visits i = 0 and 2. A trailing unpaired argument
            // is ignored, and an unknown flag skips its pair.
            for(var i = 0; i < args.Length - 1; i+=2)
            {
                if (args[i] == VALID_FLAGS[FLAG_INDICES.RECIPIENT])
                {
                    recipients.Add(args[i+1]);
                }
                else if (args[i] == VALID_FLAGS[FLAG_INDICES.CC])
                {
                    ccs.Add(args[i+1]);
                }
                else if (args[i] == VALID_FLAGS[FLAG_INDICES.FILE])
                {
                    // The first missing file clears ok and stops parsing, so no mail window opens.
                    if (File.Exists(args[i + 1]))
                    {
                        files.Add(args[i + 1]);
                    }
                    else
                    {
                        ok = false;
                        break;
                    }
                }
                else if (args[i] == VALID_FLAGS[FLAG_INDICES.SUBJECT])
                {
                    // A repeated -s overwrites the subject, so the last one wins.
                    subject = args[i + 1];
                }
            }

            if (ok)
            {
                Emailer.SendMail(files, subject, recipients, ccs);
            }
            else
            {
                MessageBox.Show("Error opening email client; bad arguments.");
            }
        }
    }
}
