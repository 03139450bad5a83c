/*
 * Holds one conductor's values in public fields and renders three of its string fields as display
 * text.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;

using RENVAREN;
using RENVAREN.User;
using RENVAREN.Util;
using RENVAREN.Display;
using RENVAREN.Analysis;
using Telerik.WinControls.Data;

namespace RENVAREN.UI.ReferenceManager
{
	/// <summary>
	/// Small class for holding conductor data
	/// </summary>
	class CondData
	{
		public int num;
		public string size;
		public string description;
		public string material;
		public float GMR;
		public float radius;
		public float resistance;
		public float xSection;

		public override string ToString()
		{
			 // The fields are joined with single spaces, and a null field becomes an empty
			 // segment; e.g. "2", "Bare", "Cu" gives "2 Bare Cu".
			 return this.size + " " + this.description + " " + this.material;
		}
	}
}
