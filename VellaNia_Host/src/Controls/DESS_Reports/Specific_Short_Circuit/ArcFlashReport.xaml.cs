/*
 * Shows a results table with an optional list of errors, hides three columns unless IsEmperical is
 * set, and exports the table to CSV. SetData stores the data, fills or collapses the error panel,
 * and reads the flag from ExtraData. The table's Loaded handler then binds the rows and applies
 * the flag. Two expander handlers resize the first grid row as the expander opens and closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using RENVAREN.Display;
using RENVAREN;
using RENVAREN.User;
using RENVAREN.Util;
using VellaNia_Host.Controls.DESS_Reports.Generic;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace VellaNia_Host.Controls.DESS_Reports.Specific_Short_Circuit
{
    /// <summary>
    /// Interaction logic for ArcFlashReport.xaml
    /// </summary>
    public partial class ArcFlashReport : Page, IVellaNiaReport
    {
        private ReportTable reportTable;
        /// <summary>
        /// Set by ErrorPanel_Initialized, and SetData reads it, so the panel must initialize before
        /// data is passed in.
        /// </summary>
        private System.Windows.Controls.ItemsControl errorPanel;

        public bool IsEmperical { get; set; }
        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        public ArcFlashReport()
        {
            InitializeComponent();

            reportBase.SetAnalysisProperties(null);
            reportBase.RemoveExportButtonHandler();
            reportBase.btnExport.Click += ExportToCSV_Click;
        }

        private void ExportToCSV_Click(object sender, RoutedEventArgs e)
        {
            using (var sfd = new System.Windows.Forms.SaveFileDialog())
            {
                sfd.Filter = "Text files|*.csv;*.txt;*.asc";
                sfd.DefaultExt = ".csv";
                if (sfd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                System.IO.StreamWriter sw = new System.IO.StreamWriter(sfd.FileName, false);
                sw.Write(reportTable.ToCsv());
                sw.Flush();
                sw.Close();
            }
        }

        private void ReportTable_Loaded(object sender, RoutedEventArgs e)
        {
            reportTable = sender as ReportTable;

            // Something has gone very VERY wrong
            // Lets just get out of here
            if (reportBase.BindingData == null)
                return;

            // After the rows are bound, columns 5 to 7 are hidden when IsEmperical is false; the
            // flag is read only here, so setting it after the table has loaded does not change
            // which columns show.
            reportTable.TableSource = reportBase.BindingData.DataSet1;

            // Show or hide columns depending on the type of analaysis required
            if (!IsEmperical)
            {
                // Hide data columns for Theoretical analysis
                reportTable.TableColumns[5].IsVisible = false;
                reportTable.TableColumns[6].IsVisible = false;
                reportTable.TableColumns[7].IsVisible = false;
            }
        }

        private void ErrorPanel_Initialized(object sender, EventArgs e)
        {
            errorPanel = sender as System.Windows.Controls.ItemsControl;
        }

        public void SetData(BaseReport.BindingDataSet data)
        {
            reportBase.BindingData = data;
            // With no error rows the panel's parent is collapsed, so the whole error area
            // disappears, not just the list.
            if (data.DataSet2 == null || data.DataSet2.Count == 0)
                (errorPanel.Parent as UIElement).Visibility = Visibility.Collapsed;
            else
                errorPanel.ItemsSource = data.DataSet2;

            // Only the exact text "True" sets the flag; "true", "False" or any other text leaves
            // it false.
            IsEmperical = data.ExtraData["IsEmperical"] == "True";
        }

        private void RadExpander_Expanded(object sender, RadRoutedEventArgs e)
        {
            var expander = sender as RadExpander;
            var g = expander.Parent as System.Windows.Controls.Grid;
            // When expanded, the first grid row takes a star share of the spare space; when
            // collapsed, it shrinks back to fit its content.
            g.RowDefinitions[0].Height = new GridLength(1, GridUnitType.Star);

        }

        private void RadExpander_Collapsed(object sender, RadRoutedEventArgs e)
        {
            var expander = sender as RadExpander;
            var g = expander.Parent as System.Windows.Controls.Grid;
            g.RowDefinitions[0].Height = GridLength.Auto;
        }


    }
}
