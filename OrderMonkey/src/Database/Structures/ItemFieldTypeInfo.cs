/*
 * Describes one kind of item field: its database ID, the name shown to the user, and a stored type
 * code. Static helpers convert between these type codes, their friendly names and SQL column
 * types: getAllTypes lists code-to-friendly pairs, getTypeFromFriendly maps a friendly name back
 * to a code, and getSQLType picks a column type. Equality compares TypeName and FriendlyName but
 * not ID.
 */
using System.Collections.Generic;

namespace OrderMonkey.Database.Structures
{
	public class ItemFieldTypeInfo
	{
		/// <summary>
		/// ID from database
		/// </summary>
		public int ID = -1;
		public const int FRIENDLY_NAME_LENGTH = 30;
		/// <summary>
		/// Name that appears to the user.
		/// </summary>
		public string FriendlyName = "";
		public const int TYPE_NAME_LENGTH = 30;
		/// <summary>
		/// Stored in the database, represents the c# and sql type that this data will use.
		/// </summary>
		public string TypeName = "";

		/// <summary>
		/// Builds a new dictionary on every call, keyed by type code, so a caller that edits the
		/// result does not affect other callers.
		/// </summary>
		public static Dictionary<string, string> getAllTypes()
		{
			return new Dictionary<string, string>
			{
				{ TYPE_INT, FRIENDLY_TYPE_INT },
				{ TYPE_FLOAT, FRIENDLY_TYPE_FLOAT },
				{ TYPE_STRING, FRIENDLY_TYPE_STRING },
				{ TYPE_BOOL, FRIENDLY_TYPE_BOOL },
				{ TYPE_LIST, FRIENDLY_TYPE_LIST }
			};
		}
		public const string TYPE_INT = "INT";
		public const string TYPE_FLOAT = "FLOAT";
		public const string TYPE_STRING = "STRING";
		public const string TYPE_BOOL = "BOOL";
		public const string TYPE_LIST = "LIST";
		public const string FRIENDLY_TYPE_INT = "Integer";
		public const string FRIENDLY_TYPE_FLOAT = "Decimal/Dollar";
		public const string FRIENDLY_TYPE_STRING = "Text";
		public const string FRIENDLY_TYPE_BOOL = "On/Off";
		public const string FRIENDLY_TYPE_LIST = "List of options";
		/// <summary>
		/// Only TypeName decides the result, e.g. "LIST" gives "INTEGER" and so do "BOOL" and
		/// "INT". Any other name, including "", falls through to VARCHAR(200). A null itemType
		/// throws on the first comparison.
		/// </summary>
		public static string getSQLType( ItemFieldTypeInfo itemType )
		{
			if( itemType.TypeName == TYPE_INT )
				return "INTEGER";
			else if( itemType.TypeName == TYPE_FLOAT )
				return "REAL";
			else if( itemType.TypeName == TYPE_STRING )
				return "VARCHAR(200)";
			else if( itemType.TypeName == TYPE_BOOL )
				return "INTEGER";
			else if( itemType.TypeName == TYPE_LIST )
				return "INTEGER";

			// Default return.
			return "VARCHAR(200)";
		}
		/// <summary>
		/// Matching is exact and case-sensitive, so "text" or null matches nothing and yields
		/// TYPE_INT rather than failing.
		/// </summary>
		public static string getTypeFromFriendly( string friendlyName )
		{
			if( friendlyName == FRIENDLY_TYPE_INT ) return TYPE_INT;
			if( friendlyName == FRIENDLY_TYPE_FLOAT ) return TYPE_FLOAT;
			if( friendlyName == FRIENDLY_TYPE_STRING ) return TYPE_STRING;
			if( friendlyName == FRIENDLY_TYPE_BOOL ) return TYPE_BOOL;
			if( friendlyName == FRIENDLY_TYPE_LIST ) return TYPE_LIST;

			// Default return
			return TYPE_INT;
		}
		public override string ToString()
		{
			if( FriendlyName != null )
				return FriendlyName;
			return base.ToString();
		}
		#region operators

		/// <summary>
		/// The reference check makes two nulls equal before the null test runs. ID is ignored, so
		/// two records with different IDs but the same names compare equal.
		/// </summary>
		public static bool operator ==( ItemFieldTypeInfo info1, ItemFieldTypeInfo info2 )
		{
			if( (object)info1 == (object)info2 )
				return true;
			if( (object)info1 == null || (object)info2 == null )
				return false;

			if( info1.TypeName != info2.TypeName )
				return false;

			if( info1.FriendlyName != info2.FriendlyName )
				return false;
			
			return true;
		}
		public static bool operator !=( ItemFieldTypeInfo info1, ItemFieldTypeInfo info2 )
		{
			return !( info1 == info2 );
		}
		/// <summary>
		/// Routes through operator == so Equals and == agree for this type.
		/// </summary>
		public override bool Equals( object obj )
		{
			if( obj is ItemFieldTypeInfo )
				return this == (ItemFieldTypeInfo)obj;
			else
				return base.Equals( obj );
		}
		/// <summary>
		/// Uses TypeName alone, which stays consistent with == because equal instances always share
		/// TypeName.
		/// </summary>
		public override int GetHashCode()
		{
			if( TypeName != null )
				return TypeName.GetHashCode();
			else
				return 0;
		}

		#endregion

	}

}
