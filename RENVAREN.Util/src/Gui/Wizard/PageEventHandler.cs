/*
 * Declares the handler signature for wizard page events, which receive a PageEventArgs.
 */
namespace Gui.Wizard
{
	public delegate void PageEventHandler( object sender, PageEventArgs e );

}
