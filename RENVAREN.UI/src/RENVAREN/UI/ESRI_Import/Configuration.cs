using System;
using System.Collections;
using System.Xml;

namespace RENVAREN.UI.ESRI_Import
{
	/// <summary>
	/// This class reads and keeps track of the configuration data for importing data.
	/// </summary>
	public class Configuration
	{
		/// <summary>
		/// Lookup name to Hashtable of lowercased-or-not keys to values; filled by ReadLookup and
		/// consulted only while parsing symbol strings.
		/// </summary>
		private Hashtable mLookups;
		private Hashtable mDataTypes;
		private Hashtable mProperties;
		/// <summary>
		/// Stay empty strings until a Config element is read; a file without one leaves them empty.
		/// </summary>
		private string _table = "";
		private string _column = "";
		private bool _enableLineSplitting = true;

		public Configuration()
		{

		}

		public string ItemsTableName
		{
			get {return _table;}
		}
		public string IDColumnName
		{
			get {return _column;}
		}
		public bool EnableLineSplitting
		{
			get {return _enableLineSplitting;}
		}
		/// <summary>
		/// A hash table mapping the string name of a DESS data type to a collection of DataConfigs
		/// </summary>
		public Hashtable DataTypes
		{
			get {return mDataTypes;}
		}

		/// <summary>
		/// A hash table of key-value pairs.
		/// </summary>
		public Hashtable Properties
		{
			get {return mProperties;}
		}

		/// <summary>
		/// Reads the configuration data out of the given file.
		/// </summary>
		/// <param name="path">The full path to the configuration file</param>
		public void ReadConfigurationFile(string path)
		{
			// Every table is rebuilt, so calling this again discards anything read from an earlier
			// file.
			mLookups = new Hashtable();
			mDataTypes = new Hashtable();
			mProperties = new Hashtable();

			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			XmlElement root = doc.DocumentElement;

			foreach (XmlElement elem in SubElements(root))
			{
				// Any element that is not Lookup, Property or Config is treated as an ESRI class
				// description, so a misspelled keyword silently becomes a data type. Lookups used
				// by a type must appear before that type in the file, because ReadType parses
				// symbols immediately.
				if (elem.Name == "Lookup")
					ReadLookup(elem);
				else if (elem.Name == "Property")
					ReadProperty(elem);
				else if (elem.Name == "Config")
					ReadConfig(elem);
				else
					ReadType(elem);
			}
		}

		/// <summary>
		/// Read the configuration data relevant to tables and columns
		/// </summary>
		private void ReadConfig(XmlElement elem)
		{
			_table = elem.GetAttribute("classesTable");
			_column = elem.GetAttribute("idColName");
			string enable = elem.GetAttribute("linesplitting");
			// bool.Parse throws if the attribute is missing or empty, so a Config element must
			// carry linesplitting="true" or "false".
			_enableLineSplitting = bool.Parse(enable);
		}

		/// <summary>
		/// Reads a lookup config setting, makes a hash table, and stores it in mLookups.
		/// </summary>
		private void ReadLookup(XmlElement elmt)
		{
			string name = "";
			string key = "";
			string val = "";
			Hashtable lookup = new Hashtable();
			
			// A Default child is stored under the key "default", which LookupSymbol falls back to
			// when a key is not found.
			foreach (XmlElement el in SubElements(elmt))
			{
				if (el.Name == "Name")
					name = el.InnerText;
				if (el.Name == "Default")
					lookup["default"] = el.InnerText;
				if (el.Name == "Pair")
				{
					foreach (XmlElement sub in SubElements(el))
					{
						// A Key must precede its Value inside a Pair; a Value with no earlier Key
						// reuses the last key seen, which may be from a previous Pair.
						if (sub.Name == "Key")
							key = sub.InnerText;
						if (sub.Name == "Value")
						{
							val = sub.InnerText;
							// Keys are stored exactly as written, but LookupSymbol lowercases the
							// key it searches with, so keys containing capitals never match.
							lookup[key] = val;
						}
					}
				}
			}
			mLookups[name] = lookup;
		}

		/// <summary>
		/// Reads a property, makes a key-value pair, and stores it in mProperties.
		/// </summary>
		private void ReadProperty(XmlElement elmt)
		{
			string key = "";
			string val = "";
			
			foreach (XmlElement el in SubElements(elmt))
			{
				if (el.Name == "Key")
					key = el.InnerText;
				if (el.Name == "Value")
					val = el.InnerText;
			}
			// A Property with no Key is dropped; duplicate keys keep the last value.
			if (key != "")
				mProperties[key] = val; 
		}
		
