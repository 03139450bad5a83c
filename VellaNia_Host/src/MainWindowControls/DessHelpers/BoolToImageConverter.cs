/*
 * WPF value converter that picks one of two image path strings from a bound value. ProvideValue
 * returns the instance itself, so it can be written inline as a markup extension.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace VellaNia_Host.MainWindowControls.DessHelpers
{
    public class BoolToImageConverter : MarkupExtension, IValueConverter
    {
        [ConstructorArgument("trueImage")]
        public string TrueImage { get; set; }
        [ConstructorArgument("falseImage")]
        public string FalseImage { get; set; }

        public BoolToImageConverter()
        {
        }

        public BoolToImageConverter(string trueImage, string falseImage)
        {
            TrueImage = trueImage;
            FalseImage = falseImage;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Equals compares against a boxed true, so only a bool true selects TrueImage; false,
            // null or a string "True" give FalseImage.
            return Equals(value, true) ? TrueImage : FalseImage;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Works one way only: a path is never mapped back to a bool.
            return null;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
