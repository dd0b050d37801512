using System.Collections.Generic;

namespace OrderMonkey.Database.Structures
{
    /// <summary>
    /// A custom field of the sales items: its definition, its type and, for a list, its options
    /// </summary>
    public class ItemFieldComplexInfo
    {
        public ItemFieldInfo FieldInfo = new ItemFieldInfo();
        public ItemFieldTypeInfo TypeInfo = new ItemFieldTypeInfo();
        public List<ItemFieldOptionInfo> Options = new List<ItemFieldOptionInfo>();

        /// <summary>
        /// The definition of a custom field: its id (the column it is stored in) and its name
        /// </summary>
        public class ItemFieldInfo
        {
            public const int NAME_LENGTH = 50;

            public int ID = -1;
            public string Name = "";
            public int TypeId = -1;
        }

        /// <summary>
        /// The field's name, as lists show it
        /// </summary>
        public override string ToString()
        {
            return FieldInfo.Name;
        }
    }
}
