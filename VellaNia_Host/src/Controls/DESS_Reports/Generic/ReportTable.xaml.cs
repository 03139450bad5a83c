/*
 * Wraps a Telerik grid (dataTable) as a report table, with pass-through properties for its
 * columns, column groups, sort order and items source. SetTreeView builds a checkable tree in
 * ColumnTreeView. Columns are nested under their groups when groups exist and listed flat
 * otherwise, and each column item's check state is two-way bound to that column's IsVisible. The
 * check handlers keep a group item and its columns in step with each other. Two width modes,
 * star-sized without horizontal scrolling or auto-sized with it, are switched by buttons, and
 * fit-to-screen is applied when the grid loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.IO;
using System.Windows.Ink;
using System.Windows.Shapes;

/* Added for Telerik UI Components */
using System.Collections.ObjectModel;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;
using GridViewColumnCollection = Telerik.Windows.Controls.GridViewColumnCollection;

namespace VellaNia_Host.Controls.DESS_Reports.Generic
{
    /// <summary>
    /// Interaction logic for ReportTable.xaml
    /// </summary>
    public partial class ReportTable : UserControl
    {
        public ReportTable()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty ThemeProperty =
            DependencyProperty.Register("Theme", typeof(Theme), typeof(ReportTable));
        public Theme Theme
        {
            get
            {
                return (Theme)GetValue(ThemeProperty);
            }
            set
            {
                SetValue(ThemeProperty, value);
                // DisplayTheme is updated only when this CLR setter runs; a value applied straight
                // through ThemeProperty, as a binding does, leaves the resource as it was.
                Resources["DisplayTheme"] = value;
            }
        }

        public GridViewColumnCollection TableColumns
        {
            get { return this.dataTable.Columns; }
            // Copies the given columns into the grid's own collection instead of replacing it; a
            // null value leaves the grid with no columns.
            set
            {
                dataTable.Columns.Clear();
                if (value != null)
                    foreach (GridViewColumn c in value)
                        dataTable.Columns.Add(c);
            }
        }

        public ObservableCollection<GridViewColumnGroup> TableColumnGroups
        {
            get { return this.dataTable.ColumnGroups; }
            set
            {
                dataTable.ColumnGroups.Clear();
                if (value != null)
                    foreach (GridViewColumnGroup c in value)
                        dataTable.ColumnGroups.Add(c);
            }
        }

        public SortDescriptorCollection TableSortDescriptors
        {
            get { return this.dataTable.SortDescriptors; }
            set
            {
                this.dataTable.SortDescriptors.Clear();
                if (value != null)
                    foreach (SortDescriptor c in value)
                        this.dataTable.SortDescriptors.Add(c);
            }
        }

        /// <summary>
        /// Whatever is assigned goes directly to the grid's ItemsSource, so the grid decides which
        /// item types it can display.
        /// </summary>
        public Object TableSource
        {
            get { return this.dataTable.ItemsSource; }
            set { this.dataTable.ItemsSource = value; }
        }

        /// <summary>
        /// An index at or past the column count is ignored; with 3 columns, index 3 does nothing.
        /// </summary>
        public void SetColumnHeader(int index, string header)
        {
            if (this.TableColumns.Count > index)
                this.TableColumns[index].Header = header;
        }

        public void SetColumnGroupHeader(int index, string header)
        {
            if (this.TableColumnGroups.Count > index)
                this.TableColumnGroups[index].Header = header;
        }

        /// <summary>
        /// The text is appended to the existing format string, so calling this twice adds it twice;
        /// columns that are not data columns are skipped.
        /// </summary>
        public void AppendToColumnDataFormatString(int index, string format)
        {
            if (this.TableColumns.Count > index && this.dataTable.Columns[index] is GridViewDataColumn)
            {
                GridViewDataColumn column = this.TableColumns[index] as GridViewDataColumn;
                column.DataFormatString += format;
            }
        }

        /// <summary>
        /// Only the first column is made visible again; the other columns keep their current
        /// visibility.
        /// </summary>
        internal void RefreshColumnGroups()
        {
            if (TableColumns.Count > 0)
                TableColumns[0].IsVisible = true;
        }

        internal void HideColumnsPanel()
        {
            panColumns.Visibility = Visibility.Collapsed;
        }

