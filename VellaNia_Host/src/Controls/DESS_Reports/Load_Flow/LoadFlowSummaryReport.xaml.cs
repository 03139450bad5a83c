/*
 * Summary page that shows three totals in labels and a single-series chart. The chart's plotted
 * field, tooltip field, value label format and Y axis title switch among six quantities. The chart
 * and labels are captured by their initialization handlers, so SetData must be called after those
 * handlers have run. SetData fills the labels from ExtraData, points the series at DataSet1 and
 * selects Power. The buttons act like a radio group: the clicked button is disabled, the
 * previously disabled one is re-enabled, and the caption is passed to SetChartType before the
 * chart is rebound.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using Telerik.Windows.Controls.Charting;
using VellaNia_Host.Controls.DESS_Reports.Generic;
using Telerik.Windows.Controls.Charting.Overrides;
using static RENVAREN.User.BaseReport;
using Telerik.Windows.Controls;

namespace VellaNia_Host.Controls.DESS_Reports.Load_Flow
{
    /// <summary>
    /// Interaction logic for LoadFlowSummaryReport.xaml
    /// </summary>
    public partial class LoadFlowSummaryReport : Page, IVellaNiaReport
    {
        /// <summary>
        /// Stays null until radChart_Initialized stores the sender.
        /// </summary>
        private Telerik.Windows.Controls.RadChart chart;
        private System.Windows.Controls.Label lblPower;
        private System.Windows.Controls.Label lblLosses;
        private System.Windows.Controls.Label lblLoad;

        public LoadFlowSummaryReport()
        {
            InitializeComponent();
        }

        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        public void SetChartType(string chartType)
        {
            // The first series is rewritten in place. Item mapping 0 holds the plotted value and
            // item mapping 1 holds the tooltip text, so the mappings must keep that order.
            ItemMapping chartItemMapping = chart.SeriesMappings[0].ItemMappings[0];
            ItemMapping tooltipItemMapping = chart.SeriesMappings[0].ItemMappings[1];
            string valueLabelFormat = "";
            string yAxisTitle = "";

            // A name that matches no case leaves both field names as they were but clears the
            // label format and axis title, because both start as empty strings.
            switch (chartType)
            {
                case "Power":
                    chartItemMapping.FieldName = "PowerVal";
                    tooltipItemMapping.FieldName = "ToolTipPower";
                    // With no decimals, a value of 1234.56 labels as "1,235 kW". The other cases'
                    // #,##0.## format gives "1,234.56 kW".
                    valueLabelFormat = "#Y{#,##0} kW";
                    yAxisTitle = "Power (kW)";
                    break;
                case "Losses":
                    chartItemMapping.FieldName = "LossesVal";
                    tooltipItemMapping.FieldName = "ToolTipLosses";
                    valueLabelFormat = "#Y{#,##0.##} kW";
                    yAxisTitle = "Losses (kW)";
                    break;
                case "Line Losses":
                    chartItemMapping.FieldName = "LineLossesVal";
                    tooltipItemMapping.FieldName = "ToolTipLineLosses";
                    valueLabelFormat = "#Y{#,##0.##} kW";
                    yAxisTitle = "Line Losses (kW)";
                    break;
                case "Distribution Transformer":
                    chartItemMapping.FieldName = "DistTransVal";
                    tooltipItemMapping.FieldName = "ToolTipDistTx";
                    valueLabelFormat = "#Y{#,##0.##} kW";
                    yAxisTitle = "Distribution Transformer (kW)";
                    break;
                case "Power Transformer":
                    chartItemMapping.FieldName = "PowerTransVal";
                    tooltipItemMapping.FieldName = "ToolTipPowerTx";
                    valueLabelFormat = "#Y{#,##0.##} kW";
                    yAxisTitle = "Power Transformer (kW)";
                    break;
                case "Distributed Generation":
                    chartItemMapping.FieldName = "DistGenVal";
                    tooltipItemMapping.FieldName = "ToolTipDistGen";
                    valueLabelFormat = "#Y{#,##0.##} kW";
                    yAxisTitle = "Distributed Generation (kW)";
                    break;
            }

            chart.SeriesMappings[0].SeriesDefinition.ItemLabelFormat = valueLabelFormat;
            chart.DefaultView.ChartArea.AxisY.Title = yAxisTitle;
        }

        /// <summary>
        /// Holds the button that marks the current chart type. powerBtn_Initialized seeds it.
        /// </summary>
        private Telerik.Windows.Controls.RadButton disabledButton = null;
        private void RadButtonChartType_Click(object sender, RoutedEventArgs e)
        {
            Telerik.Windows.Controls.RadButton rb = e.Source as Telerik.Windows.Controls.RadButton;
            // The disabled state moves from the previous selection to the clicked button, so the
            // current chart type cannot be clicked again.
            if (disabledButton != null)
                disabledButton.IsEnabled = true;
            rb.IsEnabled = false;

            disabledButton = rb;

            // The button caption is the chart type key, so it must match a case label exactly.
            // Rebind then redraws the chart with the new mapping.
            SetChartType(rb.Content as string);
            chart.Rebind();
        }

        private void radChart_Initialized(object sender, EventArgs e)
        {
            Telerik.Windows.Controls.RadChart radchart = sender as Telerik.Windows.Controls.RadChart;
            chart = radchart;
        }

        private void setSuppliedPower(object sender, EventArgs e)
        {
            // SetData writes to this label, so it depends on this handler having run first.
            lblPower = sender as Label;
        }

        private void setTotalLosses(object sender, EventArgs e)
        {
            lblLosses = sender as Label;
        }

        private void setLoad(object sender, EventArgs e)
        {
            lblLoad = sender as Label;
        }

        /// <summary>
        /// Seeds the tracker so that the first click on another type re-enables this button.
        /// </summary>
        private void powerBtn_Initialized(object sender, EventArgs e)
        {
            RadButton b = sender as RadButton;
            disabledButton = b;
        }
        

        /// <summary>
        /// Dereferences chart and all three labels, so every one of their handlers must have run
        /// first.
        /// </summary>
        public void SetData(BindingDataSet data)
        {
            reportBase.BindingData = data;

            // set the labels
            lblPower.Content = reportBase.BindingData.ExtraData["Power"];
            // ExtraData must contain the keys Power, Losses and Load.
            lblLosses.Content = reportBase.BindingData.ExtraData["Losses"];
            lblLoad.Content = reportBase.BindingData.ExtraData["Load"];

            // The items source is set before SetChartType, so the Power mapping applies to the new
            // rows.
            chart.SeriesMappings[0].ItemsSource = reportBase.BindingData.DataSet1;
            SetChartType("Power");
        }
    }
}
