/*
 * Page with two charts, one for maximum and one for minimum fault currents, which buttons switch
 * between a Primary and a Secondary view. SetData stores the data and shows the Primary view. A
 * click re-enables the previously pressed button, disables the clicked one, maps its caption to a
 * ChartType and rebinds both charts. The charts and the first pressed button are captured by
 * Initialized handlers, so those handlers must run before SetData or a click.
 */
using static RENVAREN.User.BaseReport;
using VellaNia_Host.Controls.DESS_Reports.Generic;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace VellaNia_Host.Controls.DESS_Reports.General_Short_Circuit
{
    /// <summary>
    /// FaultCurrentsSummaryReport.xaml 的交互逻辑
    /// </summary>
    public partial class FaultCurrentsSummaryReport : Page, IVellaNiaReport
    {
        /// <summary>
        /// Null until radChartMax_Initialized runs.
        /// </summary>
        private RadChart maxChart;
        private RadChart minChart;

        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        /// <summary>
        /// The button for the view now shown, kept disabled so that view cannot be chosen again. It
        /// starts as the primary button.
        /// </summary>
        private RadButton disabledButton = null;

        public FaultCurrentsSummaryReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Button Content strings must match these names exactly, because Enum.Parse is called
        /// without ignoring case.
        /// </summary>
        enum ChartType { Primary, Secondary};
        /// <summary>
        /// Primary feeds DataSet1 entries 0 and 1 to the max and min charts, and Secondary feeds
        /// entries 2 and 3. Both series mappings of a chart get the same source, so DataSet1 needs
        /// at least four entries.
        /// </summary>
        private void SetChartType(ChartType chartType)
        {
            object itemSrc;
            if (chartType.Equals(ChartType.Primary))
            {
                var series0 = maxChart.SeriesMappings[1];
                var mapping0 = maxChart.SeriesMappings[0];
                var itemsSrc0 = reportBase.BindingData.DataSet1[0];
                itemSrc = itemsSrc0;
                mapping0.ItemsSource = itemsSrc0;
                series0.ItemsSource = itemSrc;

                var series1 = minChart.SeriesMappings[1];
                var mapping1 = minChart.SeriesMappings[0];
                var itemsSrc1 = reportBase.BindingData.DataSet1[1];
                itemSrc = itemsSrc1;
                mapping1.ItemsSource = itemsSrc1;
                series1.ItemsSource = itemSrc;
            }
            else if (chartType.Equals(ChartType.Secondary))
            {
                var series0 = maxChart.SeriesMappings[1];
                var mapping0 = maxChart.SeriesMappings[0];
                var itemsSrc0 = reportBase.BindingData.DataSet1[2];
                itemSrc = itemsSrc0;
                mapping0.ItemsSource = itemsSrc0;
                series0.ItemsSource = itemSrc;

                var series1 = minChart.SeriesMappings[1];
                var mapping1 = minChart.SeriesMappings[0];
                var itemsSrc1 = reportBase.BindingData.DataSet1[3];
                itemSrc = itemsSrc1;
                mapping1.ItemsSource = itemsSrc1;
                series1.ItemsSource = itemSrc;
            }
        }

        private void RadButtonChartType_Click(object sender, RoutedEventArgs e)
        {
            // Source is the button that raised the routed Click event.
            var radBtn = e.Source as RadButton;
            if (disabledButton != null)
                disabledButton.IsEnabled = true;
            radBtn.IsEnabled = false;
            disabledButton = radBtn;
            // For example, "Secondary" gives ChartType.Secondary. Any other caption makes
            // Enum.Parse throw.
            var type = (ChartType)Enum.Parse(typeof(ChartType), radBtn.Content as string);
            SetChartType(type);
            // Makes the charts redraw with their new sources.
            maxChart.Rebind();
            minChart.Rebind();
        }

        private void primaryBtn_Initialized(object sender, EventArgs e)
        {
            disabledButton = sender as RadButton;
        }

        private void radChartMax_Initialized(object sender, EventArgs e)
        {
            maxChart = sender as RadChart;
        }

        private void radChartMin_Initialized(object sender, EventArgs e)
        {
            minChart = sender as RadChart;
        }
        
        public void SetData(BindingDataSet data)
        {
            reportBase.BindingData = data;
            // Primary is the view shown first, matching the primary button that starts disabled.
            SetChartType(ChartType.Primary);
        }
    }
}
