/*
 * Holds one customer's contact and address record as plain string fields, with a numeric Id that
 * defaults to -1 and an Outdated flag. The == operator compares Id, CustomerID and every text
 * field, but not Outdated. Equals goes through ==, and EqualsIgnoreIDs repeats the text comparison
 * without Id and CustomerID. Static truncate helpers cut a string to a per-field maximum length,
 * and isEmpty reports whether the text fields are all null or empty.
 */
namespace OrderMonkey.Database.Structures
{
    public class CustomerInfo
    {
        /// <summary>
        /// Maximum CustomerID length enforced by truncateCustomerID.
        /// </summary>
        public const int CUSTOMER_ID_LENGTH = 15;
        /// <summary>
        /// Length cap shared by truncateCounty, truncateCountry and truncateEmail.
        /// </summary>
        public const int COUNTY_LENGTH = 75;
        /// <summary>
        /// Stays -1 until an Id is assigned, and == compares it, so two records differing only in
        /// Id are unequal.
        /// </summary>
        public int Id = -1;
        /// <summary>
        /// Not read by ==, EqualsIgnoreIDs or isEmpty.
        /// </summary>
        public bool Outdated;
        public string CustomerID = "";
        public string SalesContact = "";
        public string CompanyName = "";
        public string Address1 = "";
        public string Address2 = "";
        public string City = "";
        public string State = "";
        public string Zip = "";
        public string County = "";
        public string Country = "";
        public string Phone = "";
        public string Fax1 = "";
        public string Email = "";

        /// <summary>
        /// Two identical references, including two nulls, are equal. Otherwise both must be
        /// non-null and Id, CustomerID and all twelve text fields must match by ordinal string ==.
        /// One null side with one non-null side gives false.
        /// </summary>
        public static bool operator ==(CustomerInfo info1, CustomerInfo info2)
        {
            return ReferenceEquals(info1, info2) || (!ReferenceEquals(info1, null)
                   && !ReferenceEquals(info2, null) && info1.Id == info2.Id
                   && info1.CustomerID == info2.CustomerID
                   && info1.SalesContact == info2.SalesContact
                   && info1.CompanyName == info2.CompanyName
                   && info1.Address1 == info2.Address1
                   && info1.Address2 == info2.Address2 && info1.City == info2.City
                   && info1.State == info2.State && info1.Zip == info2.Zip
                   && info1.County == info2.County && info1.Country == info2.Country
                   && info1.Phone == info2.Phone && info1.Fax1 == info2.Fax1
                   && info1.Email == info2.Email);
        }

        public static bool operator !=(CustomerInfo info1, CustomerInfo info2)
        {
            return !(info1 == info2);
        }

        /// <summary>
        /// A CustomerInfo argument is compared with ==. Any other argument, including null, falls
        /// back to object reference equality, which is false for anything other than this same
        /// instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            var castObject = obj as CustomerInfo;
            if (castObject != null)
                return this == castObject;

            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Id and CustomerID are both compared by ==, so equal customers hash alike.
            return Id ^ (CustomerID ?? "").GetHashCode();
        }

        /// <summary>
        /// Works like == but skips Id and CustomerID, so two records with different Ids and
        /// identical contact data compare equal.
        /// </summary>
        public bool EqualsIgnoreIDs(CustomerInfo other)
        {
            return ReferenceEquals(this, other) || (!ReferenceEquals(this, null) && !ReferenceEquals(other, null) &&
                   SalesContact == other.SalesContact
                   && CompanyName == other.CompanyName && Address1 == other.Address1
                   && Address2 == other.Address2 && City == other.City
                   && State == other.State && Zip == other.Zip
                   && County == other.County && Country == other.Country
                   && Phone == other.Phone && Fax1 == other.Fax1 && Email == other.Email);
        }

