using System;
using System.Collections;
using System.Data;

namespace RENVAREN.UI.ESRI_Import
{
	/// <summary>
	/// Base methods for all symbols that know how to read data from an ESRI database.
	/// </summary>
	public abstract class Symbol
	{
		/// <summary>
		/// Returns the string represented by this symbol using the row given in the
		/// row parameter.
		/// </summary>
		public abstract string Value(DataRow row);
	}

	/// <summary>
	/// A symbol that always returns the same thing.
	/// </summary>
	public class SimpleSymbol : Symbol
	{
		/// <summary>
		/// Returned unchanged for every row, including a null row, which DeleteOrphanJunctions
		/// relies on.
		/// </summary>
		private string mValue;

		public SimpleSymbol(string symValue)
		{
			mValue = symValue;
		}

		public override string Value(DataRow row)
		{
			return mValue;
		}
	}

	/// <summary>
	/// A symbol that returns the value in a particular field.
	/// </summary>
	public class FieldSymbol : Symbol
	{
		private string mFieldName;
		private string mDefaultValue;

		/// <summary>
		/// Returns the value in the field with the given name if that value is not null,
		/// the default value or the empty string if the value is null.
		/// </summary>
		/// <param name="fieldName">The name of the field to get values from</param>
		/// <param name="defaultValue">The default value to return if the field value is null</param>
		public FieldSymbol(string fieldName, string defaultValue)
		{
			mFieldName = fieldName;
			mDefaultValue = defaultValue;
		}

		public string FieldName
		{
			get {return mFieldName;}
		}

		public override string Value(DataRow row)
		{
			// Throws if the row has no column with this name.
			object val = row[mFieldName];
			if (val == null || val == DBNull.Value)
				return mDefaultValue;
			return val.ToString();
		}
	}

	/// <summary>
	/// A symbol that does a look up through a hash table.
	/// </summary>
	public class LookupSymbol : Symbol
	{
		private Hashtable mLookup;
		private Symbol mKey;

		public LookupSymbol(Hashtable lookup, Symbol key)
		{
			mLookup = lookup;
			mKey = key;
		}

		public Symbol LookupKey
		{
			get {return mKey;}
		}

		public override string Value(DataRow row)
		{
			// Keys from the row are lowercased before searching; a missing key and no "default"
			// entry both yield null.
			string key = mKey.Value(row).ToLower();
			
			if (mLookup.ContainsKey(key))
				return mLookup[key] as string;
			return mLookup["default"] as string;
		}
	}

	/// <summary>
	/// A symbol composed of other symbols.
	/// </summary>
	public class CompoundSymbol : Symbol
	{
		private ArrayList mSymbols;

		public CompoundSymbol(ArrayList symbols)
		{
			mSymbols = symbols;
		}

		public ArrayList SubSymbols
		{
			get {return mSymbols;}
		}

		public override string Value(DataRow row)
		{
			string value = "";
			// Parts are joined in order with no separator.
			foreach (Symbol symbol in mSymbols)
				value += symbol.Value(row);
			return value;
		}
	}
}
