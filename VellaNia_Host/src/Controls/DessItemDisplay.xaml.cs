/*
 * Shows any object as a grid of its public property names and values, read by reflection. A caller
 * passes the object to setItem, which stores it and rebuilds the grid. A left click on the border
 * raises ButtonClicked with this control as sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Reflection;

namespace VellaNia_Host.Controls
{
    /// <summary>
    /// Interaction logic for dessItemDisplay.xaml
    /// </summary>
    public partial class DessItemDisplay : UserControl
    {
        object _item;
        public DessItemDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The object must not be null, since loadGrid calls GetType on it.
        /// </summary>
        public void setItem(object o)
        {
            _item = o;
            loadGrid();
        }

        private void loadGrid()
        {
            // Clearing both the children and the rows makes each call replace the earlier rows
            // instead of adding to them.
            gridMain.Children.Clear();
            gridMain.RowDefinitions.Clear();
            Type T = _item.GetType();
            gridMain.ShowGridLines = true;
            int row = 0;
            foreach (PropertyInfo pi in T.GetProperties())   //RETURN ALL PROPERTIES OF AN OBJECT 
            {
                Object propValue = pi.GetValue(_item, null); 
                // Each property gets one star-sized row, so three properties give three rows of
                // equal height.
                gridMain.RowDefinitions.Add(new System.Windows.Controls.RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                // A null value shows as empty text.
                String sVal = propValue == null ? String.Empty : propValue.ToString();
                String sName = pi.Name;
                TextBlock tbName = new TextBlock() { Text = sName, Margin = new Thickness(2), TextAlignment = TextAlignment.Right, VerticalAlignment = System.Windows.VerticalAlignment.Center, HorizontalAlignment = System.Windows.HorizontalAlignment.Center };
                tbName.SetValue(Grid.RowProperty, row);
                gridMain.Children.Add(tbName);
                TextBlock tbVal = new TextBlock() { Text = sVal, Margin = new Thickness(2), TextAlignment = TextAlignment.Left, VerticalAlignment = System.Windows.VerticalAlignment.Center, HorizontalAlignment = System.Windows.HorizontalAlignment.Center };
                tbVal.SetValue(Grid.RowProperty, row);
                // The value goes in column 1; the name stays in column 0 by default.
                tbVal.SetValue(Grid.ColumnProperty, 1);
                gridMain.Children.Add(tbVal);
                row++;
            }
        }

        public delegate void ButtonClickedHandler(object sender, EventArgs e);
        public event ButtonClickedHandler ButtonClicked;
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {   
            // With no subscribers the click does nothing.
            if(ButtonClicked != null)
                ButtonClicked(this,new EventArgs());
        }

    }
}
