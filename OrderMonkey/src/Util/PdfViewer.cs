using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace OrderMonkey.Util
{
    /// <summary>
    /// Shows and prints PDF files with the system's viewer and print command. Mono cannot open a
    /// document by itself, so each is started as a program given the file: the Context settings
    /// PdfViewer (default xdg-open) and PrintCommand (default lp) name them.
    /// </summary>
    public static class PdfViewer
    {
        /// <summary>
        /// The Context setting naming the PDF viewer program
        /// </summary>
        public const string VIEWER_KEY = "PdfViewer";

        /// <summary>
        /// The Context setting naming the print command
        /// </summary>
        public const string PRINT_KEY = "PrintCommand";

        /// <summary>
        /// Shows the PDF in the system's PDF viewer
        /// </summary>
        public static void Show(string filename)
        {
            Start(Context.Instance.GetStringValue(VIEWER_KEY, "xdg-open"), filename);
        }

        /// <summary>
        /// Hands the PDF to the system's print command
        /// </summary>
        public static void Print(string filename)
        {
            Start(Context.Instance.GetStringValue(PRINT_KEY, "lp"), filename);
        }

        /// <summary>
        /// Starts the program with the file as its argument; a program that cannot be started is
        /// reported with a message
        /// </summary>
        private static void Start(string program, string filename)
        {
            try
            {
                ProcessStartInfo start = new ProcessStartInfo(program, "\"" + filename + "\"");
                start.UseShellExecute = false;
                Process.Start(start);
            }
            catch (Win32Exception)
            {
                MessageBox.Show("Could not start " + program + ".", "Error");
            }
        }
    }
}
