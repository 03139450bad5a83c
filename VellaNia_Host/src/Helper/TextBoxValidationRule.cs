/*
 * WPF validation rule that takes the bound BindableSetting from the binding expression and fails
 * with its error message when Validate() returns false. Any other data item passes.
 */
using System.Windows.Controls;

namespace VellaNia_Host.Helper
{
    public class TextBoxValidationRule : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            System.Windows.Data.BindingExpression be = value as System.Windows.Data.BindingExpression;
            BindableSetting bs = be.DataItem as BindableSetting;
            if (bs == null) return ValidationResult.ValidResult;
            
            string result = null;
            if (!bs.Validate())
                result = bs.GetErrorMessage();

            // A failed check whose error message is null still counts as valid.
            if (result == null) return ValidationResult.ValidResult;
            else return new ValidationResult(false, result);
        }
    }
}
