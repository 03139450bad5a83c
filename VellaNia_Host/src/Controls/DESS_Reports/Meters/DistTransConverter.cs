/*
 * Turns a bound node into the label of a neighbouring node that holds a distribution transformer,
 * for one-way display in a binding; converting back throws.
 */
using System;
using System.Windows.Data;
using RENVAREN;
using RENVAREN.User;

namespace VellaNia_Host.Controls.DESS_Reports.Meters
{
    public class DistTransConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var node0 = value as Node;
            Node node1 = null;
            // Every line is checked without stopping early, so when neighbours on several lines
            // hold a transformer, the last one reached wins; with no match the result is an empty
            // string rather than null.
            foreach (DessLine line in node0.Lines)
            {
                if (line.OtherNode(node0).ContainsElmt(ElementType.DistributionTransformer) != null)
                    node1 = line.OtherNode(node0);
            }
            return (node1 == null) ? "" : (node1 as DessNode).Label;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
