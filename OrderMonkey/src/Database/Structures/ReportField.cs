namespace OrderMonkey.Database.Structures
{
    /// <summary>
    /// Stores info on a displayable field in a report
    /// </summary>
    public class ReportField
    {
        /// <summary>
        /// ID of this field
        /// </summary>
        public int ID = -1;

        /// <summary>
        /// Displayable friendly name of this field
        /// </summary>
        public string FriendlyName = "";

        /// <summary>
        /// Name of the database column this field corresponds to
        /// </summary>
        public string PropertyName = "";

        /// <summary>
        /// Constructor
        /// </summary>
        public ReportField() 
        {
            // Same values as the field initializers, so a record built with this constructor reads
            // as not yet tied to any report field.
            ID = -1;
            FriendlyName = "";
            PropertyName = "";
        }

        /// <summary>
        /// Constructor with parameters
        /// </summary>
        /// <param name="id">ID to assign</param>
        /// <param name="friendly">Name to assign</param>
        /// <param name="column">Column to assign</param>
        public ReportField(int id, string friendly, string column)
        {
            // Arguments are stored as given; null names are not replaced with empty strings here.
            ID = id;
            FriendlyName = friendly;
            PropertyName = column;
        }

        /// <summary>
        /// Gets the string representation
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returning the friendly name lets the object be added directly to a list or combo box
            // and show readable text.
            return FriendlyName;
        }
    }
}