        public void SetTreeView(bool fitToScreen)
        {
            // The tree is cleared first so it can be rebuilt on every call; with no columns it
            // stays empty and no width mode is applied.
            ColumnTreeView.Items.Clear();
            if (this.dataTable.Columns.Count == 0)
                return;

            // if the table has column groups defined add created a treeview of columns within the column groups
            if (this.dataTable.ColumnGroups.Count > 0)
            {
                foreach (GridViewColumnGroup cGroup in this.dataTable.ColumnGroups)
                {
                    RadTreeViewItem groupItem = new RadTreeViewItem();
                    // The group name kept in Tag is what the check handlers use to find the
                    // columns of this group.
                    groupItem.Tag = cGroup.Name;
                    groupItem.SetBinding(RadTreeViewItem.HeaderProperty, new Binding() { Mode = BindingMode.OneWay, Source = cGroup.Header });
                    // A group starts checked even if none of its columns are visible.
                    groupItem.IsChecked = true;
                    groupItem.Checked += ColumnGroup_Checked;
                    groupItem.Unchecked += ColumnGroup_Unchecked;
                    this.ColumnTreeView.Items.Add(groupItem);
                    // When groups exist, a column whose ColumnGroupName matches no group gets no
                    // tree item.
                    foreach (GridViewColumn col in this.dataTable.Columns.ToList().Where(c => c.ColumnGroupName == cGroup.Name))
                    {
                        RadTreeViewItem colItem = new RadTreeViewItem();
                        groupItem.Items.Add(colItem);
                        colItem.SetBinding(RadTreeViewItem.HeaderProperty, new Binding() { Mode = BindingMode.OneWay, Source = col.Header });
                        // Because this binding is two-way, checking or unchecking the item shows
                        // or hides the column directly.
                        colItem.SetBinding(RadTreeViewItem.IsCheckedProperty, new Binding() { Mode = BindingMode.TwoWay, Source = col, Path = new PropertyPath("IsVisible") });
                        colItem.Tag = col.IsVisible;
                        colItem.Checked += Column_Checked;
                        colItem.Unchecked += Column_Unchecked;
                    }
                }
            }
            // otherwise create a treeview containing all columns
            else
            {
                foreach (GridViewColumn col in this.dataTable.Columns)
                {
                    RadTreeViewItem i = new RadTreeViewItem();
                    this.ColumnTreeView.Items.Add(i);
                    i.SetBinding(RadTreeViewItem.HeaderProperty, new Binding() { Mode = BindingMode.OneWay, Source = col.Header });
                    i.SetBinding(RadTreeViewItem.IsCheckedProperty, new Binding() { Mode = BindingMode.TwoWay, Source = col, Path = new PropertyPath("IsVisible") });
                    i.Tag = col.IsVisible;
                    i.Checked += Column_Checked;
                    i.Unchecked += Column_Unchecked;
                }
            }
            ColumnTreeView.ExpandAll();
            // Runs the same code as the width buttons so that their enabled states match the
            // chosen mode.
            if (fitToScreen)
                FitColumnsToScreen_Click(this, new RoutedEventArgs());
            else
                FullSizeColumns_Click(this, new RoutedEventArgs());
        }

        private void Column_Unchecked(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            (((RadTreeViewItem)sender)).IsChecked = false;

            if (this.dataTable.ColumnGroups.Count > 0)
            {
                // Setting IsChecked first pushes IsVisible=false through the binding, so the count
                // below already leaves this column out. Example: a group has A and B with A
                // already hidden; unchecking B leaves zero visible, and the group is turned off.
                RadTreeViewItem parentItem = ((RadTreeViewItem)((RadTreeViewItem)sender).Parent);
                string groupName = parentItem.Tag as string;
                IEnumerable<GridViewColumn> visColumns = this.dataTable.Columns.ToList().Where(c => c.ColumnGroupName == groupName && c.IsVisible);
                if (visColumns.Count() == 0)
                {
                    // The group handler is detached while the state changes so that the change
                    // does not run the group's hide-all logic.
                    parentItem.Unchecked -= ColumnGroup_Unchecked;
                    parentItem.CheckState = System.Windows.Automation.ToggleState.Off;
                    parentItem.Unchecked += ColumnGroup_Unchecked;
                }
            }
        }

        private void Column_Checked(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            if (this.dataTable.ColumnGroups.Count > 0)
            {
                RadTreeViewItem parentItem = ((RadTreeViewItem)((RadTreeViewItem)sender).Parent);
                // The Checked handler is detached because ColumnGroup_Checked would show every
                // column in the group; this way only the clicked column becomes visible.
                if (parentItem.CheckState == System.Windows.Automation.ToggleState.Off)
                {
                    parentItem.Checked -= ColumnGroup_Checked;
                    parentItem.CheckState = System.Windows.Automation.ToggleState.On;
                    parentItem.Checked += ColumnGroup_Checked;
                }
            }
            ((RadTreeViewItem)sender).IsChecked = true;
        }

        private void ColumnGroup_Unchecked(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            // Check events from child column items bubble up to the group item, so this test
            // limits the change to a direct toggle of the group itself.
            if (sender == e.Source)
            {
                string groupName = ((RadTreeViewItem)sender).Tag as string;
                foreach (GridViewColumn col in this.dataTable.Columns.ToList().Where(c => c.ColumnGroupName == groupName))
                    col.IsVisible = false;
            }
        }

        private void ColumnGroup_Checked(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            if (sender == e.Source)
            {
                string groupName = ((RadTreeViewItem)sender).Tag as string;
                foreach (GridViewColumn col in this.dataTable.Columns.ToList().Where(c => c.ColumnGroupName == groupName))
                    col.IsVisible = true;
            }
        }

        private void FitColumnsToScreen_Click(object sender, RoutedEventArgs e)
        {
            // Every column gets a star weight of 1, so they share the available width equally.
            foreach (GridViewColumn col in this.dataTable.Columns)
                col.Width = new GridViewLength(1, GridViewLengthUnitType.Star);
            // Horizontal scrolling is turned off because star widths already fit the view; the two
            // button states below always show only the other mode as available.
            dataTable.SetValue(ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Disabled);
            btnFitColumns.IsEnabled = false;
            btnFullSizeColumns.IsEnabled = true;
        }

        private void FullSizeColumns_Click(object sender, RoutedEventArgs e)
        {
            // Scrolling is restored because auto widths can make the grid wider than the view.
            dataTable.SetValue(ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            foreach (GridViewColumn col in this.dataTable.Columns)
                col.Width = GridViewLength.Auto;
            btnFitColumns.IsEnabled = true;
            btnFullSizeColumns.IsEnabled = false;
        }

        private void dataTable_Loaded(object sender, RoutedEventArgs e)
        {
            // This runs each time the grid loads, rebuilding the tree and going back to
            // fit-to-screen.
            SetTreeView(true);
        }

        internal string ToCsv()
        {
            // The CSV text comes from the grid's own ToCsv call, so its content depends on that
            // method and not on this control.
            return dataTable.ToCsv();
        }
    }
}
