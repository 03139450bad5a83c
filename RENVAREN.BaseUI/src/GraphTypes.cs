/*
 * Declares the bar-or-line curve choice and the help event handler signature.
 */
namespace RENVAREN.BaseUI
{
	public enum CurveType { Bar, Line };

	public delegate void HelpEventHandler(object sender, HelpEventArgs e);
}
