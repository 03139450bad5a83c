using System;
using System.Data;

namespace RENVAREN.Util
{
	public class TabUtil
	{
		private TabUtil() {}

		public static T FieldValue<T>(DataTable tab, string indexColumn, object indexField, 
			string valueColumn, T defValue)
		{
			T val = defValue;
			// Quotes are doubled so the value stays one literal in the Select filter, e.g. it's
			// becomes 'it''s'.
			string sel = String.Format("[{0}] = '{1}'", indexColumn, indexField.ToString().Replace("'", "''"));
			DataRow[] rows = tab.Select(sel);
			// Only the first matching row is used; with no match defValue comes back unchanged.
			if (rows.Length > 0)
				//it may not be possible to convert the field directly in all cases
				//conversion failures must be dealt with individually by the caller
				val = (T)Convert.ChangeType(rows[0][valueColumn], typeof(T));
			return val;
		}
	}
}
