/*
 * Wraps a delegate in a WPF ICommand so that XAML can bind to Command. CustomCommand runs the
 * action only when the optional predicate allows it, and treats a missing predicate as always
 * executable. It ties CanExecuteChanged to CommandManager.RequerySuggested, so WPF re-queries the
 * predicate on its own input events.
 */
using System;
using System.Windows.Input;

namespace VellaNia_Host.Helper
{
    public class ModuleViewModel
    {
        public ICommand Command { get; set; }

        public ModuleViewModel(Action<object> action, Predicate<object> canExecute = null)
        {
            Command = new CustomCommand(this, action, canExecute);
        }

        public class CustomCommand : ICommand
        {
            Action<object> execute;
            Predicate<object> canExecute;
            ModuleViewModel viewModel;

            public CustomCommand(ModuleViewModel vm, Action<object> action, Predicate<object> canExecute)
            {
                viewModel = vm;
                execute = action;
                this.canExecute = canExecute;
            }

            public bool CanExecute(object parameter)
            {
                if (canExecute == null) return true;
                return canExecute(parameter);
            }

            public event EventHandler CanExecuteChanged
            {
                add { CommandManager.RequerySuggested += value; }
                remove { CommandManager.RequerySuggested -= value; }
            }

            public void Execute(object parameter)
            {
                // Execute checks CanExecute again, so a direct call that bypasses the UI still
                // respects the predicate.
                if (CanExecute(parameter)) execute(parameter);
            }
        }
    }
}
