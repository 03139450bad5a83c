/*
 * Turns a current-with-angle value into display text for a WPF binding by calling its ToString.
 * Converting back from text is not supported.
 */
using System;
using System.Windows.Data;


namespace VellaNia_Host.Controls.DESS_Reports.Generic
{
    class CurrentAndAngleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The as-cast gives null both for a null value and for any other type, so either one
            // shows as an empty string.
            RENVAREN.Analysis.User.CurrentWithAngle val = value as RENVAREN.Analysis.User.CurrentWithAngle;
            if (val == null)
                return "";

            return val.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
