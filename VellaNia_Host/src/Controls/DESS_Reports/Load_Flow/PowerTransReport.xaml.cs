/*
 * Power-transformer page with a single-series chart that switches among Power, HV Current, Loading
 * and Losses. radChart_Initialized captures the chart. SetData binds DataSet1 and selects Power.
 * Each chart-type button click disables that button, re-enables the previous one, passes the
 * caption to SetChartType and rebinds. Unlike the summary page, there is no tooltip mapping: only
 * the plotted field, label format and axis title change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Charting;
using VellaNia_Host.Controls.DESS_Reports.Generic;
using Telerik.Windows.Controls.Charting.Overrides;
using static RENVAREN.User.BaseReport;
using Telerik.Windows.Controls;

namespace VellaNia_Host.Controls.DESS_Reports.Load_Flow
{
    /// <summary>
    /// Interaction logic for PowerTransReport.xaml
    /// </summary>
    public partial class PowerTransReport : Page, IVellaNiaReport
    {
        /// <summary>
        /// Null until radChart_Initialized runs, and SetChartType and SetData both need it set.
        /// </summary>
        private Telerik.Windows.Controls.RadChart chart;

        public PowerTransReport()
        {
            InitializeComponent();
        }

        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        public void SetChartType(string chartType)
        {
            // Only item mapping 0 is changed. Its field name selects which DataSet1 column is
            // plotted.
            ItemMapping chartItemMapping = chart.SeriesMappings[0].ItemMappings[0];
            string valueLabelFormat = "";
            string yAxisTitle = "";

            // Any other string leaves the field as it was and blanks the label format and axis
            // title.
            switch (chartType)
            {
                case "Power":
                    chartItemMapping.FieldName = "Power";
                    // Three decimals here, so 0.1234 labels as "0.123 kW", while current and
                    // loading round to two.
                    valueLabelFormat = "#Y{#,##0.###} kW";
                    yAxisTitle = "Power (kW)";
                    break;
                case "HV Current":
                    chartItemMapping.FieldName = "Current";
                    valueLabelFormat = "#Y{#,##0.##} A";
                    yAxisTitle = "Current (A)";
                    break;
                case "Loading":
                    chartItemMapping.FieldName = "Loading";
                    valueLabelFormat = "#Y{#,##0.##} %";
                    yAxisTitle = "Loading (%)";
                    break;
                case "Losses":
                    chartItemMapping.FieldName = "Losses";
                    valueLabelFormat = "#Y{#,##0.###} kW";
                    yAxisTitle = "Losses (kW)";
                    break;
            }

            chart.SeriesMappings[0].SeriesDefinition.ItemLabelFormat = valueLabelFormat;
            chart.DefaultView.ChartArea.AxisY.Title = yAxisTitle;
        }

        private Telerik.Windows.Controls.RadButton disabledButton = null;
        private void RadButtonChartType_Click(object sender, RoutedEventArgs e)
        {
            // The button caption doubles as the chart type key, so a caption outside the four
            // cases plots the old field with blank labels.
            Telerik.Windows.Controls.RadButton rb = e.Source as Telerik.Windows.Controls.RadButton;
            if (disabledButton != null)
                disabledButton.IsEnabled = true;
            rb.IsEnabled = false;

            disabledButton = rb;

            SetChartType(rb.Content as string);
            // Needed after changing the field mapping so the chart redraws.
            chart.Rebind();
        }

        private void radChart_Initialized(object sender, EventArgs e)
        {
            Telerik.Windows.Controls.RadChart radchart = sender as Telerik.Windows.Controls.RadChart;
            chart = radchart;
        }

        private void powerBtn_Initialized(object sender, EventArgs e)
        {
            RadButton b = sender as RadButton;
            // Seeds the tracker so that the first click on another type re-enables this button.
            disabledButton = b;
        }
        
        /// <summary>
        /// Requires the chart to have been captured already. Each new data set resets the chart to
        /// Power.
        /// </summary>
        public void SetData(BindingDataSet data)
        {
            reportBase.BindingData = data;            
            chart.SeriesMappings[0].ItemsSource = reportBase.BindingData.DataSet1;

            SetChartType("Power");
        }
    }
}
