/*
 * A docking pane that works as a button: releasing the mouse on its header marks the event handled
 * and raises Clicked instead of the usual pane header handling.
 */
using System;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace VellaNia_Host.Controls
{
    /// <summary>
    /// Interaction logic for AddTabPane.xaml
    /// </summary>
    public partial class AddTabPane : RadPane
    {
        public AddTabPane()
        {
            InitializeComponent();
        }

        protected override void OnHeaderMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            if (Clicked != null) Clicked(this, new EventArgs());
        }
        public event EventHandler Clicked;
    }
}