		/// <summary>
		/// Reads the description of an ESRI class, and creates a new DataConfig object.
		/// </summary>
		/// <param name="elmt">The xml element containing the data description</param>
		private void ReadType(XmlElement elmt)
		{
			DataConfig config = new DataConfig();
			Symbol sym;

			// The element name itself is the class name, so several elements with the same name
			// collect into one list of DataConfigs.
			string ESRIClassName = elmt.Name;
			foreach (XmlElement el in SubElements(elmt))
			{
				if (el.Name == "TableName")
					config.TableName = el.InnerText;
				else
				{
					sym = ParseConfig(el.InnerText);
					// Every child other than TableName becomes a named symbol; a repeated child
					// name overwrites the earlier one.
					config[el.Name] = sym;
				}
			}
			if (!mDataTypes.ContainsKey(ESRIClassName))
				mDataTypes[ESRIClassName] = new ArrayList();
			
			(mDataTypes[ESRIClassName] as ArrayList).Add(config);
		}

		/// <summary>
		/// Parses a string describing a data item. Returns a symbol describing the data item
		/// when given a row from an ESRI data table.
		/// Uses the following format:
		/// StringConstant@LookupKeyStringConst(FieldName)
		/// This will create a CompoundSymbol containing a SimpleSymbol (StringConstant), a
		/// LookupSymbol with key LookupKey and fall back string constant StringConst, and
		/// another SimpleSymbol with the value in the FieldName column.
		/// </summary>
		/// <param name="config">The string to parse</param>
		/// <returns>A Symbol that will determine the data item given an ESRI data row.</returns>
		private Symbol ParseConfig(string config)
		{
			// An empty spec yields a constant empty string rather than an error.
			if (config == null || config == "")
				return new SimpleSymbol("");

			ArrayList symbols = new ArrayList();
			Symbol sym;
			string remaining = config;
			int endPos = -1;

			// Each pass consumes one token and endPos is the index of its last character, so
			// Substring(endPos+1) moves past it. Example: "AB[F]" gives SimpleSymbol "AB" with
			// endPos 1, then FieldSymbol F with endPos 2.
			while (remaining.Length > 0)
			{
				if (remaining.StartsWith("@"))
					sym = CreateLookupSymbol(remaining, ref endPos);
				else if (remaining.StartsWith("["))
					sym = CreateFieldSymbol(remaining, ref endPos);
				else
					sym = CreateSimpleSymbol(remaining, ref endPos);
				
				if (endPos < 0)
					throw new ArgumentException(string.Format("Parse error. No end symbol in '{0}'", 
						config));
				symbols.Add(sym);
				remaining = remaining.Substring(endPos+1);
			}

			// A single token is returned unwrapped so no CompoundSymbol is built for plain
			// constants or fields.
			if (symbols.Count == 1)
				return symbols[0] as Symbol;
			return new CompoundSymbol(symbols);
		}

		/// <summary>
		/// Create a lookup symbol from the first characters in the string. The format should
		/// be LookupName(Lookup Key) optionally followed by a string constant. A lookup symbol is
		/// used to look up a value in a hash table. LookupName is required, and the sybmol will
		/// look up its value in the corresponding hash table. The Lookup Key can be a string constant,
		/// a field value enclosed in [brackets], or a combination. It is the key value used to
		/// look up a value in the hash table. The string constant is optional, and should come after
		/// the closing parenthesis. It is used if the hash table does not contain the key.
		///
		/// This method parses successively longer strings until the symbol is terminated with a
		/// matching end parenthesis.
		/// </summary>
		/// <param name="config">The string containing the symbol data</param>
		/// <param name="endPos">The end position of the parentheses.</param>
		/// <returns>A LookupSymbol according to the format described above</returns>
		private Symbol CreateLookupSymbol(string config, ref int endPos)
		{
			int start = -1;
			MatchingBrackets(config, '(', ')', ref start, ref endPos);
			// Text between '@' and the first top-level '(' is the lookup name, so "@Volt ([V])"
			// looks up "Volt". The lookup must already be read.
			string lookupName = config.Substring(1,start-1).Trim();
			Hashtable lookup = mLookups[lookupName] as Hashtable;
			if (lookup == null)
				throw new ArgumentException(string.Format("Invalid lookup '{0}' in data:'{1}'", 
					lookupName, config));
			// The key spec is parsed recursively, so it may itself combine constants, fields and
			// nested lookups.
			string keySpec = config.Substring(start+1, endPos - start - 1);
			Symbol key = ParseConfig(keySpec);
			return new LookupSymbol(lookup, key);
		}

