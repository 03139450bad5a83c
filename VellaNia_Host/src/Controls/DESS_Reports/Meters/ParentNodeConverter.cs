/*
 * Shows a bound node's label in one-way bindings; converting back throws NotSupportedException, so
 * any binding using it must not write back.
 */
using System;
using System.Windows.Data;
using RENVAREN;
using RENVAREN.User;

namespace VellaNia_Host.Controls.DESS_Reports.Meters
{
    public class ParentNodeConverter : IValueConverter
    {                  
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var node = value as DessNode;
            return node.Label;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }     
    }
}
