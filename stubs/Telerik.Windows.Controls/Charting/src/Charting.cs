// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls.Charting): a bar chart drawn by the control
// itself from its series mappings (items source, field mapped to the bar height, label format, axis title).
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using Telerik.Windows.Controls.Charting;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.Charting")]

namespace Telerik.Windows.Controls.Charting.Overrides
{
    // The namespace the report pages import; they use none of its types.
    internal static class NamespaceMarker { }
}

namespace Telerik.Windows.Controls.Charting
{
    public enum DataPointMember { YValue, XValue, XCategory, Tooltip, Label, LegendLabel }

    public class ItemMapping
    {
        public DataPointMember DataPointMember { get; set; }
        public string FieldName { get; set; }
    }

    public class ItemMappingCollection : ObservableCollection<ItemMapping> { }

    public class SeriesDefinition
    {
        public string ItemLabelFormat { get; set; }
        /// <summary>
        /// ShowItemToolTips is only stored in this stub, which never shows tool tips on bars,
        /// whereas Telerik shows them when this is true.
        /// </summary>
        public bool ShowItemToolTips { get; set; }
    }

    public class BarSeriesDefinition : SeriesDefinition { }

    [ContentProperty("ItemMappings")]
    public class SeriesMapping
    {
        public SeriesDefinition SeriesDefinition { get; set; } = new BarSeriesDefinition();
        public ItemMappingCollection ItemMappings { get; } = new ItemMappingCollection();
        public object ItemsSource { get; set; }
    }

    public class SeriesMappingCollection : ObservableCollection<SeriesMapping> { }

    public class ChartAxis
    {
        /// <summary>
        /// Only the Y axis title is drawn in this stub; a Title set on AxisX never shows, unlike
        /// Telerik.
        /// </summary>
        public string Title { get; set; }
    }

    public class ChartArea
    {
        public ChartAxis AxisX { get; } = new ChartAxis();
        public ChartAxis AxisY { get; } = new ChartAxis();
    }

    public class ChartDefaultView
    {
        public ChartArea ChartArea { get; } = new ChartArea();
    }
}

namespace Telerik.Windows.Controls
{
    /// <summary>Draws one bar group a data item, one bar a series, scaled to the largest value.</summary>
    public class RadChart : Control
    {
        private static readonly Brush[] Colours = { Brushes.SteelBlue, Brushes.IndianRed, Brushes.SeaGreen, Brushes.Goldenrod };

        public RadChart()
        {
            SeriesMappings.CollectionChanged += (s, e) => InvalidateVisual();
        }

        public SeriesMappingCollection SeriesMappings { get; } = new SeriesMappingCollection();
        public ChartDefaultView DefaultView { get; } = new ChartDefaultView();

        public void Rebind() { InvalidateVisual(); }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            var series = SeriesMappings.Select(m => (m, Values(m))).Where(s => s.Item2.Length > 0).ToList();
            if (series.Count == 0 || ActualWidth <= 0 || ActualHeight <= 40) return;
            double max = Math.Max(series.Max(s => s.Item2.Max(v => Math.Abs(v))), 1e-9);
            int groups = series.Max(s => s.Item2.Length);
            double top = 20, height = ActualHeight - 40, groupWidth = ActualWidth / groups, barWidth = groupWidth * 0.8 / series.Count;
            var typeface = new Typeface("Segoe UI");
            if (DefaultView.ChartArea.AxisY.Title != null)
                dc.DrawText(Text(DefaultView.ChartArea.AxisY.Title, typeface), new Point(2, 2));
            for (int s = 0; s < series.Count; s++)
            {
                string format = series[s].Item1.SeriesDefinition?.ItemLabelFormat; // "#Y{#,##0} kW": the value, formatted
                for (int i = 0; i < series[s].Item2.Length; i++)
                {
                    double v = series[s].Item2[i], h = height * Math.Abs(v) / max;
                    var bar = new Rect(i * groupWidth + groupWidth * 0.1 + s * barWidth, top + height - h, barWidth, h);
                    dc.DrawRectangle(Colours[s % Colours.Length], null, bar);
                    // Only #Y and #Y{format} are replaced in this stub, so Telerik's other label
                    // tokens, such as #X, stay as literal text.
                    string label = string.IsNullOrEmpty(format) ? v.ToString("0.##", CultureInfo.CurrentCulture) : System.Text.RegularExpressions.Regex.Replace(format, @"#Y(\{([^}]*)\})?", x => v.ToString(x.Groups[2].Value, CultureInfo.CurrentCulture));
                    dc.DrawText(Text(label, typeface), new Point(bar.X, Math.Max(bar.Y - 14, 0)));
                }
            }
        }

        private FormattedText Text(string s, Typeface typeface)
        {
            return new FormattedText(s, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, 10, Brushes.Black, 1.0);
        }

        /// <summary>The YValue field of every item of the mapping's source (or the items themselves when they are numbers).</summary>
        private static double[] Values(SeriesMapping m)
        {
            // Only the YValue mapping is read in this stub, so XCategory, Label and the other
            // members draw nothing, whereas Telerik uses them for categories and labels.
            string field = m.ItemMappings.FirstOrDefault(i => i.DataPointMember == DataPointMember.YValue)?.FieldName;
            if (!(m.ItemsSource is IEnumerable items)) return new double[0];
            return items.Cast<object>().Select(o =>
            {
                object v = field == null ? o : TypeDescriptor.GetProperties(o)[field]?.GetValue(o);
                try { return Convert.ToDouble(v, CultureInfo.InvariantCulture); } catch { return 0.0; }
            }).ToArray();
        }
    }
}
