/*
 * Hosts a ribbon, up to three radio buttons that act as its tab headers, and drop-down menus built
 * from the editor's user commands. The constructor creates the view model, binds it, publishes it
 * on the App, sends key presses to it, and refills the Reports and Theme menus whenever a result
 * opens or closes. Each radio button registers itself by its CommandParameter index. selectedTab
 * is the index shared by the ribbon and the radio buttons, so a change on one side does not bounce
 * back from the other.
 */
using VellaNia_Host.MainWindowControls.DessHelpers;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using System;
using System.Linq;
using Telerik.Windows;

namespace VellaNia_Host.MainWindowControls
{
    /// <summary>
    /// Interaction logic for Dess7MainTab.xaml
    /// </summary>
    public partial class Dess7MainTab : RadTabItem
    {
        /// <summary>
        /// Collapsed rather than Hidden, so a hidden ribbon gives up its layout space.
        /// </summary>
        protected bool IsRibbonShowing
        {
            get
            {
                return ribbonMain.Visibility == Visibility.Visible;
            }
            set { ribbonMain.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        private Dess7ViewModel DessViewModel { get; set; }

        /// <summary>
        /// Index of the ribbon tab whose radio button is checked; each handler updates it before or
        /// after changing the other side to stop the two from re-triggering each other.
        /// </summary>
        private int selectedTab = 0;
        /// <summary>
        /// Slots stay null until the matching button's Initialized event fills them.
        /// </summary>
        private RadRadioButton[] tabs = new RadRadioButton[3];

        public Dess7MainTab()
        {
            InitializeComponent();

            // Initialize View Model
            DessViewModel = new Dess7ViewModel(this.DessHost);
            DataContext = DessViewModel;

            (Application.Current as App).DessViewModel = DessViewModel;

            // Handle Keyboard Shortcuts
            this.KeyDown += new System.Windows.Input.KeyEventHandler(this.MainWindow_KeyDown);

            // The open result's reports and themes (the editor's cmdReport_* and cmdTheme_* commands) in
            // the Reports and Theme drop-downs; closing the result takes them out again.
            DessViewModel.Dess.DESSManager.ResultOpened += (s, e) => FillResultMenus();
            DessViewModel.Dess.DESSManager.ResultClosing += (s, e) => FillResultMenus();
        }

        private void FillResultMenus()
        {
            FillResultMenu(mnuReportMenu, "mnuReport", "cmdReport_");
            FillResultMenu(mnuTheme, "mnuTheme", "cmdTheme_");
        }

        /// <summary>The drop-down gets one item per command of the editor's menu whose name has the prefix; each runs its command.</summary>
        private void FillResultMenu(ItemsControl menu, string editorMenu, string prefix)
        {
            // Earlier generated items are copied into a list before removal, so the menu isn't
            // changed while it is being enumerated.
            foreach (MenuItem old in menu.Items.OfType<MenuItem>().Where(i => i.Name.StartsWith(prefix)).ToList())
                menu.Items.Remove(old);
            // For example, a sub-item named cmdReport_X under mnuReport becomes a menu item named
            // cmdReport_X, with the command's text as its header.
            foreach (DevComponents.DotNetBar.BaseItem command in DessViewModel.Dess.DESSManager.UserCommands[editorMenu].ButtonItem.SubItems)
                if (command.Name.StartsWith(prefix))
                {
                    RadMenuItem item = new RadMenuItem { Name = command.Name, Header = command.Text };
                    // The item's name is passed as the command argument, and the second handler
                    // then closes the split button that holds the menu.
                    item.Click += (s, e) => DessViewModel.CallCommand(DessViewModel.DefaultCommand, item.Name);
                    item.Click += FileMenuButton_Click;
                    menu.Items.Add(item);
                }
        }


        void MainWindow_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            DessViewModel.MainWindow_KeyDown(sender, e);
            return;
        }

        #region Ribbon Related Code Behind
              
        private void ribbonMain_SelectionChanged(object sender, RadSelectionChangedEventArgs e)
        {
            // Skips the update when ClickHandler has already set selectedTab to this index.
            if (ribbonMain.SelectedIndex != selectedTab)
                ShowTab(ribbonMain.SelectedIndex);
        }
        private void ShowTab(int i)
        {
            // An index outside the array, or one with no registered button, leaves the check state
            // and selectedTab unchanged.
            if (tabs.Count() > i && tabs[i] != null)
            {
                tabs[i].IsChecked = true;
                selectedTab = i;
            }
        }

        private void Tabs_Initialized(object sender, EventArgs e)
        {
            var rb = sender as RadRadioButton;
            // CommandParameter must parse to 0, 1 or 2, or this throws.
            tabs[int.Parse(rb.CommandParameter.ToString())] = rb;
        }
        protected void ClickHandler(object sender, RoutedEventArgs e)
        {
            var rb = sender as RadRadioButton;
            var index = int.Parse(rb.CommandParameter.ToString());

            if (index != selectedTab)
            {
                selectedTab = index;

                try
                {
                    // Setting this raises SelectionChanged, which then finds selectedTab already
                    // equal and does nothing; any exception is swallowed, and selectedTab keeps
                    // the new index.
                    ribbonMain.SelectedIndex = index;
                }
                catch
                {
                }
            }

            // Selecting this tab item runs OnIsSelectedChanged, which checks the current radio
            // button.
            this.IsSelected = true;
        }
        protected override void OnIsSelectedChanged(bool oldValue, bool newValue)
        {
            // The current button is checked while this tab is selected and unchecked when it is
            // deselected.
            if (selectedTab >= 0 && selectedTab < tabs.Count() && tabs[selectedTab] != null)
                tabs[selectedTab].IsChecked = newValue;

            base.OnIsSelectedChanged(oldValue, newValue);
        }
        private void Header_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            IsRibbonShowing = !IsRibbonShowing;
        }



        private void DropDown_MouseLeave(object sender, MouseEventArgs e)
        {
            (sender as RadRibbonSplitButton).IsOpen = false;
        }

        private void Command_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        // Close menu when button is clicked
        protected void FileMenuButton_Click(object sender, RadRoutedEventArgs e)
        {
            var menu = (sender as RadMenuItem).Menu;
            // Walks up from the menu; a menu outside a split button is left open.
            var menuButton = menu.ParentOfType<RadRibbonSplitButton>();
            
            // Collapse menu
            if(menuButton != null)
                menuButton.IsOpen = false;
        }

        #endregion

    } 
}
