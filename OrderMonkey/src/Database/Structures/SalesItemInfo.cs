/*
 * Plain data holder for one sales item; the two length constants are the limits the CSV importer
 * truncates Description and string or list custom fields to.
 */
using System.Collections.Generic;

namespace OrderMonkey.Database.Structures
{
    public class SalesItemInfo
    {
        public const int DESCRIPTION_LENGTH = 100;
        public const int CUSTOM_STR_FIELD_LENGTH = 200;

        public int Id = -1;
        public string Description = "";
        public decimal Price = 0;
        public bool Taxable = true;
        public int SortIndex = 1;
        public bool Outdated = false;

        public Dictionary<int, object> CustomFields = null;
        public int Quantity = 0;
    }
}
