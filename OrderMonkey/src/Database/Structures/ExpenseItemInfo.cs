/*
 * Holds one expense line's prices and quantity, and works out its extra charges and its unit
 * total.
 */
namespace OrderMonkey.Database.Structures {
    public class ExpenseItemInfo {

        public int Id = -1;
        public string Description = "";
        public int SortIndex = -1;
        public decimal UnitPrice = 0.0M;

        public bool Outdated = false;

        public int Quantity;
        public decimal ExtraPrice; // a flat rate for all
        public decimal Freight;
        public decimal Prep; // prep per thing

        public decimal getTotalExtra(bool useQty) {
            decimal total = 0;

            // The flat ExtraPrice is added once, while Freight and Prep scale with Quantity only
            // when useQty is set. For example, extra 5, freight 2, prep 1 and quantity 3 give 14,
            // or 8 without quantity.
            decimal qty = (useQty) ? (decimal)Quantity : 1.0M;

            // extra
            total += this.ExtraPrice;
            
            // freight
            total += (this.Freight * qty);

            // prep
            total += (this.Prep * qty);

            return total;
        }

        public decimal getTotalUnit() {
            decimal qty = 1;

            // A zero or negative Quantity counts as one unit, so the total is never zeroed or
            // negated.
            if (this.Quantity > 0) {
                qty = (decimal)this.Quantity;
            }

            decimal total = 0;

            total += this.UnitPrice * qty;

            return total;
        }

        public const int DESCRIPTION_LENGTH = 255;
    }
}
