using System.Windows.Controls;
using System.Windows.Forms.Integration;
using RENVAREN.UI;

namespace VellaNia_Host.Controls
{
    /// <summary>
    /// The References pane: the editor's reference control, hosted in WPF.
    /// </summary>
    public class DessReferenceControl : UserControl
    {
        private readonly ReferenceControl mControl = new ReferenceControl();

        public DessReferenceControl()
        {
            Content = new WindowsFormsHost { Child = mControl };
        }

        public Manager Manager
        {
            get { return mControl.Manager; }
            set { mControl.Manager = value; }
        }
    }
}
