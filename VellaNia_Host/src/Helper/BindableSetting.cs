namespace VellaNia_Host.Helper
{
    /// <summary>
    /// A setting a text box edits through binding; TextBoxValidationRule asks it whether the
    /// entered value is valid and, if not, for the message to show.
    /// </summary>
    public abstract class BindableSetting
    {
        public abstract bool Validate();
        public abstract string GetErrorMessage();
    }
}
