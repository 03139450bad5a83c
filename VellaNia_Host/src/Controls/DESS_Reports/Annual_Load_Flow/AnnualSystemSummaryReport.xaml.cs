/*
 * Code-behind for a set of report pages, each implementing IVellaNiaReport. In every page, SetData
 * stores the data set on reportBase.BindingData. The table pages read it later, when their
 * ReportTable raises Loaded: they bind DataSet1 and write phase-specific column headers built from
 * PhaseA, PhaseB and PhaseC. The annual summary page drives a chart instead, where two buttons
 * switch the first series between DataSet1 ("Power") and DataSet2 ("Losses") and the chosen button
 * stays disabled to mark the current view. That page depends on its chart and power button raising
 * Initialized before SetData or any click, since those handlers are the only place the fields are
 * filled.
 */
using VellaNia_Host.Controls.DESS_Reports.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace VellaNia_Host.Controls.DESS_Reports.Annual_Load_Flow
{
    /// <summary>
    /// Interaction logic for AnnualSystemSummaryReport.xaml
    /// </summary>
    public partial class AnnualSystemSummaryReport : Page, IVellaNiaReport
    {
        /// <summary>
        /// The button whose chart type is currently shown, kept disabled so it cannot be pressed
        /// again; it is re-enabled when another type is picked.
        /// </summary>
        private RadButton disabledButton = null;
        /// <summary>
        /// Remembered so SetData can reset the selection back to the power view.
        /// </summary>
        private RadButton powerButton = null;
        /// <summary>
        /// Set only in radChart_Initialized; until then it is null and SetChartType or Rebind would
        /// throw NullReferenceException.
        /// </summary>
        private RadChart chart;

        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        public AnnualSystemSummaryReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Maps a button label to a data set by swapping the ItemsSource of the first series
        /// mapping only, e.g. "Losses" selects DataSet2. Matching is exact and case-sensitive, and
        /// any other string leaves the source unchanged. The caller must call chart.Rebind
        /// afterwards for the change to show.
        /// </summary>
        public void SetChartType(string chartType)
        {
            switch (chartType)
            {
                case "Power":
                    chart.SeriesMappings[0].ItemsSource = reportBase.BindingData.DataSet1;
                    break;
                case "Losses":
                    chart.SeriesMappings[0].ItemsSource = reportBase.BindingData.DataSet2;
                    break;
                default:
                    break;
            }
        }

        private void RadButtonChartType_Click(object sender, RoutedEventArgs e)
        {
            // The button's Content doubles as the chart type, so labels must read exactly "Power"
            // or "Losses"; non-string content becomes null, hits the default case and keeps the
            // old series while still disabling the button.
            var btn = e.Source as RadButton;
            // Re-enable the previous choice before disabling the new one, so exactly one button in
            // the pair is locked at a time.
            if(disabledButton != null) disabledButton.IsEnabled = true;
            btn.IsEnabled = false;
            disabledButton = btn;
            SetChartType(btn.Content as string);
            chart.Rebind();
        }

        private void radChart_Initialized(object sender, System.EventArgs e)
        {
            chart = sender as RadChart;
        }

        private void powerBtn_Initialized(object sender, System.EventArgs e)
        {
            // The power button is taken as the initial selection, matching the Power view that
            // SetData shows.
            disabledButton = sender as RadButton;
            powerButton = disabledButton;
        }

        public void SetData(RENVAREN.User.BaseReport.BindingDataSet data)
        {
            reportBase.BindingData = data;
            // A new data set always opens on the Power view, so whichever button was locked is
            // released and the power button is recorded as the current selection.
            if (disabledButton != null) disabledButton.IsEnabled = true;
            disabledButton = powerButton;
            SetChartType("Power");
            chart.Rebind();
        }
    }

    public partial class LineEnergyReport : Page, IVellaNiaReport
    {
        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        public LineEnergyReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the table loads, and it is the only place the table gets its source and
        /// headers. If SetData has not been called yet it returns and the table stays empty.
        /// Columns 2 to 4 receive per-phase headers; for example a PhaseA of "A" gives "Losses A".
        /// </summary>
        private void lossesTable_Loaded(object sender, RoutedEventArgs e)
        {
            if (reportBase.BindingData == null)
            {
                return;
            }
            ReportTable reportTable = (sender as ReportTable);
            reportTable.TableSource = reportBase.BindingData.DataSet1;
            reportTable.SetColumnHeader(2, "Losses " + reportBase.BindingData.PhaseA);
            reportTable.SetColumnHeader(3, "Losses " + reportBase.BindingData.PhaseB);
            reportTable.SetColumnHeader(4, "Losses " + reportBase.BindingData.PhaseC);
        }

        public void SetData(RENVAREN.User.BaseReport.BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }

    public partial class LineLoadingReport : Page, IVellaNiaReport
    {
        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        public LineLoadingReport()
        {
            InitializeComponent();
        }

        private void reportTable_Loaded(object sender, RoutedEventArgs e)
        {
            if (reportBase.BindingData == null)
            {
                return;
            }
            ReportTable reportTable = (sender as ReportTable);
            reportTable.TableSource = reportBase.BindingData.DataSet1;
            // Group headers 1 to 3 label the per-phase currents and 4 to 6 the per-phase loadings;
            // RefreshColumnGroups is called once after all six are set.
            reportTable.SetColumnGroupHeader(1, "Current " + reportBase.BindingData.PhaseA);
            reportTable.SetColumnGroupHeader(2, "Current " + reportBase.BindingData.PhaseB);
            reportTable.SetColumnGroupHeader(3, "Current " + reportBase.BindingData.PhaseC);
            reportTable.SetColumnGroupHeader(4, "Loading " + reportBase.BindingData.PhaseA);
            reportTable.SetColumnGroupHeader(5, "Loading " + reportBase.BindingData.PhaseB);
            reportTable.SetColumnGroupHeader(6, "Loading " + reportBase.BindingData.PhaseC);
            reportTable.RefreshColumnGroups();
        }

        public void SetData(RENVAREN.User.BaseReport.BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }

    public partial class LineLossesReport : Page, IVellaNiaReport
    {
        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        public LineLossesReport()
        {
            InitializeComponent();
        }

        private void reportTable_Loaded(object sender, RoutedEventArgs e)
        {
            if (reportBase.BindingData == null)
            {
                return;
            }
            ReportTable reportTable = (sender as ReportTable);
            reportTable.TableSource = reportBase.BindingData.DataSet1;
            // Same early-return rule as the other tables. Only group headers 1 to 3 are labelled
            // here, one per phase.
            reportTable.SetColumnGroupHeader(1, "Losses " + reportBase.BindingData.PhaseA);
            reportTable.SetColumnGroupHeader(2, "Losses " + reportBase.BindingData.PhaseB);
            reportTable.SetColumnGroupHeader(3, "Losses " + reportBase.BindingData.PhaseC);
            reportTable.RefreshColumnGroups();
        }

        public void SetData(RENVAREN.User.BaseReport.BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }

    public partial class LoadEnergyReport : Page, IVellaNiaReport
    {
        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        public LoadEnergyReport()
        {
            InitializeComponent();
        }

        private void loadTable_Loaded(object sender, RoutedEventArgs e)
        {
            if (reportBase.BindingData == null)
            {
                return;
            }
            ReportTable reportTable = (sender as ReportTable);
            reportTable.TableSource = reportBase.BindingData.DataSet1;
            // Columns 2 to 4 carry the per-phase load energy, labelled with the phase names from
            // the data set.
            reportTable.SetColumnHeader(2, "Load Energy " + reportBase.BindingData.PhaseA);
            reportTable.SetColumnHeader(3, "Load Energy " + reportBase.BindingData.PhaseB);
            reportTable.SetColumnHeader(4, "Load Energy " + reportBase.BindingData.PhaseC);
        }

        public void SetData(RENVAREN.User.BaseReport.BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }

    public partial class NodeLoadsReport : Page, IVellaNiaReport
    {
        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        public NodeLoadsReport()
        {
            InitializeComponent();
        }

        private void reportTable_Loaded(object sender, RoutedEventArgs e)
        {
            if (reportBase.BindingData == null)
            {
                return;
            }
            ReportTable reportTable = (sender as ReportTable);
            reportTable.TableSource = reportBase.BindingData.DataSet1;
            // Group headers 1 to 3 take the per-phase load labels before the groups are refreshed.
            reportTable.SetColumnGroupHeader(1, "Load " + reportBase.BindingData.PhaseA);
            reportTable.SetColumnGroupHeader(2, "Load " + reportBase.BindingData.PhaseB);
            reportTable.SetColumnGroupHeader(3, "Load " + reportBase.BindingData.PhaseC);
            reportTable.RefreshColumnGroups();
        }

        public void SetData(RENVAREN.User.BaseReport.BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }

    public partial class NodeVoltagesReport : Page, IVellaNiaReport
    {
        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        public NodeVoltagesReport()
        {
            InitializeComponent();
        }

        private void reportTable_Loaded(object sender, RoutedEventArgs e)
        {
            if (reportBase.BindingData == null)
            {
                return;
            }
            ReportTable reportTable = (sender as ReportTable);
            reportTable.TableSource = reportBase.BindingData.DataSet1;
            // Group headers 1 to 3 take the per-phase voltage labels; without data the handler has
            // already returned and the headers keep their markup values.
            reportTable.SetColumnGroupHeader(1, "Voltage " + reportBase.BindingData.PhaseA);
            reportTable.SetColumnGroupHeader(2, "Voltage " + reportBase.BindingData.PhaseB);
            reportTable.SetColumnGroupHeader(3, "Voltage " + reportBase.BindingData.PhaseC);
            reportTable.RefreshColumnGroups();
        }

        public void SetData(RENVAREN.User.BaseReport.BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }
}
