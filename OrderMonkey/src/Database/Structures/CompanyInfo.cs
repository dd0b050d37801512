using System;
using System.Linq;
using System.Security.Cryptography;
using System.IO;
using System.Drawing.Imaging;

namespace OrderMonkey.Database.Structures
{
    /// <summary>
    /// Stores data on a company, used for entering in company/client data for sales orders
    /// </summary>
    public class CompanyInfo
    {
        public int Id = -1;
        public string Name = "";
        public string Address1 = "";
        public string Address2 = "";
        public string City = "";
        public string State = "";
        public string Zip = "";
        public string Phone = "";
        public string Fax1 = "";
        public string Fax1Contact = "";
        public string Fax2 = "";
        public string Fax2Contact = "";
        /// <summary>
        /// Default of 1.0 rather than 0; the code gives no unit or range for this value.
        /// </summary>
        public decimal SalesTax = 1.0m;
        public string ExtraInfo = "";
        public string Bottom = "";

        public string LogoType = "";
        public byte[] LogoBin = null;
        /// <summary>
        /// Kept alongside LogoBin so records can be compared by fingerprint in SameAs without
        /// comparing the image bytes.
        /// </summary>
        public string LogoHash = "";
        
        public int LegalId = -1;

        public bool Outdated = false;
        
        public const int NAME_LENGTH = 100;
        public const int ADDRESS_LENGTH = 100;
        public const int CITY_LENGTH = 50;
        public const int STATE_LENGTH = 2;
        public const int COUNTRY_LENGTH = 75;
        public const int ZIP_LENGTH = 10;
        public const int PHONE_LENGTH = 14;
        public const int FAX_CONTACT_LENGTH = 50;
        public const int EXTRA_LENGTH = 1000;
        public const int BOTTOM_TEXT_LENGTH = 3000;

        public const int LOGO_TYPE_LENGTH = 6;
        /// <summary>
        /// CalculateLogoHash produces 16 hash bytes as hex pairs joined by dashes, 47 characters,
        /// which fits within this limit.
        /// </summary>
        public const int LOGO_HASH_LENGTH = 48;
        public const int LOGO_BIN_KB_LENGTH = 1000;

        /// <summary>
        /// The maximum width of the logo in px (only used for previews)
        /// </summary>
        public const int LOGO_MAX_WIDTH = 150;

        /// <summary>
        /// The maximum height of the logo in px (only used for previews)
        /// </summary>
        public const int LOGO_MAX_HEIGHT = 150;

        /// <summary>
        /// Pipe-separated lists; an extension matches only a whole entry.
        /// </summary>
        public const string LOGO_EXTENSIONS_GIF = ".GIF|.GIFF";
        public const string LOGO_EXTENSIONS_JPG = ".JPG|.JPEG";
        public const string LOGO_EXTENSIONS_BMP = ".BMP";
        public const string LOGO_EXTENSIONS_PNG = ".PNG";
        public const string LOGO_EXTENSIONS_TIF = ".TIF|.TIFF";

        public const string LOGO_TYPE_GIF = "GIF";
        public const string LOGO_TYPE_JPG = "JPG";
        public const string LOGO_TYPE_BMP = "BMP";
        public const string LOGO_TYPE_PNG = "PNG";
        public const string LOGO_TYPE_TIF = "TIF";

        /// <summary>
        /// Returns a description of this company in standard format
        /// </summary>
        public override string ToString()
        {
            // Name is always written first, even when empty, so the block never starts with a
            // missing line.
            string message = Name + "\r\n";

            if (!string.IsNullOrEmpty(Address1)) message += Address1 + "\r\n";
            if (!string.IsNullOrEmpty(Address2)) message += Address2 + "\r\n";
            // City, state and zip share one line; each present part is followed by a space, so
            // "Springfield IL 62701 " keeps a trailing space.
            if (!string.IsNullOrEmpty(City) || !string.IsNullOrEmpty(State) || !string.IsNullOrEmpty(Zip))
            {
                if (!string.IsNullOrEmpty(City)) message += City + " ";
                if (!string.IsNullOrEmpty(State)) message += State + " ";
                if (!string.IsNullOrEmpty(Zip)) message += Zip + " ";
                message += "\r\n";
            }
            if (!string.IsNullOrEmpty(Phone)) message += Phone + "\r\n";
            if (!string.IsNullOrEmpty(Fax1))
            {
                message += "Fax: " + Fax1;
                if (!string.IsNullOrEmpty(Fax1Contact)) message += " Attn: " + Fax1Contact;
                message += "\r\n";
            }
            if (!string.IsNullOrEmpty(Fax2))
            {
                message += "Fax: " + Fax2;
                if (!string.IsNullOrEmpty(Fax2Contact)) message += " Attn: " + Fax2Contact;
                message += "\r\n";
            }
            // ExtraInfo is appended without a line break, so the block ends with whatever text it
            // holds.
            if (!string.IsNullOrEmpty(ExtraInfo)) message += ExtraInfo;
            return message;
        }

