/*
 * Optimization summary report page. SetData passes the data set to the ReportBase header and to
 * the ReportTable inside the base's data grid, and also uses it as the page's DataContext.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace VellaNia_Host.Controls.DESS_Reports.Generic
{
    /// <summary>
    /// Interaction logic for OptimizationSummaryReport.xaml
    /// </summary>
    public partial class OptimizationSummaryReport : Page, IVellaNiaReport
    {
        public OptimizationSummaryReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Finds the first ReportTable among the children of the Grid held in reportBase.Data. The
        /// lookup throws if Data is not a Grid or holds no ReportTable.
        /// </summary>
        private ReportTable reportTable { get { return (reportBase.Data as Grid).Children.OfType<ReportTable>().First(); } }

        #region IVellaNiaReport Members

        public void SetData(RENVAREN.User.BaseReport.BindingDataSet data)
        {
            reportBase.BindingData = data;
            reportTable.TableSource = data.DataSet1;

            DataContext = data;
        }

        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        #endregion

        /// <summary>
        /// Assigns the table source again when the table loads, so it still gets the data if it
        /// loads after SetData ran.
        /// </summary>
        private void ReportTable_Loaded(object sender, RoutedEventArgs e)
        {
            (e.Source as ReportTable).TableSource = reportBase.BindingData.DataSet1;
        }
    }
}
