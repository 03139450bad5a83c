/*
 * Two short-circuit impedance report pages and a value converter. Each page stores the data passed
 * to SetData and binds DataSet1 to its ReportTable when the table loads, returning early if no
 * data has been set yet. XRtoComplex turns an Impedance's R and X into display text through
 * ReportShortCircuitImpedance.FormatImp and works in one direction only.
 */
using RENVAREN.Analysis.User;
using VellaNia_Host.Controls.DESS_Reports.Generic;
using System;
using System.Windows;
using System.Windows.Controls;
using static RENVAREN.Analysis.User.ReportShortCircuitImpedance.TableData;

namespace VellaNia_Host.Controls.DESS_Reports.General_Short_Circuit
{
    /// <summary>
    /// Interaction logic for FaultImpedanceReport.xaml
    /// </summary>
    public partial class FaultImpedanceReport : Page, IVellaNiaReport
    {
        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        public FaultImpedanceReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the table source is set here; column headers come from the markup unchanged.
        /// </summary>
        private void ReportTable_Loaded(object sender, RoutedEventArgs e)
        {
            if (reportBase.BindingData == null)
            {
                return;
            }
            ReportTable reportTable = (sender as ReportTable);
            reportTable.TableSource = reportBase.BindingData.DataSet1;
        }

        public void SetData(RENVAREN.User.BaseReport.BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }

    public partial class FaultImpedanceReportXR : Page, IVellaNiaReport
    {
        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        public FaultImpedanceReportXR()
        {
            InitializeComponent();
        }

        private void ReportTable_Loaded(object sender, RoutedEventArgs e)
        {
            if (reportBase.BindingData == null)
            {
                return;
            }
            ReportTable reportTable = (sender as ReportTable);
            reportTable.TableSource = reportBase.BindingData.DataSet1;
        }

        public void SetData(RENVAREN.User.BaseReport.BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }

    /// <summary>
    /// One-way converter from an Impedance object to its formatted R/X text, for use in bindings.
    /// </summary>
    public class XRtoComplex : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or non-Impedance value yields null from the cast, and reading R then throws
            // NullReferenceException.
            Impedance impedance = value as Impedance;
            return ReportShortCircuitImpedance.FormatImp(impedance.R, impedance.X);
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            // Formatted text cannot be parsed back into an Impedance, so the converter supports
            // only one-way bindings.
            throw new System.NotSupportedException();
        }
    }

}
