using System.Windows.Forms;

namespace OrderMonkey.Forms.Controls
{
    /// <summary>
    /// A text field that offers matching values of a database column while the user types
    /// </summary>
    public class AutoCompleteControl : TextBox
    {
        public string SourceTable { get; set; }
        public string SourceColumn { get; set; }
        public bool MustBeginWith { get; set; }
        public bool IgnoreOutdated { get; set; }
        public bool DistinctResults { get; set; }
        public bool DisableAutoComplete { get; set; }
    }
}
