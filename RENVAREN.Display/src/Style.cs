using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RENVAREN.Display
{
	/// <summary>
	/// This is the base abstract class for Map feature styles
	/// </summary>
	/// <remarks>
	/// Classes derived from Style should implement ToString() to return a string of the form:
	/// class|property:value|property:value where the class is one of Point, Region, Line, or Text
	/// and each property:value gives information to reconstruct the derived class in a generic way.
	/// </remarks>
	public abstract class Style : ICloneable
	{
		protected Style()
		{
		}

		#region ICloneable Members

		/// <summary>
		/// Returns null here, and StyleDisplay keeps only what Clone returns, so a style that does
		/// not override this is never previewed.
		/// </summary>
		public virtual object Clone()
		{
			return null;
		}

		#endregion

		public override string ToString()
		{
			return base.ToString();
		}
	}
}