        /// <summary>
        /// Compares this object to another and determines if they are the same
        /// </summary>
        /// <param name="other">Object to compare with</param>
        /// <returns></returns>
        public bool SameAs(CompanyInfo other)
        {
            // Id, LegalId, Outdated, LogoType and LogoBin are not compared, so two records
            // differing only in those count as the same.
            if (other == null) return false;
            if (Name != other.Name) return false;
            if (Address1 != other.Address1) return false;
            if (Address2 != other.Address2) return false;
            if (City != other.City) return false;
            if (State != other.State) return false;
            if (Zip != other.Zip) return false;
            if (Phone != other.Phone) return false;
            if (Fax1 != other.Fax1) return false;
            if (Fax1Contact != other.Fax1Contact) return false;
            if (Fax2 != other.Fax2) return false;
            if (Fax2Contact != other.Fax2Contact) return false;
            // Decimal equality compares numeric value, so 1.0 and 1.00 are equal.
            if (SalesTax != other.SalesTax) return false;
            // Logos are compared through their hash strings, so both sides need hashes computed
            // the same way.
            if (LogoHash != other.LogoHash) return false;
            if (ExtraInfo != other.ExtraInfo) return false;
            if (Bottom != other.Bottom) return false;
            return true;
        }

        /// <summary>
        /// Takes in a byte[] and calcualtes what the logo hash should be
        /// </summary>
        /// <param name="data">The logo data to be calculated off of</param>
        /// <returns></returns>
        public static string CalculateLogoHash(byte[] data)
        {
            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(data);
            // Produces uppercase hex pairs separated by dashes, for example "0A-1B-..." for 16
            // bytes.
            return BitConverter.ToString(hash);
        }

        /// <summary>
        /// Takes in an image file's name and determines the logo type
        /// </summary>
        /// <param name="filename">The image file's name</param>
        /// <returns></returns>
        public static string GetLogoType(string filename)
        {
            string extension = Path.GetExtension(filename);

            // A name with no extension, or one ending in a dot, yields an empty type rather than a
            // guess.
            if (string.IsNullOrEmpty(extension))
                return string.Empty;

            // Upper-casing makes ".png" and ".Png" match the upper-case lists.
            extension = extension.ToUpperInvariant();

            // The first list holding the extension as a whole entry wins.
            if (CompanyInfo.LOGO_EXTENSIONS_BMP.Split('|').Contains(extension))
                return CompanyInfo.LOGO_TYPE_BMP;

            if (CompanyInfo.LOGO_EXTENSIONS_GIF.Split('|').Contains(extension))
                return CompanyInfo.LOGO_TYPE_GIF;

            if (CompanyInfo.LOGO_EXTENSIONS_JPG.Split('|').Contains(extension))
                return CompanyInfo.LOGO_TYPE_JPG;

            if (CompanyInfo.LOGO_EXTENSIONS_PNG.Split('|').Contains(extension))
                return CompanyInfo.LOGO_TYPE_PNG;

            if (CompanyInfo.LOGO_EXTENSIONS_TIF.Split('|').Contains(extension))
                return CompanyInfo.LOGO_TYPE_TIF;

            return string.Empty;
        }

        /// <summary>
        /// Takes in an image format and determines what the logo type is
        /// </summary>
        /// <param name="imgType">The image format to evaluate</param>
        /// <returns></returns>
        public static string GetLogoType(System.Drawing.Imaging.ImageFormat imgType)
        {
            // ImageFormat equality is by format identity, so a format outside these five returns
            // an empty type.
            if (imgType.Equals(ImageFormat.Bmp))
                return CompanyInfo.LOGO_TYPE_BMP;

            if (imgType.Equals(ImageFormat.Gif))
                return CompanyInfo.LOGO_TYPE_GIF;

            if (imgType.Equals(ImageFormat.Jpeg))
                return CompanyInfo.LOGO_TYPE_JPG;

            if (imgType.Equals(ImageFormat.Png))
                return CompanyInfo.LOGO_TYPE_PNG;

            if (imgType.Equals(ImageFormat.Tiff))
                return CompanyInfo.LOGO_TYPE_TIF;

            return string.Empty;
        }
    }
}
