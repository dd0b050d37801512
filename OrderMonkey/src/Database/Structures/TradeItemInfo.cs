/*
 * Carries one trade item's values in public mutable fields with defaults; the class never checks
 * the strings against its length constants.
 */
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Database.Structures
{
    public class TradeItemInfo
    {
        public const int DESCRIPTION_LENGTH = 100;
        public const int MAKE_LENGTH = 100;
        public const int MODEL_LENGTH = 100;
        public const int TAG_LENGTH = 100;
        public const int SERIAL_NUMBER_LENGTH = 100;
        public const int COMMENTS_LENGTH = 100;

        /// <summary>
        /// Marks Year and Hours as unset; Id, SortIndex and FormId also start at -1, but as
        /// literals rather than through this constant.
        /// </summary>
        public const int NO_VALUE = -1;

        public int Id = -1;
        public string Description = "";
        public string Model = "";
        public string Make = "";
        public int Year = NO_VALUE;
        public int Hours = NO_VALUE;
        public string Tag = "";
        public string SerialNumber = "";
        public string Comments = "";
        public decimal Allow;
        public decimal Book;
        public decimal Ask;
        public int SortIndex = -1;

        public int FormId = -1;
    }
}
