namespace OrderMonkey.Database.Structures
{
    /// <summary>
    /// One option of a custom field of the list type
    /// </summary>
    public class ItemFieldOptionInfo
    {
        public const int TEXT_LENGTH = 100;

        public int ID = -1;
        public int FieldId = -1;
        public string Text = "";

        /// <summary>
        /// The option's text, as lists show it
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
