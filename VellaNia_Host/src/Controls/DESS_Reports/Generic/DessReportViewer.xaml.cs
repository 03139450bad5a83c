/*
 * Window that hosts one report page: the constructor puts the given Page into ContentFrame and
 * uses the display name as the title.
 */
using System.Windows;
using System.Windows.Controls;

namespace VellaNia_Host.Controls.DESS_Reports.Generic
{
    /// <summary>
    /// Interaction logic for DessReportViewer.xaml
    /// </summary>
    public partial class DessReportViewer : Window
    {
        public DessReportViewer(Page report, string displayname)
        {
            InitializeComponent();

            ContentFrame.Content = report;

            Title = displayname;
        }
    }
}
