/*
 * Contract for report views: accept a bound data set and raise item double-click events.
 */
using RENVAREN.Display;
using RENVAREN.User;

namespace VellaNia_Host.Controls.DESS_Reports.Generic
{
    public interface IVellaNiaReport
    {
        void SetData(BaseReport.BindingDataSet data);
        event ItemDoubleClickedEventHandler ItemDoubleClicked;
    }
}
