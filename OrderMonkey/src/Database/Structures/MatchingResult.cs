namespace OrderMonkey.Database.Structures
{
    /// <summary>
    /// One value found by a search, with the id of the record that holds it
    /// </summary>
    public class MatchingResult
    {
        public int mId = -1;
        public string mName = "";

        public MatchingResult(int id, string name)
        {
            mId = id;
            mName = name;
        }

        /// <summary>
        /// The value, as lists show it
        /// </summary>
        public override string ToString()
        {
            return mName;
        }
    }
}
