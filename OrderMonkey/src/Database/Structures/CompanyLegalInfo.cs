using System.Text;

namespace OrderMonkey.Database.Structures
{
    /// <summary>
    /// The legal text of a company: the text printed above trade-ins, and either two pages of
    /// plain text or a PDF appended to quotes
    /// </summary>
    public class CompanyLegalInfo
    {
        public const int TRADE_IN_TEXT_LENGTH = 1000;

        public int Id = -1;
        public bool UsePDF = false;
        public string TradeInText = "";
        /// <summary>
        /// Page text is stored as UTF-8 bytes; GetString turns it back into a string
        /// </summary>
        public byte[] Page1Text = null;
        public byte[] Page2Text = null;
        public byte[] PDFAppendix = null;
        public bool Outdated = false;

        /// <summary>
        /// The stored page text as a string; null or no bytes give an empty string
        /// </summary>
        public static string GetString(byte[] text)
        {
            if (text == null)
                return "";
            return Encoding.UTF8.GetString(text);
        }

        /// <summary>
        /// The string as stored page text
        /// </summary>
        public static byte[] GetBytes(string text)
        {
            return Encoding.UTF8.GetBytes(text ?? "");
        }
    }
}
