/*
 * Handler signature used by IVellaNiaReport's ItemDoubleClicked event.
 */
namespace VellaNia_Host.Controls.DESS_Reports.Generic
{
    public delegate void ItemDoubleClickedEventHandler(object sender, ItemDoubleClickedEventArgs e);
}
