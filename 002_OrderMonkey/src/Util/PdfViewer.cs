using System;

namespace OrderMonkey.Util
{
    /// <summary>
    /// Shows and prints PDF files with the system's viewer and print command
    /// </summary>
    public static class PdfViewer
    {
        /// <summary>
        /// Shows the PDF in the system's PDF viewer
        /// </summary>
        public static void Show(string filename)
        {
            throw new NotImplementedException(); // Documents: Preview, Export to PDF, Print and Email for Worksheet, Order, Quote, Invoice and Deal
        }

        /// <summary>
        /// Hands the PDF to the system's print command
        /// </summary>
        public static void Print(string filename)
        {
            throw new NotImplementedException(); // Documents: Preview, Export to PDF, Print and Email for Worksheet, Order, Quote, Invoice and Deal
        }
    }
}
