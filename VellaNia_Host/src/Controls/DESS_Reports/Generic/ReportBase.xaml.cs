/*
 * Shared report frame that shows a title, the creation time, an expandable list of analysis
 * properties and a body element, and can export the bound data to CSV. Setting BindingData stores
 * the data set and, when it is not null, fills the title and property labels from it. The body is
 * kept as the first child of gridMain through Data. The export button writes the bound data set to
 * a file the user picks.
 */
using RENVAREN.User;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace VellaNia_Host.Controls.DESS_Reports.Generic
{
    /// <summary>
    /// Interaction logic for ReportBase.xaml
    /// </summary>
    public partial class ReportBase : UserControl
    {
        /// <summary>
        /// Registered with a null default. Only the CLR setter below updates the labels, so a value
        /// set straight through SetValue or a binding stores the data without filling them.
        /// </summary>
        public static readonly DependencyProperty BindingDataProperty =
            DependencyProperty.Register(
                "BindingData",
                typeof(BaseReport.BindingDataSet),
                typeof(ReportBase),
                new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Column heading text made from "Line " plus the build's ID label; NodeIDLabel does the
        /// same for nodes.
        /// </summary>
        public static string LineIDLabel { get { return "Line " + RENVAREN.Util.BuildConstants.IDLabel; } }
        public static string NodeIDLabel { get { return "Node " + RENVAREN.Util.BuildConstants.IDLabel; } }

        public BaseReport ReportData { get; set; }

        public RENVAREN.User.BaseReport.BindingDataSet BindingData
        {
            get { return (RENVAREN.User.BaseReport.BindingDataSet)GetValue(BindingDataProperty); }
            set
            {
                SetValue(BindingDataProperty, value);
                // A null value clears the stored data but leaves the previous title and property
                // labels on screen.
                if (value != null)
                {
                    // Labels are appended, so setting a non-null value twice lists its properties
                    // twice.
                    SetAnalysisProperties(value.AnalysisProperties);
                    lblTitle.Content = value.ReportTitle;
                }
            }
        }

        /// <summary>
        /// The first child of the gridMain element of this base xaml.
        /// </summary>
        public UIElement Data
        {
            get
            {
                return gridMain.Children.Count == 0 ? null : gridMain.Children[0];
            }
            set
            {
                // Only the first child is added or replaced; any further children of gridMain are
                // left as they are.
                if (gridMain.Children.Count == 0)
                    gridMain.Children.Add(value);
                else
                    gridMain.Children[0] = value;
            }
        }

        public ReportBase()
        {
            InitializeComponent();
            // The timestamp is taken once, when the control is created, not when data arrives.
            lblDateLabel.Content = DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString();
        }

        public void SetAnalysisProperties(IList<BaseReport.AnalysisProperty> list)
        {
            // A null or empty list collapses the expander, and a later non-empty list does not
            // make it visible again.
            if (list == null || list.Count == 0)
                expProperties.Visibility = Visibility.Collapsed;
            else
            {
                foreach (var prop in list)
                    AddPropertyLabel(prop);
            }
        }

        public void HideExportButton()
        {
            btnExport.Visibility = Visibility.Hidden;
        }

        public void RemoveExportButtonHandler()
        {
            // A new delegate for the same method and instance compares equal, so this removes the
            // handler attached to the button.
            btnExport.Click -= new RoutedEventHandler(Export_Click);
        }
        
        #region Private

        /// <summary>
        /// Name and value labels go into two parallel panels, so the rows line up by insertion
        /// order.
        /// </summary>
        private void AddPropertyLabel(BaseReport.AnalysisProperty prop)
        {
            Label name = new Label();
            Label value = new Label();

            name.Style = this.Resources["LabelFont"] as Style;
            value.Style = this.Resources["ValueFont"] as Style;

            name.Content = prop.Name;
            value.Content = prop.Value;

            panelPropNames.Children.Add(name);
            panelPropValues.Children.Add(value);
        }

        private void Export_Click(object sender, RoutedEventArgs e)
        {
            ExportToCsv();
        }

        private void ExportToCsv()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Text files|*.csv;*.txt;*.asc";
            dlg.DefaultExt = ".csv";
            // ShowDialog returns a nullable bool, so both cancel and null end the export here.
            if (dlg.ShowDialog(App.Current.MainWindow) != true)
                return;

            try
            {
                // With no bound data nothing is written and no message appears. Any exception from
                // writing shows the "Cannot save file." box.
                if (BindingData != null)
                    BindingData.WriteToCSV(dlg.FileName);
            }
            catch
            {
                MessageBox.Show(App.Current.MainWindow, "Cannot save file.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        #endregion
    }
}