        /// <summary>
        /// Returns the first CUSTOMER_ID_LENGTH characters when the value is longer, so a
        /// 20-character ID becomes its first 15. Null, empty and shorter values come back
        /// unchanged.
        /// </summary>
        public static string truncateCustomerID(string value)
        {
            if (!string.IsNullOrEmpty(value) && value.Length > CUSTOMER_ID_LENGTH)
                return value.Substring(0, CUSTOMER_ID_LENGTH);

            return value;
        }

        /// <summary>
        /// Same pattern as truncateCustomerID with a 100-character cap, which truncateCompanyName
        /// and truncateAddress also use.
        /// </summary>
        public static string truncateSalesContact(string value)
        {
            if (!string.IsNullOrEmpty(value) && value.Length > 100)
                return value.Substring(0, 100);

            return value;
        }

        public static string truncateCompanyName(string value)
        {
            if (!string.IsNullOrEmpty(value) && value.Length > 100)
                return value.Substring(0, 100);

            return value;
        }

        public static string truncateAddress(string value)
        {
            if (!string.IsNullOrEmpty(value) && value.Length > 100)
                return value.Substring(0, 100);

            return value;
        }

        /// <summary>
        /// Caps at 50 characters, so a 60-character city keeps its first 50.
        /// </summary>
        public static string truncateCity(string value)
        {
            if (!string.IsNullOrEmpty(value) && value.Length > 50)
                return value.Substring(0, 50);

            return value;
        }

        /// <summary>
        /// Keeps at most two characters, so "Texas" becomes "Te".
        /// </summary>
        public static string truncateState(string value)
        {
            if (!string.IsNullOrEmpty(value) && value.Length > 2)
                return value.Substring(0, 2);

            return value;
        }

        /// <summary>
        /// Caps at 10 characters, so a 12-character zip keeps its first 10.
        /// </summary>
        public static string truncateZip(string value)
        {
            if (!string.IsNullOrEmpty(value) && value.Length > 10)
                return value.Substring(0, 10);

            return value;
        }

        /// <summary>
        /// Caps at COUNTY_LENGTH, which is 75.
        /// </summary>
        public static string truncateCounty(string value)
        {
            if (!string.IsNullOrEmpty(value) && value.Length > COUNTY_LENGTH)
                return value.Substring(0, COUNTY_LENGTH);

            return value;
        }

        public static string truncateCountry(string value)
        {
            if (!string.IsNullOrEmpty(value) && value.Length > COUNTY_LENGTH)
                return value.Substring(0, COUNTY_LENGTH);

            return value;
        }

        /// <summary>
        /// 14-character cap, which truncateFax1 shares.
        /// </summary>
        public static string truncatePhone(string value)
        {
            if (!string.IsNullOrEmpty(value) && value.Length > 14)
                return value.Substring(0, 14);

            return value;
        }

        public static string truncateFax1(string value)
        {
            if (!string.IsNullOrEmpty(value) && value.Length > 14)
                return value.Substring(0, 14);

            return value;
        }

        public static string truncateEmail(string value)
        {
            if (!string.IsNullOrEmpty(value) && value.Length > COUNTY_LENGTH)
                return value.Substring(0, COUNTY_LENGTH);

            return value;
        }

        /// <summary>
        /// True only when every listed text field is null or empty. County, Id and Outdated are not
        /// among the values checked.
        /// </summary>
        public bool isEmpty()
        {
            return
                string.IsNullOrEmpty(CustomerID) &&
                string.IsNullOrEmpty(SalesContact) &&
                string.IsNullOrEmpty(CompanyName) &&
                string.IsNullOrEmpty(Address1) &&
                string.IsNullOrEmpty(Address2) &&
                string.IsNullOrEmpty(City) &&
                string.IsNullOrEmpty(State) &&
                string.IsNullOrEmpty(Zip) &&
                string.IsNullOrEmpty(Country) &&
                string.IsNullOrEmpty(Phone) &&
                string.IsNullOrEmpty(Fax1) &&
                string.IsNullOrEmpty(Email);
        }
    }
}