		/// <summary>
		/// Create a field symbol from the first characters in the string. The format should be
		/// [Field Name] with an optional =Default inside the brackets. For example, if you have "[rat_OName2]"
		/// then CreateFieldSymbol will return a field symbol with value equal to the contents of the
		/// field "rat_OName2". The default value is used if the value is null.
		/// </summary>
		/// <param name="config">The string containing the value to parse</param>
		/// <param name="endPos">The position in config of the closing brace.</param>
		private Symbol CreateFieldSymbol(string config, ref int endPos)
		{
			int start = -1;
			MatchingBrackets(config, '[', ']', ref start, ref endPos);
			// Start is always 0 here because the string begins with '[', so the token is
			// everything between the outer brackets. Example: "[kV=12]" gives field "kV" with
			// default "12".
			string token = config.Substring(1,endPos-start-1);
			string fieldName;
			string defaultVal;

			// Only the first '=' splits name from default, so the default may contain further '='
			// characters.
			int eqPos = token.IndexOf('=');

			if (eqPos >= 0)
			{
				fieldName = token.Substring(0, eqPos);
				defaultVal = token.Substring(eqPos+1);
			}
			else
			{
				fieldName = token;
				defaultVal = "";
			}
			return new FieldSymbol(fieldName, defaultVal);
		}

		/// <summary>
		/// Read a string constant symbol into the config string. String constants go until the
		/// first '[' or '@'. They cannot have these characters inside the string.
		/// </summary>
		private Symbol CreateSimpleSymbol(string config, ref int endPos)
		{
			int atPos = config.IndexOf('@');
			int bracePos = config.IndexOf('[');

			// The constant stops at whichever of '@' or '[' comes first; endPos points at the
			// character just before it.
			if (atPos >= 0
				&& (bracePos < 0 || bracePos > atPos))
			{
				endPos = atPos - 1;
				return new SimpleSymbol(config.Substring(0, endPos+1));
			}

			if (bracePos >= 0
				&& (atPos < 0 || atPos > bracePos))
			{
				endPos = bracePos - 1;
				return new SimpleSymbol(config.Substring(0, endPos+1));
			}

			// No special character remains, so the rest of the string is one constant.
			endPos = config.Length-1;
			return new SimpleSymbol(config);
		}

		/// <summary>
		/// Finds the first pair of matching brackets in a string. Throws an ArgumentException
		/// if there are no matching brackets.
		/// </summary>
		/// <param name="text">The text to search for brackets</param>
		/// <param name="startBracket">The opening bracket</param>
		/// <param name="endBracket">The closing bracket</param>
		/// <param name="start">The position of the matching opening bracket.</param>
		/// <param name="end">The position of the matching closing bracket.</param>
		public static void MatchingBrackets(string text, char startBracket, char endBracket,
			ref int start, ref int end)
		{
			start = -1;
			end = -1;
			int depth = 0;

			// Nesting is counted so inner pairs are skipped; only the first outermost pair is
			// returned. A closing bracket before any opening one drives depth negative and is
			// never matched.
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == startBracket)
				{
					if (depth == 0)
						start = i;
					depth++;
				}
				if (text[i] == endBracket)
				{
					depth--;
					if (depth == 0)
					{
						end = i;
						break;
					}
				}
			}
			if (end < 0)
				throw new ArgumentException(string.Format("No end symbol '{0}' found to match '{1}' in data '{2}'",
					startBracket, endBracket, text));
		}

		/// <summary>
		/// Returns an array list of all the child elements in the given element
		/// </summary>
		private static ArrayList SubElements(XmlElement elmt)
		{
			ArrayList elements = new ArrayList();
			// Text, comment and whitespace nodes are skipped so callers see only elements.
			foreach (XmlNode sub in elmt.ChildNodes)
				if (sub is XmlElement)
					elements.Add(sub);
			return elements;
		}
	}
}
