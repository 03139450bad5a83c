using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using POC_DESS_UC;
using VellaNia_Host.Controls;
using VellaNia_Host.Helper;

namespace VellaNia_Host.MainWindowControls.DessHelpers
{
    /// <summary>
    /// The router between the ribbon and the editor: every named "cmd..." button and menu item of the
    /// window that holds the DessHost runs its name as a command, which goes to FrmMain.DoCommand.
    /// </summary>
    public class DessViewModelBase
    {
        public DessHost DessHost { get; private set; }
        public DESSUC Dess { get { return DessHost.DESS; } }
        public ICommand DefaultCommand { get; private set; }
        /// <summary>When set, the select tool is chosen after the next command.</summary>
        public bool SelectCursorChosen { get; set; }
        public bool SystemOpen { get; private set; }

        public DessViewModelBase(DessHost dessHost)
        {
            DessHost = dessHost;
            DefaultCommand = new ModuleViewModel(p => DoDessCommand(p as string), CanRunCommand).Command;
            Dess.DESSManager.SystemOpened += (s, e) => SystemOpen = true;
            Dess.DESSManager.SystemClosed += (s, e) => SystemOpen = false;
            SystemOpen = Dess.DESSManager.System != null;
            foreach (KeyValuePair<string, object> named in CommandElements(dessHost))
            {
                if (named.Value is MenuItem item)
                    item.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler(Command_Click));
                else if (named.Value is ButtonBase button)
                    button.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(Command_Click));
            }
        }

        public void CallCommand(ICommand command, object parameter)
        {
            if (command.CanExecute(parameter))
                command.Execute(parameter);
        }

        public virtual void DoDessCommand(string cmd)
        {
            Dess.DESSManager.MainForm.DoCommand(cmd);
            if (SelectCursorChosen)
            {
                SelectCursorChosen = false;
                Dess.DESSManager.MainForm.DoCommand("cmdMapSelect");
            }
        }

        /// <summary>Keys the editor knows without its menus: Delete, Ctrl+Z, Ctrl+Y and Escape (the select tool).</summary>
        public void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            string cmd = null;
            if (e.Key == Key.Delete) cmd = "cmdEditDelete";
            else if (e.Key == Key.Escape) cmd = "cmdMapSelect";
            else if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.Z) cmd = "cmdEditUndo";
            else if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.Y) cmd = "cmdEditRedo";
            if (cmd == null || e.OriginalSource is TextBoxBase) return;
            CallCommand(DefaultCommand, cmd);
            e.Handled = true;
        }

        protected virtual bool CanRunAnalysis(object p)
        {
            return Dess.DESSManager.System != null && SystemOpen;
        }

        protected virtual bool IsFeaturePurchased(object p)
        {
            return true;
        }

        private bool CanRunCommand(object p)
        {
            string cmd = p as string;
            if (string.IsNullOrEmpty(cmd) || Dess == null || Dess.DESSManager == null) return false;
            return !cmd.StartsWith("cmdAnalysis") || CanRunAnalysis(p);
        }

        private void Command_Click(object sender, RoutedEventArgs e)
        {
            // A menu item's click also bubbles through the items above it: only the clicked one runs
            if (e.OriginalSource != sender) return;
            try
            {
                CallCommand(DefaultCommand, ((FrameworkElement)sender).Name);
            }
            catch (Exception ex)
            {
                ExceptionHandler.Handle(ex);
            }
        }

        /// <summary>The "cmd..." names of the XAML name scope that holds the host (the main tab's ribbon).</summary>
        private static IEnumerable<KeyValuePair<string, object>> CommandElements(DependencyObject host)
        {
            for (DependencyObject d = LogicalTreeHelper.GetParent(host); d != null; d = LogicalTreeHelper.GetParent(d))
                if (NameScope.GetNameScope(d) is NameScope scope)
                    return scope.Where(n => n.Key.StartsWith("cmd")).ToList();
            return Enumerable.Empty<KeyValuePair<string, object>>();
        }
    }
}
