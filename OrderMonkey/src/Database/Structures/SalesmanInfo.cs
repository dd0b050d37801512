namespace OrderMonkey.Database.Structures
{
    /// <summary>
    /// Stores data on a salesperson; Prefix starts the reference numbers of the forms they write
    /// </summary>
    public class SalesmanInfo
    {
        public const int NAME_LENGTH = 100;
        public const int EMAIL_LENGTH = 100;
        public const int PHONE_LENGTH = 14;
        public const int PREFIX_LENGTH = 5;

        public int Id = -1;
        public string Name = "";
        public string Email = "";
        public string Phone = "";
        public string Fax = "";
        public string Prefix = "";
        public bool Outdated = false;

        /// <summary>
        /// The name, as list boxes show it
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
