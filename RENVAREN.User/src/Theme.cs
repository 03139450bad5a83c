using System;

using RENVAREN.Display;

namespace RENVAREN.User
{
	/// <summary>
	/// Base display theme. The default members return the system's own style or label, but only for
	/// the kinds listed in ThemeType.
	/// </summary>
	public abstract class Theme
	{
		protected internal UserSystem mSystem;

		public Theme(UserSystem system)
		{
			this.mSystem = system;
		}

		public UserSystem System {get{return mSystem;}}

		/// <summary>
		/// Allows the legend editor to be configured with number ranges and appropriate images for the theme type
		/// </summary>
		public virtual void SetLegend(RENVAREN.Display.Legend legend, ThemeType type)
			{
			}


		#region Theme Type

		/// <summary>
		/// Returns whats supported by this theme
		/// </summary>
		/// <remarks>For now should never return ThemeType.None, since the default behavior is to return the defaults stored in the DESSObjects.
		/// The framework supports MapLabels that aren't attached to any DESSObject, but the theme mechanism currently doesn't. 
		/// Implement an overloaded method for the label method to support this type of theme.</remarks>
		public virtual ThemeType ThemeType { get{return ThemeType.None;} }

		/// <summary>
		/// Returns the point style for the passed in node. The style will be dictated by this theme.
		/// </summary>
		/// <remarks>returns the passed in object's current value if the theme settings don't support overriding the value</remarks>
		public virtual PointStyle NodeStyle(DessNode node)
		{
			// Style and label calls for kinds the theme does not list are refused rather than
			// quietly falling back.
			if((ThemeType & ThemeType.Node) == 0)
				throw new InvalidOperationException("Cannot use this theme to set node styles");
			return mSystem.NodeStyle(node);
		}

		/// <summary>
		/// Returns the label for this node. The label will be dictated by this theme.
		/// </summary>
		/// <remarks>returns the passed in object's current value if the theme settings don't support overriding the value</remarks>
		public virtual MapLabel NodeLabel(DessNode node)
		{
			if((ThemeType & ThemeType.NodeLabel) == 0)
				throw new InvalidOperationException("Cannot use this theme to set node labels");
			return mSystem.Label(node);
		}


		/// <summary>
		/// Returns the line style for the passed in line. The style will be dictated by this theme.
		/// </summary>
		/// <remarks>returns the passed in object's current value if the theme settings don't support overriding the value</remarks>
		public virtual LineStyle LineStyle(DessLine line)
		{
			if((ThemeType & ThemeType.Line) == 0)
				throw new InvalidOperationException("Cannot use this theme to set line styles");
			return mSystem.LineStyle(line);
		}

		/// <summary>
		/// Returns the Label for the passed in line. The style will be dictated by this theme.
		/// </summary>
		/// <remarks>returns the passed in object's current value if the theme settings don't support overriding the value</remarks>
		public virtual MapLabel LineLabel(DessLine line)
		{
			if((ThemeType & ThemeType.LineLabel) == 0)
				throw new InvalidOperationException("Cannot use this theme to set line labels");
			return mSystem.Label(line);
		}
		#endregion Theme Type

	}
}
