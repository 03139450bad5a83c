using System.Collections;
using System.Collections.Generic;

namespace RENVAREN.UI.ESRI_Import
{
	/// <summary>
	/// One ESRI table of the configuration file: its name and the symbols that read each data item from a row.
	/// </summary>
	public class DataConfig
	{
		private Dictionary<string, Symbol> mSymbols = new Dictionary<string, Symbol>();

		public string TableName { get; set; }

		/// <summary>Names of the data items configured for the table.</summary>
		public ICollection<string> SymbolNames { get { return mSymbols.Keys; } }

		/// <summary>The symbol of a data item; an item not configured reads as an empty string.</summary>
		public Symbol this[string name]
		{
			get { Symbol sym; return mSymbols.TryGetValue(name, out sym) ? sym : new SimpleSymbol(""); }
			set { mSymbols[name] = value; }
		}
	}

	/// <summary>Object type codes of the model, as the import asks for them.</summary>
	public enum DESS_ObjectTypes
	{
		Layer = ReferenceType.Layer
	}
}
