// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls.GridView, Telerik.Windows.Data): the grid view on
// the WPF DataGrid; its own columns (with groups and visibility) are shown as DataGrid text columns;
// sort descriptors sort the items; ToCsv writes the visible columns of every row.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Data;

namespace Telerik.Windows.Data
{
    public class SortDescriptor
    {
        public string Member { get; set; }
        public ListSortDirection SortDirection { get; set; }
    }

    public class SortDescriptorCollection : ObservableCollection<SortDescriptor> { }
}

namespace Telerik.Windows.Controls.GridView
{
    public enum GridViewLengthUnitType { Auto, Pixel, SizeToCells, SizeToHeader, Star }
}

namespace Telerik.Windows.Controls
{
    using Telerik.Windows.Controls.GridView;

    public struct GridViewLength
    {
        public GridViewLength(double value, GridViewLengthUnitType type) { Value = value; UnitType = type; }
        public double Value { get; }
        public GridViewLengthUnitType UnitType { get; }
        public static GridViewLength Auto { get { return new GridViewLength(1, GridViewLengthUnitType.Auto); } }

        internal DataGridLength ToDataGrid()
        {
            switch (UnitType)
            {
                case GridViewLengthUnitType.Star: return new DataGridLength(Value, DataGridLengthUnitType.Star);
                case GridViewLengthUnitType.Pixel: return new DataGridLength(Value);
                case GridViewLengthUnitType.SizeToCells: return DataGridLength.SizeToCells;
                case GridViewLengthUnitType.SizeToHeader: return DataGridLength.SizeToHeader;
                default: return DataGridLength.Auto;
            }
        }
    }

    /// <summary>A grid column; it drives the DataGrid column made for it.</summary>
    public class GridViewColumn : DependencyObject
    {
        internal readonly DataGridTextColumn Shown = new DataGridTextColumn();

        public object Header { get { return Shown.Header; } set { Shown.Header = value; } }
        public bool IsVisible { get { return Shown.Visibility == Visibility.Visible; } set { Shown.Visibility = value ? Visibility.Visible : Visibility.Collapsed; } }
        /// <summary>
        /// Width is copied to the DataGrid column only when Columns changes (in ShowColumns), so
        /// setting it later has no effect here; in Telerik a new column width applies at once.
        /// </summary>
        public GridViewLength Width { get; set; }
        /// <summary>
        /// Only stored: no common header is drawn over columns that share a group here, unlike
        /// Telerik, which shows such columns under their ColumnGroups header.
        /// </summary>
        public string ColumnGroupName { get; set; }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        private Binding mBinding;

        public Binding DataMemberBinding { get { return mBinding; } set { mBinding = value; Shown.Binding = value; Shown.SortMemberPath = value?.Path?.Path; } }

        public string DataFormatString
        {
            get { return mBinding?.StringFormat; }
            // Ignored while DataMemberBinding is null, so it only works when set after the
            // binding; in Telerik the order of the two does not matter.
            set { if (mBinding != null) { mBinding.StringFormat = value; Shown.Binding = mBinding; } }
        }
    }

    public class GridViewColumnCollection : ObservableCollection<GridViewColumn> { }

    public class GridViewColumnGroup
    {
        public string Name { get; set; }
        public object Header { get; set; }
    }

    public class RadGridView : DataGrid
    {
        public RadGridView()
        {
            Columns.CollectionChanged += (s, e) => ShowColumns();
            SortDescriptors.CollectionChanged += (s, e) => Sort();
        }

        /// <summary>Any enumerable the rows come from.</summary>
        public new object ItemsSource { get { return base.ItemsSource; } set { base.ItemsSource = value as System.Collections.IEnumerable; } }

        public new GridViewColumnCollection Columns { get; } = new GridViewColumnCollection();
        public ObservableCollection<GridViewColumnGroup> ColumnGroups { get; } = new ObservableCollection<GridViewColumnGroup>();
        public SortDescriptorCollection SortDescriptors { get; } = new SortDescriptorCollection();
        /// <summary>Grouping by dragging headers is not offered; the setting is kept.</summary>
        public bool ShowGroupPanel { get; set; }

        /// <summary>The visible columns' headers, then one line a row, comma-separated.</summary>
        public string ToCsv()
        {
            var cols = base.Columns.Where(c => c.Visibility == Visibility.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var sb = new StringBuilder();
            sb.AppendLine(string.Join(",", cols.Select(c => Quote(c.Header))));
            foreach (object item in Items)
                sb.AppendLine(string.Join(",", cols.Select(c => Quote(Value(item, c.SortMemberPath)))));
            return sb.ToString();
        }

        protected override void OnItemsSourceChanged(System.Collections.IEnumerable oldValue, System.Collections.IEnumerable newValue)
        {
            if (AutoGenerateColumns) { mGenerating = true; Columns.Clear(); mGenerating = false; }
            base.OnItemsSourceChanged(oldValue, newValue);
            Sort();
        }

        /// <summary>A column made for a property of the items joins Columns, so it can be hidden and listed.</summary>
        protected override void OnAutoGeneratingColumn(DataGridAutoGeneratingColumnEventArgs e)
        {
            base.OnAutoGeneratingColumn(e);
            if (e.Cancel) return;
            var column = new GridViewDataColumn { Header = e.Column.Header, DataMemberBinding = new Binding(e.PropertyName) };
            e.Column = column.Shown;
            mGenerating = true;
            Columns.Add(column);
            mGenerating = false;
        }

        private bool mGenerating;

        private void ShowColumns()
        {
            if (mGenerating) return;
            // Any change to Columns that is not auto-generation turns auto-generation off, so
            // declared columns replace generated ones; Telerik keeps generating columns beside
            // declared ones until AutoGenerateColumns is set to false.
            AutoGenerateColumns = false;
            base.Columns.Clear();
            foreach (GridViewColumn c in Columns)
            {
                c.Shown.Width = c.Width.ToDataGrid();
                base.Columns.Add(c.Shown);
            }
        }

        private void Sort()
        {
            Items.SortDescriptions.Clear();
            foreach (SortDescriptor d in SortDescriptors)
                Items.SortDescriptions.Add(new SortDescription(d.Member, d.SortDirection));
        }

        private static object Value(object item, string path)
        {
            if (string.IsNullOrEmpty(path) || item == null) return null;
            return TypeDescriptor.GetProperties(item)[path]?.GetValue(item);
        }

        private static string Quote(object o)
        {
            string s = Convert.ToString(o) ?? "";
            return s.IndexOfAny(new[] { ',', '"', '\n' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
        }
    }
}
